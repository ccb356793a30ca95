/*
 * Defines records named DataFont, DataKeyframe, DataMovieClip, DataSpriteAnimKeyframe,
 * DataSpriteAnimation and DataTextField. Each writes its fields to an IDataWriter and reads them
 * back from an IDataReader in one fixed order. write and read wrap writeFields and readFields in
 * an outer array whose declared length is getFieldsCount. Lists become nested arrays sized by
 * their element count, and nested records use their own write and read, so they appear as nested
 * arrays too. Every step returns an EnumDataIoError and stops at the first non-SUCCESS result.
 * readFields and copyFrom both start from reset, so a record is rebuilt from its initial values
 * rather than merged.
 */
using System.Collections.Generic;

namespace game
{

    /// <summary>
    /// Holds a list of 32-bit character values, a family string and a px2pt scale, serialized in
    /// declaration order: chars as a nested array, then family, then px2pt.
    /// </summary>
    public class DataFont : IMetaStruct
    {
        /// <summary>
        /// Public static class identifier; CLASS_ID returns the same literal, so the two have to be
        /// kept in step when either is edited.
        /// </summary>
        public static uint STATIC_CLASS_ID = 3620341;
        /// <summary>
        /// Starts non-null, but the methods below still tolerate null: the writers emit an empty
        /// array for it, and reset allocates a new list.
        /// </summary>
        public List<System.UInt32> chars = new List<System.UInt32>();
        public string family = string.Empty;
        public System.Single px2pt = 1.0f;
        public uint CLASS_ID() { return 3620341; }
        public string CLASS_NAME() { return "DataFont"; }
        /// <summary>
        /// Restores the initial values; the existing chars list is cleared in place rather than
        /// replaced, so any other reference to that list sees it emptied.
        /// </summary>
        public void reset()
        {
            if (chars == null) { chars = new List<System.UInt32>(); } else { chars.Clear(); }
            family = string.Empty;
            px2pt = 1.0f;
        }
        /// <summary>
        /// Emits the record as one array of getFieldsCount entries and returns the first error from
        /// BeginArray, writeFields or EndArray. Example: chars {65, 66}, a family string and px2pt
        /// 1.0 give an outer array of 3 entries: an inner array of two U32 values, the string, then
        /// the float.
        /// </summary>
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error = writer.BeginArray(getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Writes the fields without the enclosing array so the caller can supply the framing; the
        /// order here defines the wire format and must match readFields exactly.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            // A null list is written as an array of length 0, so it reads back as an empty list
            // rather than null.
            if ((error = writer.BeginArray(chars != null ? chars.Count : 0)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (int i = 0; chars != null && i < chars.Count; ++i)
            {
                if ((error = writer.WriteU32(chars[i])) != EnumDataIoError.SUCCESS)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != EnumDataIoError.SUCCESS)
            {
                return error;
            }

            if ((error = writer.WriteString(family)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteFloat(px2pt)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Mirror of write: enters the outer array, reads the fields, then leaves the array. No
        /// check against getFieldsCount is made in this method itself.
        /// </summary>
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = reader.BeginArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = readFields(reader);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Starts from reset, so the result never merges with earlier contents. If a read fails
        /// midway, the fields before the failure hold read values and the rest keep their reset
        /// values.
        /// </summary>
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            reset();
            if ((error = reader.BeginArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataFont.chars.BeginArray', " + error);
                return error;
            }
            int chars_size = 0;
            // The element count is queried after BeginArray has entered the array. A failure here
            // returns the error without a log line, unlike the other steps.
            if ((error = reader.GetArraySize(ref chars_size)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            // Counts down from the reported size, so a size of zero or less reads no elements.
            // Example: size 3 runs the body with 3, 2 and 1 and appends three values in stream
            // order.
            for (; chars_size > 0; --chars_size)
            {
                System.UInt32 chars_item__ = 0;
                if ((error = reader.ReadU32(ref chars_item__)) != EnumDataIoError.SUCCESS)
                {
                    MetaHelper.LogError("Failed read 'DataFont.chars.[]', " + error);
                    return error;
                }
                // Each value is appended only after its read succeeds, so after a failure chars
                // holds just the elements read before it.
                chars.Add(chars_item__);
            }
            if ((error = reader.EndArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataFont.chars.EndArray', " + error);
                return error;
            }
            
            if ((error = reader.ReadString(ref family)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataFont.family', " + error);
                return error;
            }
            if ((error = reader.ReadFloat(ref px2pt)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataFont.px2pt', " + error);
                return error;
            }
            return error;
        }

        /// <summary>
        /// Counts top-level fields, with the chars list counted as one entry; it must change
        /// whenever a field is added to or removed from writeFields.
        /// </summary>
        public int getFieldsCount() { return 3; }

        /// <summary>
        /// Copies other into this instance. chars gets new entries in this object's own list, so
        /// the two records share no list. other must not be null. Copying an instance onto itself
        /// leaves it in its reset state, because reset clears the source before it is read.
        /// </summary>
        public void copyFrom(DataFont other)
        {
            reset();
            for (int i = 0; other.chars != null && i < other.chars.Count; ++i)
            {
                chars.Add(other.chars[i]);
            }
            family = other.family;
            px2pt = other.px2pt;
        }
    }

    /// <summary>
    /// Value type with eight fields serialized in declaration order. Assignments and List indexer
    /// reads produce copies, so changing an element of a List&lt;DataKeyframe&gt; means reading it
    /// out, modifying it and storing it back.
    /// </summary>
    public struct DataKeyframe : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 266246461;
        public System.UInt32 time_ms;
        public System.UInt32 layer;
        public System.UInt32 name;
        public System.UInt32 label;
        public System.UInt32 symbol_id;
        /// <summary>
        /// Nested record written through its own write, so it appears as a nested array inside the
        /// keyframe's array.
        /// </summary>
        public DataObjectTransform transform;
        /// <summary>
        /// Serialized as an unsigned byte, range 0 to 255.
        /// </summary>
        public System.Byte tween;
        /// <summary>
        /// Serialized as a signed byte, range -128 to 127.
        /// </summary>
        public System.SByte ease;
        public uint CLASS_ID() { return 266246461; }
        public string CLASS_NAME() { return "DataKeyframe"; }
        /// <summary>
        /// Zeroes the scalar fields and rebuilds transform. default already zeroes a struct, but
        /// transform's own reset may set values other than zero.
        /// </summary>
        public void reset()
        {
            time_ms = 0;
            layer = 0;
            name = 0;
            label = 0;
            symbol_id = 0;
            // transform is replaced with its default value first and then reset, so no state from
            // the previous transform survives.
            transform = default(DataObjectTransform); transform.reset();
            tween = 0;
            ease = 0;
        }
        /// <summary>
        /// Same outer-array framing as the other records, with 8 entries. transform counts as a
        /// single entry even though it writes its own nested array.
        /// </summary>
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error = writer.BeginArray(getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            if ((error = writer.WriteU32(time_ms)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteU32(layer)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteU32(name)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteU32(label)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteU32(symbol_id)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            // transform.write adds its own BeginArray/EndArray framing, unlike the scalar fields
            // around it; readFields uses transform.read to consume the same framing.
            if ((error = transform.write(writer)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteU8(tween)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            if ((error = writer.WriteI8(ease)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }

        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = reader.BeginArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = readFields(reader);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Rebuilds the struct from reset in the exact order of writeFields. As a struct method it
        /// mutates the variable it is called on; DataMovieClip.readFields therefore reads each
        /// keyframe into a local and then adds it to the list.
        /// </summary>
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            reset();
            if ((error = reader.ReadU32(ref time_ms)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.time_ms', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref layer)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.layer', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref name)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.name', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref label)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.label', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref symbol_id)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.symbol_id', " + error);
                return error;
            }
            
            // Calling read on the field itself updates the field in place, because the field is
            // the receiver rather than a copy of it.
            if ((error = transform.read(reader)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.transform', " + error);
                return error;
            }
            if ((error = reader.ReadU8(ref tween)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.tween', " + error);
                return error;
            }
            
            if ((error = reader.ReadI8(ref ease)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataKeyframe.ease', " + error);
                return error;
            }
            return error;
        }

        /// <summary>
        /// Eight top-level fields: five U32 values, transform, tween and ease.
        /// </summary>
        public int getFieldsCount() { return 8; }

        /// <summary>
        /// other is received by value, so copying a keyframe onto itself works: the argument is
        /// copied before reset clears this instance. transform is copied through its own copyFrom.
        /// </summary>
        public void copyFrom(DataKeyframe other)
        {
            reset();
            time_ms = other.time_ms;
            layer = other.layer;
            name = other.name;
            label = other.label;
            symbol_id = other.symbol_id;
            transform.copyFrom(other.transform);
            tween = other.tween;
            ease = other.ease;
        }
    }

    /// <summary>
    /// Holds a total length, a layer count, a list of DataKeyframe values and a px2pt scale,
    /// serialized in that order. layers_count is stored and written as given, and no code here
    /// compares it with the layer values in keyframes.
    /// </summary>
    public class DataMovieClip : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 179872347;
        public System.UInt32 total_length_ms;
        public System.UInt32 layers_count;
        public List<DataKeyframe> keyframes = new List<DataKeyframe>();
        public System.Single px2pt = 1.0f;
        public uint CLASS_ID() { return 179872347; }
        public string CLASS_NAME() { return "DataMovieClip"; }
        /// <summary>
        /// Clears keyframes in place rather than replacing the list, so other references to the
        /// list see it emptied.
        /// </summary>
        public void reset()
        {
            total_length_ms = 0;
            layers_count = 0;
            if (keyframes == null) { keyframes = new List<DataKeyframe>(); } else { keyframes.Clear(); }
            px2pt = 1.0f;
        }
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error = writer.BeginArray(getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Order: total_length_ms, layers_count, the keyframes array, then px2pt; readFields reads
        /// in the same order.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            if ((error = writer.WriteU32(total_length_ms)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteU32(layers_count)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            // The array length is the keyframe count, and a null list is written as 0. Each
            // element then writes its own 8-entry array. Example: two keyframes give an array of 2
            // entries, each itself an array of 8 entries.
            if ((error = writer.BeginArray(keyframes != null ? keyframes.Count : 0)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (int i = 0; keyframes != null && i < keyframes.Count; ++i)
            {
                // keyframes[i] returns a copy of the struct; write only reads its fields, so the
                // copy writes the same data as the stored element.
                if ((error = keyframes[i].write(writer)) != EnumDataIoError.SUCCESS)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            if ((error = writer.WriteFloat(px2pt)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Outer-array framing around readFields; an error from any stage is returned unchanged.
        /// </summary>
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = reader.BeginArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = readFields(reader);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Resets, then fills the fields in writeFields order. On failure, the list keeps the
        /// keyframes that were fully read before the failing one.
        /// </summary>
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            reset();
            if ((error = reader.ReadU32(ref total_length_ms)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMovieClip.total_length_ms', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref layers_count)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMovieClip.layers_count', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMovieClip.keyframes.BeginArray', " + error);
                return error;
            }
            int keyframes_size = 0;
            if ((error = reader.GetArraySize(ref keyframes_size)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            // Reads one keyframe for each remaining count. Example: size 0 skips the loop and
            // leaves keyframes empty.
            for (; keyframes_size > 0; --keyframes_size)
            {
                // default gives a zeroed struct; read calls reset on it before filling it, and the
                // struct is appended only if that read succeeds.
                DataKeyframe keyframes_item__ = default(DataKeyframe);
                if ((error = keyframes_item__.read(reader)) != EnumDataIoError.SUCCESS)
                {
                    MetaHelper.LogError("Failed read 'DataMovieClip.keyframes.[]', " + error);
                    return error;
                }
                keyframes.Add(keyframes_item__);
            }
            if ((error = reader.EndArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMovieClip.keyframes.EndArray', " + error);
                return error;
            }
            
            if ((error = reader.ReadFloat(ref px2pt)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataMovieClip.px2pt', " + error);
                return error;
            }
            return error;
        }

        /// <summary>
        /// Four top-level fields; the keyframes list counts as one entry whatever its length.
        /// </summary>
        public int getFieldsCount() { return 4; }

        /// <summary>
        /// Resets, then copies the scalars and clones each keyframe through its copyFrom into this
        /// instance's own list. other must not be null. Passing this instance leaves it reset,
        /// because reset clears the keyframes before the loop reads them.
        /// </summary>
        public void copyFrom(DataMovieClip other)
        {
            reset();
            total_length_ms = other.total_length_ms;
            layers_count = other.layers_count;
            for (int i = 0; other.keyframes != null && i < other.keyframes.Count; ++i)
            {
                DataKeyframe keyframes_item__ = default(DataKeyframe);
                keyframes_item__.copyFrom(other.keyframes[i]);
                keyframes.Add(keyframes_item__);
            }
            px2pt = other.px2pt;
        }
    }

    /// <summary>
    /// Value pair of a time value and an image identifier, serialized as a two-entry array; as a
    /// struct it is copied on every assignment or list read.
    /// </summary>
    public struct DataSpriteAnimKeyframe : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 46779345;
        public System.UInt32 time_ms;
        public System.UInt32 image_id;
        public uint CLASS_ID() { return 46779345; }
        public string CLASS_NAME() { return "DataSpriteAnimKeyframe"; }
        public void reset()
        {
            time_ms = 0;
            image_id = 0;
        }
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error = writer.BeginArray(getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// time_ms precedes image_id here and in readFields; reordering only one side would swap
        /// the two values on read.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            if ((error = writer.WriteU32(time_ms)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteU32(image_id)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }

        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = reader.BeginArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = readFields(reader);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Resets first. If image_id fails to read, time_ms keeps the value already read and
        /// image_id stays 0.
        /// </summary>
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            reset();
            if ((error = reader.ReadU32(ref time_ms)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSpriteAnimKeyframe.time_ms', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref image_id)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSpriteAnimKeyframe.image_id', " + error);
                return error;
            }
            return error;
        }

        public int getFieldsCount() { return 2; }

        /// <summary>
        /// other arrives by value, so copying an instance onto itself leaves it unchanged.
        /// </summary>
        public void copyFrom(DataSpriteAnimKeyframe other)
        {
            reset();
            time_ms = other.time_ms;
            image_id = other.image_id;
        }
    }

    /// <summary>
    /// Holds a total length, a list of DataAnimLabel records and a list of DataSpriteAnimKeyframe
    /// values. It is serialized as a three-entry array, and each list is a nested array whose
    /// elements are nested arrays.
    /// </summary>
    public class DataSpriteAnimation : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 203685234;
        public System.UInt32 total_length_ms;
        public List<DataAnimLabel> labels = new List<DataAnimLabel>();
        public List<DataSpriteAnimKeyframe> keyframes = new List<DataSpriteAnimKeyframe>();
        public uint CLASS_ID() { return 203685234; }
        public string CLASS_NAME() { return "DataSpriteAnimation"; }
        /// <summary>
        /// Both lists are cleared in place, or created if null, so they are never null after reset.
        /// </summary>
        public void reset()
        {
            total_length_ms = 0;
            if (labels == null) { labels = new List<DataAnimLabel>(); } else { labels.Clear(); }
            if (keyframes == null) { keyframes = new List<DataSpriteAnimKeyframe>(); } else { keyframes.Clear(); }
        }
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error = writer.BeginArray(getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Order: total_length_ms, labels, keyframes. Each list is framed by BeginArray with its
        /// count and by EndArray even when empty, so an empty list still fills one entry of the
        /// outer array.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            if ((error = writer.WriteU32(total_length_ms)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.BeginArray(labels != null ? labels.Count : 0)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (int i = 0; labels != null && i < labels.Count; ++i)
            {
                // Each label writes itself through its own write, so every label appears as its
                // own nested array.
                if ((error = labels[i].write(writer)) != EnumDataIoError.SUCCESS)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            if ((error = writer.BeginArray(keyframes != null ? keyframes.Count : 0)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (int i = 0; keyframes != null && i < keyframes.Count; ++i)
            {
                if ((error = keyframes[i].write(writer)) != EnumDataIoError.SUCCESS)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            return error;
        }

        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = reader.BeginArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = readFields(reader);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Labels are read before keyframes, matching writeFields. Reading stops at the first
        /// failure, so a failing label leaves keyframes empty from reset.
        /// </summary>
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            reset();
            if ((error = reader.ReadU32(ref total_length_ms)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSpriteAnimation.total_length_ms', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSpriteAnimation.labels.BeginArray', " + error);
                return error;
            }
            int labels_size = 0;
            if ((error = reader.GetArraySize(ref labels_size)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (; labels_size > 0; --labels_size)
            {
                // Each label is created with new and filled by its own read; a label whose read
                // fails is not appended.
                DataAnimLabel labels_item__ = new DataAnimLabel();
                if ((error = labels_item__.read(reader)) != EnumDataIoError.SUCCESS)
                {
                    MetaHelper.LogError("Failed read 'DataSpriteAnimation.labels.[]', " + error);
                    return error;
                }
                labels.Add(labels_item__);
            }
            if ((error = reader.EndArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSpriteAnimation.labels.EndArray', " + error);
                return error;
            }
            
            if ((error = reader.BeginArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSpriteAnimation.keyframes.BeginArray', " + error);
                return error;
            }
            int keyframes_size = 0;
            if ((error = reader.GetArraySize(ref keyframes_size)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            // Same countdown as the labels loop. Example: size 2 reads two keyframes and appends
            // them in stream order.
            for (; keyframes_size > 0; --keyframes_size)
            {
                DataSpriteAnimKeyframe keyframes_item__ = default(DataSpriteAnimKeyframe);
                if ((error = keyframes_item__.read(reader)) != EnumDataIoError.SUCCESS)
                {
                    MetaHelper.LogError("Failed read 'DataSpriteAnimation.keyframes.[]', " + error);
                    return error;
                }
                keyframes.Add(keyframes_item__);
            }
            if ((error = reader.EndArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataSpriteAnimation.keyframes.EndArray', " + error);
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Three top-level fields: total_length_ms and the two lists, each list counting as one
        /// entry.
        /// </summary>
        public int getFieldsCount() { return 3; }

        /// <summary>
        /// Clones labels and keyframes element by element through each element's copyFrom, so this
        /// instance shares no list or label object created here with other. Copying onto itself
        /// leaves both lists empty, because reset clears them first. other must not be null.
        /// </summary>
        public void copyFrom(DataSpriteAnimation other)
        {
            reset();
            total_length_ms = other.total_length_ms;
            for (int i = 0; other.labels != null && i < other.labels.Count; ++i)
            {
                DataAnimLabel labels_item__ = new DataAnimLabel();
                labels_item__.copyFrom(other.labels[i]);
                labels.Add(labels_item__);
            }
            for (int i = 0; other.keyframes != null && i < other.keyframes.Count; ++i)
            {
                DataSpriteAnimKeyframe keyframes_item__ = default(DataSpriteAnimKeyframe);
                keyframes_item__.copyFrom(other.keyframes[i]);
                keyframes.Add(keyframes_item__);
            }
        }
    }

    /// <summary>
    /// Holds font, alignment, size, color, filter and spacing values. Its serialized order differs
    /// from the declaration order: font_id, align, size, color, filters, font_size, letter_spacing,
    /// px2pt.
    /// </summary>
    public class DataTextField : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 100540824;
        public System.UInt32 font_id;
        public System.UInt32 font_size;
        public System.Single letter_spacing;
        public string align = string.Empty;
        /// <summary>
        /// Nested record that writes its own framed array inside the text field's array.
        /// </summary>
        public DataVector size = new DataVector();
        public string color = string.Empty;
        /// <summary>
        /// List of 32-bit values written as a nested array; null is written as an empty array.
        /// </summary>
        public List<System.UInt32> filters = new List<System.UInt32>();
        public System.Single px2pt = 1.0f;
        public uint CLASS_ID() { return 100540824; }
        public string CLASS_NAME() { return "DataTextField"; }
        /// <summary>
        /// size is replaced with a new DataVector and then reset, rather than reset in place, while
        /// filters is cleared in place like the other lists.
        /// </summary>
        public void reset()
        {
            font_id = 0;
            align = string.Empty;
            size = new DataVector(); size.reset();
            color = string.Empty;
            if (filters == null) { filters = new List<System.UInt32>(); } else { filters.Clear(); }
            font_size = 0;
            letter_spacing = 0;
            px2pt = 1.0f;
        }
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error = writer.BeginArray(getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// The wire order is fixed here, not by the field declarations: font_size and
        /// letter_spacing come after filters. readFields follows the same order, so the two methods
        /// must change together.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            if ((error = writer.WriteU32(font_id)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteString(align)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            // size.write adds its own array framing; size.read in readFields consumes it.
            if ((error = size.write(writer)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            if ((error = writer.WriteString(color)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            if ((error = writer.BeginArray(filters != null ? filters.Count : 0)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (int i = 0; filters != null && i < filters.Count; ++i)
            {
                if ((error = writer.WriteU32(filters[i])) != EnumDataIoError.SUCCESS)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            // font_size is written after the filters array even though it is declared second.
            if ((error = writer.WriteU32(font_size)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            if ((error = writer.WriteFloat(letter_spacing)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            if ((error = writer.WriteFloat(px2pt)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }

        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = reader.BeginArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = readFields(reader);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Resets first, which also gives size a fresh DataVector, then reads the fields in
        /// writeFields order. On failure, the fields after the failing one keep their reset values.
        /// </summary>
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            reset();
            if ((error = reader.ReadU32(ref font_id)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.font_id', " + error);
                return error;
            }
            if ((error = reader.ReadString(ref align)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.align', " + error);
                return error;
            }
            // Reads into the fresh DataVector that reset just assigned, consuming the nested array
            // written by size.write.
            if ((error = size.read(reader)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.size', " + error);
                return error;
            }
            if ((error = reader.ReadString(ref color)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.color', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.filters.BeginArray', " + error);
                return error;
            }
            int filters_size = 0;
            if ((error = reader.GetArraySize(ref filters_size)) != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            // Counts down from the reported size. Example: size 0 skips the loop and leaves
            // filters empty.
            for (; filters_size > 0; --filters_size)
            {
                System.UInt32 filters_item__ = 0;
                if ((error = reader.ReadU32(ref filters_item__)) != EnumDataIoError.SUCCESS)
                {
                    MetaHelper.LogError("Failed read 'DataTextField.filters.[]', " + error);
                    return error;
                }
                filters.Add(filters_item__);
            }
            if ((error = reader.EndArray()) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.filters.EndArray', " + error);
                return error;
            }
            
            if ((error = reader.ReadU32(ref font_size)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.font_size', " + error);
                return error;
            }
            
            if ((error = reader.ReadFloat(ref letter_spacing)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.letter_spacing', " + error);
                return error;
            }
            
            if ((error = reader.ReadFloat(ref px2pt)) != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'DataTextField.px2pt', " + error);
                return error;
            }
            return error;
        }

        /// <summary>
        /// Eight top-level fields: font_id, align, size, color, filters, font_size, letter_spacing
        /// and px2pt, with filters counting as one entry.
        /// </summary>
        public int getFieldsCount() { return 8; }

        /// <summary>
        /// Copies other into this instance. size gets a new DataVector from reset and is then
        /// filled through its copyFrom, and filters are copied into this object's own list. other
        /// must not be null. Copying onto itself empties align, color and filters, because reset
        /// clears them before they are read.
        /// </summary>
        public void copyFrom(DataTextField other)
        {
            reset();
            font_id = other.font_id;
            align = other.align;
            size.copyFrom(other.size);
            color = other.color;
            for (int i = 0; other.filters != null && i < other.filters.Count; ++i)
            {
                filters.Add(other.filters[i]);
            }
            font_size = other.font_size;
            letter_spacing = other.letter_spacing;
            px2pt = other.px2pt;
        }
    }


}
