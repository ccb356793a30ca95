/*
 * Holds a wall entry: an enum type, five unsigned fields, a signed status and a list of strings,
 * serialized as an eight-element array whose last element is itself an array of strings.
 * readFields resets first and reads every field as required, including the payload array. Because
 * DataWall is a struct with a List field, copies made by plain assignment share one list. reset
 * allocates a list only when payload is null and otherwise clears the one it holds, and copyFrom
 * then appends the source strings to that list.
 */
using System;
using System.Collections.Generic;

namespace game {
    public struct DataWall : IMetaStruct {
        public static uint STATIC_CLASS_ID = 56023761u;
        public uint CLASS_ID() { return 56023761u; }
        public string CLASS_NAME() { return "DataWall"; }
        public void reset() {
            type = EnumWallType.NEWS;
            id = 0;
            player_id = 0;
            recipient_id = 0;
            proto_id = 0;
            status = 0;
            ctime = 0;
            // new DataWall() leaves payload null; this line gives the value a list, and both
            // readFields and copyFrom rely on it before they use payload.
            if (payload == null) payload = new List<string>();
            payload.Clear();
        }

        public void copy(IMetaStruct other) { copyFrom((DataWall)other); }

        public void copyFrom(DataWall other) {
            reset();

            type = other.type;
            id = other.id;
            player_id = other.player_id;
            recipient_id = other.recipient_id;
            proto_id = other.proto_id;
            status = other.status;
            ctime = other.ctime;
            // Strings are copied by reference into this value's list; a null source list copies
            // nothing.
            for (var i = 0; other.payload != null && i < other.payload.Count; ++i) {
                payload.Add(other.payload[i]);
            }
        }

        public IMetaStruct clone() {
            // The new local has a null payload, so the reset inside copy gives the clone its own
            // list before the strings are appended.
            DataWall obj = new DataWall();
            obj.copy(this);
            return obj;
        }

        public MetaIoError write(IDataWriter writer) {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NO_ERROR) return res;
            res = writeFields(writer);
            if (res != MetaIoError.NO_ERROR) return res;

            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError res = MetaIoError.NO_ERROR;

            // The enum is sent as its underlying int through WriteI32, and readFields casts it
            // back.
            if ((res = writer.WriteI32((int)type)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(player_id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(recipient_id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(proto_id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteI32(status)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(ctime)) != MetaIoError.NO_ERROR) return res;

            // A null payload, as on a default-constructed DataWall, is written as an empty array
            // of count 0.
            if ((res = writer.BeginArray(payload != null ? payload.Count : 0)) !=
                MetaIoError.NO_ERROR) return res;

            for (var i = 0; payload != null && i < payload.Count; ++i) {
                if ((res = writer.WriteString(payload[i])) != MetaIoError.NO_ERROR)
                    return res;
            }

            if ((res = writer.EndArray()) != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public MetaIoError read(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;

            res = reader.BeginArray();
            // An absent array becomes ERR_READ, so callers see a missing wall as a read failure.
            if (res == MetaIoError.ERR_NOT_FIND) return MetaIoError.ERR_READ;
            if (res != MetaIoError.NO_ERROR) return res;

            res = readFields(reader);
            if (res != MetaIoError.NO_ERROR) return res;

            res = reader.EndArray();
            if (res != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public MetaIoError readFields(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;
            reset();

            Int32 type_val = 0;
            if ((res = reader.ReadI32(ref type_val)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.type', " + res);
                return res;
            }

            // The int-to-enum cast does not check that type_val names a defined EnumWallType
            // member, so any Int32 is accepted.
            type = (EnumWallType)type_val;

            if ((res = reader.ReadU32(ref id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref player_id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.player_id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref recipient_id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.recipient_id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref proto_id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.proto_id', " + res);
                return res;
            }

            if ((res = reader.ReadI32(ref status)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.status', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref ctime)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.ctime', " + res);
                return res;
            }

            // payload is required: ERR_NOT_FIND on its BeginArray is logged and returned as an
            // error, unlike the optional fields in the other records.
            if ((res = reader.BeginArray()) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.payload.BeginArray', " + res);
                return res;
            }

            var payload_size = 0;
            res = reader.GetArraySize(ref payload_size);
            if (res != MetaIoError.NO_ERROR) return res;

            // payload is non-null here because reset ran above. For example, a size of 3 raises
            // Capacity to 3 if it is smaller and runs the loop three times, while a size of 0 or
            // less reads nothing.
            if (payload.Capacity < payload_size) payload.Capacity = payload_size;

            while (payload_size > 0) {
                string val = string.Empty;

                if ((res = reader.ReadString(ref val)) != MetaIoError.NO_ERROR) {
                    MetaHelper.LogError(@"Failed read 'DataWall.payload.[]', " + res);
                    return res;
                }

                payload.Add(val);
                --payload_size;
            }

            if ((res = reader.EndArray()) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataWall.payload.EndArray', " + res);
                return res;
            }

            return res;
        }

        /// <summary>
        /// The count is eight: seven scalar fields plus the payload array, which counts as one
        /// element.
        /// </summary>
        public int getFieldsCount() { return 8; }
        public EnumWallType type;
        public uint id;
        public uint player_id;
        public uint recipient_id;
        public uint proto_id;
        public int status;
        public uint ctime;
        public List<string> payload;
    }
}
