
/*
 * Holds a notification record: a signed id, four unsigned numbers and two strings, serialized as a
 * seven-element positional array. write and read wrap writeFields and readFields in BeginArray and
 * EndArray calls. copy, clone, write, writeFields, read, readFields and getFieldsCount are
 * virtual, so a subclass may override them. The first five fields are required on read, while
 * title and msg may be omitted from the end of the array. copyFrom resets and then copies each
 * field, sharing strings by reference, which is harmless because .NET strings are immutable.
 */
namespace game {
    public class DataNotification : IMetaStruct {
        public static uint STATIC_CLASS_ID = 19348475u;
        public uint CLASS_ID() { return 19348475u; }
        public string CLASS_NAME() { return "DataNotification"; }
        public void reset() {
            id = 0;
            payload = 0;
            start_stamp = 0;
            duration = 0;
            arg = 0;
            // Strings reset to string.Empty rather than null, so a record whose title or msg is
            // missing on read holds empty strings.
            title = string.Empty;
            msg = string.Empty;
        }

        public virtual void copy(IMetaStruct other) {
            // A non-DataNotification argument throws InvalidCastException; null passes the cast
            // and fails in copyFrom when other is dereferenced.
            copyFrom((DataNotification)other);
        }

        public void copyFrom(DataNotification other) {
            reset();

            id = other.id;
            payload = other.payload;
            start_stamp = other.start_stamp;
            duration = other.duration;
            arg = other.arg;
            title = other.title;
            msg = other.msg;
        }

        public virtual IMetaStruct clone() {
            // This always creates a plain DataNotification, so a subclass that does not override
            // clone gets a base-class copy.
            var obj = new DataNotification();
            obj.copy(this);
            return obj;
        }

        public virtual MetaIoError write(IDataWriter writer) {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NO_ERROR) return res;
            res = writeFields(writer);
            if (res != MetaIoError.NO_ERROR) return res;

            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer) {
            MetaIoError res = MetaIoError.NO_ERROR;

            // id is signed and goes through WriteI32 and ReadI32; every other numeric field is
            // unsigned.
            if ((res = writer.WriteI32(id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(payload)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(start_stamp)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(duration)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(arg)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteString(title)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteString(msg)) != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;

            res = reader.BeginArray();
            // An absent array is mapped to ERR_READ, so a missing record is not taken for an
            // omitted optional field.
            if (res == MetaIoError.ERR_NOT_FIND) return MetaIoError.ERR_READ;
            if (res != MetaIoError.NO_ERROR) return res;

            res = readFields(reader);
            if (res != MetaIoError.NO_ERROR) return res;

            res = reader.EndArray();
            if (res != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public virtual MetaIoError readFields(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;
            reset();

            if ((res = reader.ReadI32(ref id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataNotification.id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref payload)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataNotification.payload', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref start_stamp)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataNotification.start_stamp', " +
                                    res);
                return res;
            }

            if ((res = reader.ReadU32(ref duration)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataNotification.duration', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref arg)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataNotification.arg', " + res);
                return res;
            }

            // title and msg are optional trailing fields: ERR_NOT_FIND returns success at once. If
            // title is missing, msg is not read either, and both stay empty.
            if ((res = reader.ReadString(ref title)) != MetaIoError.NO_ERROR) {
                if (res == MetaIoError.ERR_NOT_FIND) {
                    MetaHelper.LogWarn(@"Missing optional field'DataNotification.title'");
                    return MetaIoError.NO_ERROR;
                }

                MetaHelper.LogError(@"Failed read 'DataNotification.title', " + res);
                return res;
            }

            if ((res = reader.ReadString(ref msg)) != MetaIoError.NO_ERROR) {
                if (res == MetaIoError.ERR_NOT_FIND) {
                    MetaHelper.LogWarn(@"Missing optional field'DataNotification.msg'");
                    return MetaIoError.NO_ERROR;
                }

                MetaHelper.LogError(@"Failed read 'DataNotification.msg', " + res);
                return res;
            }

            return res;
        }

        /// <summary>
        /// The count is seven: five numbers plus two strings. Keep it in step with writeFields and
        /// readFields when adding a field.
        /// </summary>
        public virtual int getFieldsCount() { return 7; }
        public int id = 0;
        public uint payload;
        public uint start_stamp;
        public uint duration;
        public uint arg;
        public string title = string.Empty;
        public string msg = string.Empty;
    }
}
