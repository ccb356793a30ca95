/*
 * Defines small configuration value types (a 3-vector, a color, a transform, a rectangle, a
 * position, a rotation, a target and a range) that each implement the IMetaStruct contract of
 * identity, reset, copy, clone and serialization. write emits each struct as one array whose
 * length comes from getFieldsCount and whose elements are the fields in declaration order. Nested
 * structs write their own array as one element of that array. read walks the same order and must
 * match it exactly, and every readFields calls reset first, so a read that stops on an error
 * leaves the fields read so far followed by defaults. Float fields are held as ObscuredFloat and
 * assigned from plain float locals when read. The reference-held var field of ConfPosition,
 * ConfRotation and ConfTarget is created lazily by reset, which copy, clone and read all pass
 * through before they touch it.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    /// <summary>
    /// Three float components. ConfTransform uses it for t, r and s, so its wire shape [x, y, z]
    /// appears nested three times there.
    /// </summary>
    public struct ConfVec3 : IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns this number as a literal and does not read this field, so the field and
        /// the literal have to be changed together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 171493995;
        public ObscuredFloat x;
        public ObscuredFloat y;
        public ObscuredFloat z;
        public uint CLASS_ID()
        {
            return 171493995;
        }
        public string CLASS_NAME()
        {
            return "ConfVec3";
        }
        
        /// <summary>
        /// A ConfVec3 made with new already holds zeros, so this matters mainly when an existing
        /// value is reused, as copyFrom and readFields do.
        /// </summary>
        public void reset()
        {
            x = 0;
            y = 0;
            z = 0;
        }
        
        /// <summary>
        /// This is an unboxing cast, so passing any IMetaStruct that is not a boxed ConfVec3 throws
        /// InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfVec3) other);
        }
        
        /// <summary>
        /// other arrives by value, so its components are copied as they were at the call; reset
        /// runs first so that no earlier state survives.
        /// </summary>
        public void copyFrom(ConfVec3 other)
        {
            reset();
            x = other.x;
            y = other.y;
            z = other.z;
        }
        
        /// <summary>
        /// Returns a boxed copy. Because ConfVec3 is a struct, the result is independent of this
        /// instance, and callers must cast it back to reach x, y and z.
        /// </summary>
        public IMetaStruct clone()
        {
            ConfVec3 tmp = new ConfVec3();
            tmp.copy(this);
            return tmp;
        }
        
        /// <summary>
        /// Emits the struct as one array of getFieldsCount elements. On the first error it returns
        /// that error at once and EndArray is not reached.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// Writes x, y and z in that order with no array wrapper. readFields expects exactly this
        /// order, so reordering either method breaks round trips.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = writer.WriteFloat(x);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(y);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(z);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        /// <summary>
        /// Frames readFields between BeginArray and EndArray, mirroring write. The first error from
        /// any of the three steps is returned unchanged, except as noted below.
        /// </summary>
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // NoMoreElements at the start means the struct itself is absent where one is
                    // required, so it is reported as InvalidData. Every other error passes through
                    // as it is.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// Resets, then reads three floats in order. If the y read fails, for example, "ConfVec3.y"
        /// is logged and the error is returned, leaving x as read and y and z at zero.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfVec3.x', " + err);
                    return err;
                }
                x = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfVec3.y', " + err);
                    return err;
                }
                y = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfVec3.z', " + err);
                    return err;
                }
                z = val;
            }
            return err;
        }
        /// <summary>
        /// Must equal the number of values writeFields emits, because write passes it to BeginArray
        /// as the array length.
        /// </summary>
        public int getFieldsCount()
        {
            return 3;
        }
    }
    
    /// <summary>
    /// Four float channels, serialized in r, g, b, a order as a flat array of four.
    /// </summary>
    public struct ConfColor : IMetaStruct
    {
        /// <summary>
        /// Must stay equal to the literal returned by CLASS_ID below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 206361204;
        public ObscuredFloat r;
        public ObscuredFloat g;
        public ObscuredFloat b;
        public ObscuredFloat a;
        public uint CLASS_ID()
        {
            return 206361204;
        }
        public string CLASS_NAME()
        {
            return "ConfColor";
        }
        
        /// <summary>
        /// All four channels, alpha included, reset to 0 rather than 1.
        /// </summary>
        public void reset()
        {
            r = 0;
            g = 0;
            b = 0;
            a = 0;
        }
        
        /// <summary>
        /// This is an unboxing cast, so any IMetaStruct other than a boxed ConfColor throws
        /// InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfColor) other);
        }
        
        public void copyFrom(ConfColor other)
        {
            reset();
            r = other.r;
            g = other.g;
            b = other.b;
            a = other.a;
        }
        
        /// <summary>
        /// The new value passes through copy and then reset, so the boxed result holds exactly this
        /// color's channels.
        /// </summary>
        public IMetaStruct clone()
        {
            ConfColor tmp = new ConfColor();
            tmp.copy(this);
            return tmp;
        }
        
        /// <summary>
        /// Same framing as the other structs here, with an array length of 4 taken from
        /// getFieldsCount.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// Order r, g, b, a. It must match readFields and the count of 4.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = writer.WriteFloat(r);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(g);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(b);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(a);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // An absent color array is turned into InvalidData. Other errors are returned
                    // unchanged.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// Resets, then reads four floats. A failure on b logs "ConfColor.b" and returns, leaving r
        /// and g as read and b and a at zero.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfColor.r', " + err);
                    return err;
                }
                r = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfColor.g', " + err);
                    return err;
                }
                g = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfColor.b', " + err);
                    return err;
                }
                b = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfColor.a', " + err);
                    return err;
                }
                a = val;
            }
            return err;
        }
        /// <summary>
        /// Must match the four writes in writeFields.
        /// </summary>
        public int getFieldsCount()
        {
            return 4;
        }
    }
    
    /// <summary>
    /// Groups three ConfVec3 values, t, r and s. Each member serializes as its own nested array, so
    /// the wire shape is [[tx,ty,tz],[rx,ry,rz],[sx,sy,sz]].
    /// </summary>
    public struct ConfTransform : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 149198391;
        public ConfVec3 t;
        public ConfVec3 r;
        public ConfVec3 s;
        public uint CLASS_ID()
        {
            return 149198391;
        }
        public string CLASS_NAME()
        {
            return "ConfTransform";
        }
        
        /// <summary>
        /// t and r are zeroed while s is set to 1 on each axis. A ConfTransform made with new or
        /// default skips this and has s at (0,0,0) until reset, copy, clone or read runs.
        /// </summary>
        public void reset()
        {
            // Each member is reset and then given its default explicitly. Only s ends up differing
            // from what ConfVec3.reset alone gives.
            t.reset();
            t.x = 0;
            t.y = 0;
            t.z = 0;
            r.reset();
            r.x = 0;
            r.y = 0;
            r.z = 0;
            s.reset();
            // The s default is 1 on every axis, not 0, which is the one place in this file where
            // reset yields a nonzero number.
            s.x = 1;
            s.y = 1;
            s.z = 1;
        }
        
        /// <summary>
        /// This is an unboxing cast, so any IMetaStruct other than a boxed ConfTransform throws
        /// InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfTransform) other);
        }
        
        /// <summary>
        /// t, r and s are fields of this struct, so the nested copyFrom calls update them in place.
        /// The 1s that reset puts in s are then overwritten by other.s.
        /// </summary>
        public void copyFrom(ConfTransform other)
        {
            reset();
            t.copyFrom(other.t);
            r.copyFrom(other.r);
            s.copyFrom(other.s);
        }
        
        /// <summary>
        /// tmp goes through copy, reset and the nested copyFrom calls, so the clone receives all
        /// nine components of this transform.
        /// </summary>
        public IMetaStruct clone()
        {
            ConfTransform tmp = new ConfTransform();
            tmp.copy(this);
            return tmp;
        }
        
        /// <summary>
        /// Writes an outer array of length 3 whose elements are the arrays produced by the three
        /// nested writes.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// Delegates to ConfVec3.write, which adds its own BeginArray and EndArray. Each member is
        /// therefore one element of the outer array, not three loose floats.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = t.write(writer);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = r.write(writer);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = s.write(writer);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        /// <summary>
        /// Frames readFields in the outer array. The nested arrays are opened and closed by each
        /// ConfVec3.read.
        /// </summary>
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // An absent transform array is turned into InvalidData. Other errors are
                    // returned unchanged.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// reset runs first, so s starts at (1,1,1). If the read of r.y fails, ConfVec3 logs
        /// "ConfVec3.y" and this method then logs "ConfTransform.r", so one bad value gives two log
        /// lines, with t as read, r partly read and s still at 1.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                // A missing nested array comes back from ConfVec3.read as InvalidData rather than
                // NoMoreElements.
                err = t.read(reader);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfTransform.t', " + err);
                    return err;
                }
            }
            {
                err = r.read(reader);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfTransform.r', " + err);
                    return err;
                }
            }
            {
                err = s.read(reader);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfTransform.s', " + err);
                    return err;
                }
            }
            return err;
        }
        /// <summary>
        /// Three members, each counted as one element, even though nine floats are written in all.
        /// </summary>
        public int getFieldsCount()
        {
            return 3;
        }
    }
    
    /// <summary>
    /// Four float edges. The wire order is left, top, bottom, right, following declaration order
    /// rather than going around the rectangle, and readers must use that same order.
    /// </summary>
    public struct ConfRect : IMetaStruct
    {
        /// <summary>
        /// Must stay equal to the literal returned by CLASS_ID below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 232950031;
        public ObscuredFloat left;
        public ObscuredFloat top;
        public ObscuredFloat bottom;
        public ObscuredFloat right;
        public uint CLASS_ID()
        {
            return 232950031;
        }
        public string CLASS_NAME()
        {
            return "ConfRect";
        }
        
        /// <summary>
        /// All edges are zeroed. Nothing here enforces left &lt;= right or any relation between top
        /// and bottom.
        /// </summary>
        public void reset()
        {
            left = 0;
            top = 0;
            bottom = 0;
            right = 0;
        }
        
        /// <summary>
        /// This is an unboxing cast, so any IMetaStruct other than a boxed ConfRect throws
        /// InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfRect) other);
        }
        
        public void copyFrom(ConfRect other)
        {
            reset();
            left = other.left;
            top = other.top;
            bottom = other.bottom;
            right = other.right;
        }
        
        /// <summary>
        /// The boxed result is an independent copy of the four edges.
        /// </summary>
        public IMetaStruct clone()
        {
            ConfRect tmp = new ConfRect();
            tmp.copy(this);
            return tmp;
        }
        
        /// <summary>
        /// Writes a flat array of length 4, taken from getFieldsCount.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// bottom is written before right, so a reader expecting left, top, right, bottom would
        /// swap those two values.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = writer.WriteFloat(left);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(top);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(bottom);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(right);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // An absent rectangle array is turned into InvalidData. Other errors are
                    // returned unchanged.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// Resets, then reads in left, top, bottom, right order. A failure on bottom logs
        /// "ConfRect.bottom" and returns, leaving left and top as read and bottom and right at
        /// zero.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRect.left', " + err);
                    return err;
                }
                left = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRect.top', " + err);
                    return err;
                }
                top = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRect.bottom', " + err);
                    return err;
                }
                bottom = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRect.right', " + err);
                    return err;
                }
                right = val;
            }
            return err;
        }
        /// <summary>
        /// Must match the four writes in writeFields.
        /// </summary>
        public int getFieldsCount()
        {
            return 4;
        }
    }
    
    /// <summary>
    /// Combines a type selector with literal coordinates, a variable name, a string and a float.
    /// All seven fields are written and read whatever type holds, so fields a given type does not
    /// use still take a slot on the wire.
    /// </summary>
    public struct ConfPosition : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 86725814;
        /// <summary>
        /// Serialized as a 32-bit int and restored by a cast.
        /// </summary>
        public EnumPositionType type;
        public ObscuredFloat x;
        public ObscuredFloat y;
        public ObscuredFloat z;
        /// <summary>
        /// var is compared with null and created with new, so the struct holds a reference. Copies
        /// made by plain assignment share one ConfVarName, and reset or copyFrom on either copy
        /// changes it for both. clone, by contrast, builds a fresh one.
        /// </summary>
        public ConfVarName var;
        public string sval;
        public ObscuredFloat val;
        public uint CLASS_ID()
        {
            return 86725814;
        }
        public string CLASS_NAME()
        {
            return "ConfPosition";
        }
        
        /// <summary>
        /// type defaults to CURRENT. var is created only when null; otherwise the existing object
        /// is reset in place.
        /// </summary>
        public void reset()
        {
            type = EnumPositionType.CURRENT;
            x = 0;
            y = 0;
            z = 0;
            if (var == null)
                var = new ConfVarName();
            var.reset();
            sval = string.Empty;
            val = 0;
        }
        
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfPosition) other);
        }
        
        /// <summary>
        /// reset guarantees this.var exists, and other.var's content is then copied into it rather
        /// than taking other's reference. other.var is dereferenced without a null check.
        /// </summary>
        public void copyFrom(ConfPosition other)
        {
            reset();
            type = other.type;
            x = other.x;
            y = other.y;
            z = other.z;
            var.copyFrom(other.var);
            sval = other.sval;
            val = other.val;
        }
        
        /// <summary>
        /// tmp starts with var null, so reset inside copy creates a new ConfVarName for it. The
        /// clone therefore shares no var with this instance.
        /// </summary>
        public IMetaStruct clone()
        {
            ConfPosition tmp = new ConfPosition();
            tmp.copy(this);
            return tmp;
        }
        
        /// <summary>
        /// Writes an array of length 7, taken from getFieldsCount.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// Order type, x, y, z, var, sval, val. var counts as one element, whatever var.write
        /// emits. var is dereferenced without a null check, so a ConfPosition made with new needs
        /// reset, copy or read before it is written.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = writer.WriteI32((int)type);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(x);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(y);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(z);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = var.write(writer);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                // sval is written as it stands. reset sets it to string.Empty, not null.
                err = writer.WriteString(sval);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(val);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // An absent position array is turned into InvalidData. Other errors are
                    // returned unchanged.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// Calling reset first also guarantees var is non-null before var.read fills it. A failure
        /// on z leaves type, x and y as read and the rest at their reset defaults.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                int val = 0;
                err = reader.ReadI32(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfPosition.type', " + err);
                    return err;
                }
                // This cast has no range check, so an int matching no EnumPositionType member is
                // stored as is.
                type = (EnumPositionType)val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfPosition.x', " + err);
                    return err;
                }
                x = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfPosition.y', " + err);
                    return err;
                }
                y = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfPosition.z', " + err);
                    return err;
                }
                z = val;
            }
            {
                // var is read in place into the object that reset created or reused.
                err = var.read(reader);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfPosition.var', " + err);
                    return err;
                }
            }
            {
                string val = string.Empty;
                err = reader.ReadString(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfPosition.sval', " + err);
                    return err;
                }
                sval = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfPosition.val', " + err);
                    return err;
                }
                // The this. prefix is needed because the local val shadows the field of the same
                // name.
                this.val = val;
            }
            return err;
        }
        /// <summary>
        /// Seven elements, with var counted as one. This must match writeFields.
        /// </summary>
        public int getFieldsCount()
        {
            return 7;
        }
    }
    
    /// <summary>
    /// A type selector plus a variable name and a string, with no numeric fields. It defaults to
    /// NONE.
    /// </summary>
    public struct ConfRotation : IMetaStruct
    {
        /// <summary>
        /// Must stay equal to the literal returned by CLASS_ID below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 175843506;
        public EnumRotationType type;
        public ConfVarName var;
        public string sval;
        public uint CLASS_ID()
        {
            return 175843506;
        }
        public string CLASS_NAME()
        {
            return "ConfRotation";
        }
        
        /// <summary>
        /// As in ConfPosition, var is created only when null and otherwise reset in place, so
        /// assignment-made copies sharing it are all cleared.
        /// </summary>
        public void reset()
        {
            type = EnumRotationType.NONE;
            if (var == null)
                var = new ConfVarName();
            var.reset();
            sval = string.Empty;
        }
        
        /// <summary>
        /// This is an unboxing cast, so any IMetaStruct other than a boxed ConfRotation throws
        /// InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfRotation) other);
        }
        
        /// <summary>
        /// Copies other.var's content into this struct's own ConfVarName, which reset has ensured
        /// exists.
        /// </summary>
        public void copyFrom(ConfRotation other)
        {
            reset();
            type = other.type;
            var.copyFrom(other.var);
            sval = other.sval;
        }
        
        /// <summary>
        /// tmp's var is null until reset inside copy creates one, so the clone owns a separate
        /// ConfVarName.
        /// </summary>
        public IMetaStruct clone()
        {
            ConfRotation tmp = new ConfRotation();
            tmp.copy(this);
            return tmp;
        }
        
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// Order type, var, sval. var must be non-null here, which reset, copy or read ensures.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = writer.WriteI32((int)type);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = var.write(writer);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteString(sval);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // An absent rotation array is turned into InvalidData. Other errors are
                    // returned unchanged.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// reset runs first so var exists before var.read. A failure on sval leaves type and var as
        /// read and sval empty.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                int val = 0;
                err = reader.ReadI32(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRotation.type', " + err);
                    return err;
                }
                // This cast has no range check, so an out-of-range int is kept as an unnamed
                // EnumRotationType value.
                type = (EnumRotationType)val;
            }
            {
                err = var.read(reader);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRotation.var', " + err);
                    return err;
                }
            }
            {
                string val = string.Empty;
                err = reader.ReadString(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRotation.sval', " + err);
                    return err;
                }
                sval = val;
            }
            return err;
        }
        /// <summary>
        /// Three elements, with var counted as one. This must match writeFields.
        /// </summary>
        public int getFieldsCount()
        {
            return 3;
        }
    }
    
    /// <summary>
    /// Same layout as ConfRotation with a trailing float val, giving four elements. type defaults
    /// to SELF.
    /// </summary>
    public struct ConfTarget : IMetaStruct
    {
        /// <summary>
        /// Must stay equal to the literal returned by CLASS_ID below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 148626079;
        public EnumTargetType type;
        public ConfVarName var;
        public string sval;
        public ObscuredFloat val;
        public uint CLASS_ID()
        {
            return 148626079;
        }
        public string CLASS_NAME()
        {
            return "ConfTarget";
        }
        
        /// <summary>
        /// var is created only when null, and otherwise the shared or owned object is reset in
        /// place. val resets to 0.
        /// </summary>
        public void reset()
        {
            type = EnumTargetType.SELF;
            if (var == null)
                var = new ConfVarName();
            var.reset();
            sval = string.Empty;
            val = 0;
        }
        
        /// <summary>
        /// This is an unboxing cast, so any IMetaStruct other than a boxed ConfTarget throws
        /// InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfTarget) other);
        }
        
        /// <summary>
        /// Copies other.var's content into this struct's own var, not its reference. The other
        /// fields are copied by value.
        /// </summary>
        public void copyFrom(ConfTarget other)
        {
            reset();
            type = other.type;
            var.copyFrom(other.var);
            sval = other.sval;
            val = other.val;
        }
        
        /// <summary>
        /// The clone gets a freshly created ConfVarName through reset, independent of this
        /// instance's var.
        /// </summary>
        public IMetaStruct clone()
        {
            ConfTarget tmp = new ConfTarget();
            tmp.copy(this);
            return tmp;
        }
        
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// Order type, var, sval, val. val is written last, so readFields must read it last.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = writer.WriteI32((int)type);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = var.write(writer);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteString(sval);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(val);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // An absent target array is turned into InvalidData. Other errors are returned
                    // unchanged.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// Resets, then reads four fields. A failure on sval logs "ConfTarget.sval", leaving type
        /// and var as read, sval empty and val 0.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                int val = 0;
                err = reader.ReadI32(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfTarget.type', " + err);
                    return err;
                }
                // This cast has no range check, so an int matching no EnumTargetType member is
                // stored unchanged.
                type = (EnumTargetType)val;
            }
            {
                err = var.read(reader);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfTarget.var', " + err);
                    return err;
                }
            }
            {
                string val = string.Empty;
                err = reader.ReadString(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfTarget.sval', " + err);
                    return err;
                }
                sval = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfTarget.val', " + err);
                    return err;
                }
                // The this. prefix is needed because the local val shadows the field of the same
                // name.
                this.val = val;
            }
            return err;
        }
        /// <summary>
        /// Four elements, with var counted as one. This must match writeFields.
        /// </summary>
        public int getFieldsCount()
        {
            return 4;
        }
    }
    
    /// <summary>
    /// A pair of floats, min and max. No ordering between them is enforced on reset, copy or read.
    /// </summary>
    public struct ConfRange : IMetaStruct
    {
        /// <summary>
        /// Must stay equal to the literal returned by CLASS_ID below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 161333460;
        public ObscuredFloat min;
        public ObscuredFloat max;
        public uint CLASS_ID()
        {
            return 161333460;
        }
        public string CLASS_NAME()
        {
            return "ConfRange";
        }
        
        /// <summary>
        /// Both bounds reset to 0, giving an empty range at zero.
        /// </summary>
        public void reset()
        {
            min = 0;
            max = 0;
        }
        
        /// <summary>
        /// This is an unboxing cast, so any IMetaStruct other than a boxed ConfRange throws
        /// InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((ConfRange) other);
        }
        
        public void copyFrom(ConfRange other)
        {
            reset();
            min = other.min;
            max = other.max;
        }
        
        public IMetaStruct clone()
        {
            ConfRange tmp = new ConfRange();
            tmp.copy(this);
            return tmp;
        }
        
        /// <summary>
        /// Writes a flat array of length 2, taken from getFieldsCount.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
                return err;
            
            err = writeFields(writer);
            if (err != MetaIoError.Ok)
                return err;
            
            return writer.EndArray();
        }
        
        /// <summary>
        /// Order min, max. A reader that swaps them would still succeed but hold the bounds
        /// reversed.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            
            {
                err = writer.WriteFloat(min);
                if (err != MetaIoError.Ok)
                    return err;
            }
            {
                err = writer.WriteFloat(max);
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            {
                err = reader.BeginArray();
                if (err != MetaIoError.Ok)
                {
                    // An absent range array is turned into InvalidData. Other errors are returned
                    // unchanged.
                    return err == MetaIoError.NoMoreElements ? MetaIoError.InvalidData : err;
                }
                err = readFields(reader);
                if (err != MetaIoError.Ok)
                    return err;
                err = reader.EndArray();
                if (err != MetaIoError.Ok)
                    return err;
            }
            return err;
        }
        /// <summary>
        /// Resets, then reads min and max. A failure on max logs "ConfRange.max" and returns,
        /// leaving min as read and max at 0.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRange.min', " + err);
                    return err;
                }
                min = val;
            }
            {
                float val = 0;
                err = reader.ReadFloat(ref val);
                if (err != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'ConfRange.max', " + err);
                    return err;
                }
                max = val;
            }
            return err;
        }
        /// <summary>
        /// Must match the two writes in writeFields.
        /// </summary>
        public int getFieldsCount()
        {
            return 2;
        }
    }
}
