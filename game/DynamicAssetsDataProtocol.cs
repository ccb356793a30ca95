/*
 * Defines value records for positioned graphics data (2D vectors, transforms, symbols, images and
 * masks) and their conversion to and from the array stream of IDataWriter and IDataReader. Each
 * record writes itself as an array whose length is its getFieldsCount. Nested records such as
 * DataVector write their own inner array, so a transform becomes [[x, y], [x, y], [x, y], alpha].
 * Reads follow the same positional order, call reset first, return the first non-SUCCESS code and
 * log which field failed. Every type except DataSymbol is a struct, so values are copied on
 * assignment, and nested vectors are filled in place through field access.
 */
namespace game
{
    /// <summary>
    /// A pair of floats written as the two-element array [x, y]. As a struct, a default instance
    /// already equals its reset state of (0, 0).
    /// </summary>
    public struct DataVector : IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns the same number as its own literal, so this field and CLASS_ID have to
        /// be changed together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 119041726u;
        public uint CLASS_ID()
        {
            return 119041726u;
        }
        public string CLASS_NAME()
        {
            return "DataVector";
        }
        public float x;
        public float y;
        public void reset()
        {
            this.x = 0f;
            this.y = 0f;
        }
        /// <summary>
        /// The array wrapper lets a containing record count the whole vector as one field. write
        /// emits [x, y], while writeFields alone emits x and y without a wrapper.
        /// </summary>
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error;
            error = writer.BeginArray(this.getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return writer.EndArray();
        }
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = writer.WriteFloat(this.x);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteFloat(this.y);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }
        /// <summary>
        /// When this is called on a field of another struct, as DataObjectTransform does, the
        /// method runs on that field itself, so the field is updated in place with no copy back.
        /// </summary>
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = this.readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// On failure, whatever was not yet read stays at its reset value of 0.
        /// </summary>
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            this.reset();
            err = reader.ReadFloat(ref this.x);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataVector.x', " + err);
                return err;
            }
            err = reader.ReadFloat(ref this.y);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataVector.y', " + err);
                return err;
            }
            return err;
        }
        public int getFieldsCount()
        {
            return 2;
        }
        /// <summary>
        /// Since other arrives by value and both members are floats, the result is the same as
        /// assigning other. reset runs first and is then fully overwritten.
        /// </summary>
        public void copyFrom(DataVector other)
        {
            this.reset();
            this.x = other.x;
            this.y = other.y;
        }
    }
    /// <summary>
    /// Groups position, skew and scale vectors with an alpha value. Each vector is written as its
    /// own nested array, so getFieldsCount counts four entries rather than seven floats.
    /// </summary>
    public struct DataObjectTransform : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 69678529u;
        public uint CLASS_ID()
        {
            return 69678529u;
        }
        public string CLASS_NAME()
        {
            return "DataObjectTransform";
        }
        public DataVector position;
        public DataVector skew;
        public DataVector scale;
        public float alpha;
        /// <summary>
        /// Everything goes to zero, including scale at (0, 0) and alpha at 0, which is the same
        /// state as a default struct value.
        /// </summary>
        public void reset()
        {
            this.position = default(DataVector);
            this.position.reset();
            this.skew = default(DataVector);
            this.skew.reset();
            this.scale = default(DataVector);
            this.scale.reset();
            this.alpha = 0f;
        }
        /// <summary>
        /// For position (10, 20), skew (0, 0), scale (1, 1) and alpha 0.5, the stream is [[10, 20],
        /// [0, 0], [1, 1], 0.5].
        /// </summary>
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error;
            error = writer.BeginArray(this.getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// The order is position, skew, scale, alpha, and readFields reads the same order.
        /// Reordering here alone would make readFields assign values to the wrong fields.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = this.position.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.skew.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.scale.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteFloat(this.alpha);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = this.readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            return err;
        }
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            this.reset();
            // Each vector is read through its own read, so the reader must find a nested array at
            // each of the first three positions. A failure logs which vector failed, in addition
            // to any line logged inside the vector.
            err = this.position.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataObjectTransform.position', " + err);
                return err;
            }
            err = this.skew.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataObjectTransform.skew', " + err);
                return err;
            }
            // scale resets to (0, 0), so if reading stops before this point the transform keeps a
            // zero scale.
            err = this.scale.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataObjectTransform.scale', " + err);
                return err;
            }
            err = reader.ReadFloat(ref this.alpha);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataObjectTransform.alpha', " + err);
                return err;
            }
            return err;
        }
        public int getFieldsCount()
        {
            return 4;
        }
        /// <summary>
        /// Each vector is copied through DataVector.copyFrom and then alpha is copied. For these
        /// value types the result equals a plain assignment.
        /// </summary>
        public void copyFrom(DataObjectTransform other)
        {
            this.reset();
            this.position.copyFrom(other.position);
            this.skew.copyFrom(other.skew);
            this.scale.copyFrom(other.scale);
            this.alpha = other.alpha;
        }
    }
    /// <summary>
    /// Unlike the other records here, DataSymbol is a class, so instances are shared by reference,
    /// and copyFrom is the way to get a separate copy.
    /// </summary>
    public class DataSymbol : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 12455964u;
        public uint CLASS_ID()
        {
            return 12455964u;
        }
        public string CLASS_NAME()
        {
            return "DataSymbol";
        }
        public string type = string.Empty;
        public uint resource_id = 0u;
        public string linkid = string.Empty;
        public void reset()
        {
            this.type = string.Empty;
            this.resource_id = 0u;
            this.linkid = string.Empty;
        }
        /// <summary>
        /// For type "image", resource_id 7 and an empty linkid, the stream is ["image", 7, ""].
        /// </summary>
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error;
            error = writer.BeginArray(this.getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return writer.EndArray();
        }
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = writer.WriteString(this.type);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            // WriteU32 keeps the full 0 to 4294967295 range of resource_id, so readFields must
            // read it back with ReadU32.
            error = writer.WriteU32(this.resource_id);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteString(this.linkid);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = this.readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            return err;
        }
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            // After reset, type and linkid are empty and resource_id is 0. A failure after type
            // therefore leaves resource_id at 0 and linkid empty.
            this.reset();
            err = reader.ReadString(ref this.type);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSymbol.type', " + err);
                return err;
            }
            err = reader.ReadU32(ref this.resource_id);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSymbol.resource_id', " + err);
                return err;
            }
            err = reader.ReadString(ref this.linkid);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSymbol.linkid', " + err);
                return err;
            }
            return err;
        }
        public int getFieldsCount()
        {
            return 3;
        }
        /// <summary>
        /// Strings cannot be changed in place, so sharing them with other still gives an object
        /// whose later field assignments do not affect other.
        /// </summary>
        public void copyFrom(DataSymbol other)
        {
            this.reset();
            this.type = other.type;
            this.resource_id = other.resource_id;
            this.linkid = other.linkid;
        }
    }
    /// <summary>
    /// Describes one image as a texture id, five vectors and a px2pt value, written as a
    /// seven-element array where each vector is itself [x, y].
    /// </summary>
    public struct DataImage : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 6754817u;
        public uint CLASS_ID()
        {
            return 6754817u;
        }
        public string CLASS_NAME()
        {
            return "DataImage";
        }
        public uint texture_id;
        public DataVector origin;
        public DataVector size;
        public DataVector frame_offset;
        public DataVector texture_pos;
        public DataVector texture_size;
        /// <summary>
        /// reset sets this to 1, but a struct made with default or new holds 0 here until reset,
        /// readFields or copyFrom runs.
        /// </summary>
        public float px2pt;
        public void reset()
        {
            this.texture_id = 0u;
            this.origin = default(DataVector);
            this.origin.reset();
            this.size = default(DataVector);
            this.size.reset();
            this.frame_offset = default(DataVector);
            this.frame_offset.reset();
            this.texture_pos = default(DataVector);
            this.texture_pos.reset();
            this.texture_size = default(DataVector);
            this.texture_size.reset();
            this.px2pt = 1f;
        }
        /// <summary>
        /// For texture_id 3, size (64, 32), px2pt 1 and all other vectors zero, the stream is [3,
        /// [0, 0], [64, 32], [0, 0], [0, 0], [0, 0], 1].
        /// </summary>
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error;
            error = writer.BeginArray(this.getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// The order is texture_id, origin, size, frame_offset, texture_pos, texture_size, px2pt.
        /// readFields reads the same order, so a change here has to be made there too.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = writer.WriteU32(this.texture_id);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.origin.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.size.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.frame_offset.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.texture_pos.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.texture_size.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteFloat(this.px2pt);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = this.readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            return err;
        }
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            // After reset, each value is read in place. On an error, the values before it are kept
            // and the rest stay at reset values, with px2pt at 1.
            this.reset();
            err = reader.ReadU32(ref this.texture_id);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataImage.texture_id', " + err);
                return err;
            }
            err = this.origin.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataImage.origin', " + err);
                return err;
            }
            err = this.size.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataImage.size', " + err);
                return err;
            }
            err = this.frame_offset.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataImage.frame_offset', " + err);
                return err;
            }
            err = this.texture_pos.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataImage.texture_pos', " + err);
                return err;
            }
            err = this.texture_size.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataImage.texture_size', " + err);
                return err;
            }
            err = reader.ReadFloat(ref this.px2pt);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataImage.px2pt', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Seven: texture_id, the five vectors counted once each, and px2pt.
        /// </summary>
        public int getFieldsCount()
        {
            return 7;
        }
        /// <summary>
        /// All members are value types, so this has the same outcome as assigning other.
        /// </summary>
        public void copyFrom(DataImage other)
        {
            this.reset();
            this.texture_id = other.texture_id;
            this.origin.copyFrom(other.origin);
            this.size.copyFrom(other.size);
            this.frame_offset.copyFrom(other.frame_offset);
            this.texture_pos.copyFrom(other.texture_pos);
            this.texture_size.copyFrom(other.texture_size);
            this.px2pt = other.px2pt;
        }
    }
    /// <summary>
    /// Has the same fields, defaults and stream layout as DataImage and differs only in its class
    /// id and log text. The stream written here carries no class id, so which of the two is read
    /// depends on the type the caller reads into.
    /// </summary>
    public struct DataMask : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 265090583u;
        public uint CLASS_ID()
        {
            return 265090583u;
        }
        public string CLASS_NAME()
        {
            return "DataMask";
        }
        public uint texture_id;
        public DataVector origin;
        public DataVector size;
        public DataVector frame_offset;
        public DataVector texture_pos;
        public DataVector texture_size;
        /// <summary>
        /// As in DataImage, reset sets px2pt to 1 while a default struct holds 0.
        /// </summary>
        public float px2pt;
        public void reset()
        {
            this.texture_id = 0u;
            this.origin = default(DataVector);
            this.origin.reset();
            this.size = default(DataVector);
            this.size.reset();
            this.frame_offset = default(DataVector);
            this.frame_offset.reset();
            this.texture_pos = default(DataVector);
            this.texture_pos.reset();
            this.texture_size = default(DataVector);
            this.texture_size.reset();
            this.px2pt = 1f;
        }
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error;
            error = writer.BeginArray(this.getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// The field order matches DataImage exactly, so data written by one struct reads back
        /// field for field into the other.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = writer.WriteU32(this.texture_id);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.origin.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.size.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.frame_offset.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.texture_pos.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.texture_size.write(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteFloat(this.px2pt);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = this.readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            return err;
        }
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            // Errors below are logged with the DataMask prefix, which is the only thing in the log
            // that tells a failure here apart from one in DataImage.
            this.reset();
            err = reader.ReadU32(ref this.texture_id);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMask.texture_id', " + err);
                return err;
            }
            err = this.origin.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMask.origin', " + err);
                return err;
            }
            err = this.size.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMask.size', " + err);
                return err;
            }
            err = this.frame_offset.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMask.frame_offset', " + err);
                return err;
            }
            err = this.texture_pos.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMask.texture_pos', " + err);
                return err;
            }
            err = this.texture_size.read(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMask.texture_size', " + err);
                return err;
            }
            err = reader.ReadFloat(ref this.px2pt);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMask.px2pt', " + err);
                return err;
            }
            return err;
        }
        public int getFieldsCount()
        {
            return 7;
        }
        /// <summary>
        /// As with DataImage, the outcome equals assigning other, since all members are value
        /// types.
        /// </summary>
        public void copyFrom(DataMask other)
        {
            this.reset();
            this.texture_id = other.texture_id;
            this.origin.copyFrom(other.origin);
            this.size.copyFrom(other.size);
            this.frame_offset.copyFrom(other.frame_offset);
            this.texture_pos.copyFrom(other.texture_pos);
            this.texture_size.copyFrom(other.texture_size);
            this.px2pt = other.px2pt;
        }
    }
}
