
/*
 * Holds an inventory summary of three unsigned 32-bit fields and serializes it as a three-element
 * positional array, using the same write/writeFields and read/readFields pairing as the other
 * records here. Unlike records with optional fields, readFields treats every field as required:
 * any read failure, including ERR_NOT_FIND, is logged and returned unchanged. copyFrom resets and
 * then copies each field by value, and clone returns a filled local copy boxed as IMetaStruct.
 */
namespace game {
    public struct DataInventoryInfo : IMetaStruct {
        public static uint STATIC_CLASS_ID = 248159104u;
        public uint CLASS_ID() { return 248159104u; }
        public string CLASS_NAME() { return "DataInventoryInfo"; }
        public void reset() {
            player_id = 0;
            id = 0;
            total_slots = 0;
        }

        /// <summary>
        /// other must be a boxed DataInventoryInfo; any other type fails the unboxing cast.
        /// </summary>
        public void copy(IMetaStruct other) { copyFrom((DataInventoryInfo)other); }

        public void copyFrom(DataInventoryInfo other) {
            reset();

            player_id = other.player_id;
            id = other.id;
            total_slots = other.total_slots;
        }

        public IMetaStruct clone() {
            DataInventoryInfo obj = new DataInventoryInfo();
            obj.copy(this);
            return obj;
        }

        public MetaIoError write(IDataWriter writer) {
            // The announced length comes from getFieldsCount (3), matching the three writes in
            // writeFields.
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NO_ERROR) return res;
            res = writeFields(writer);
            if (res != MetaIoError.NO_ERROR) return res;

            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError res = MetaIoError.NO_ERROR;

            if ((res = writer.WriteU32(player_id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(total_slots)) != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public MetaIoError read(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;

            res = reader.BeginArray();
            // A missing array becomes ERR_READ, so the absence of the whole record reaches the
            // caller as a read failure rather than as a not-found result.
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
            // Zeroing first means a failed read leaves the fields read so far plus zeros after
            // them, not values from before the read.
            reset();

            if ((res = reader.ReadU32(ref player_id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataInventoryInfo.player_id', " +
                                    res);
                return res;
            }

            if ((res = reader.ReadU32(ref id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataInventoryInfo.id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref total_slots)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataInventoryInfo.total_slots', " +
                                    res);
                return res;
            }

            return res;
        }

        /// <summary>
        /// This must stay equal to the number of fields written and read, because values are
        /// matched by position only.
        /// </summary>
        public int getFieldsCount() { return 3; }
        public uint getPrimaryId() { return id; }
        public uint player_id;
        public uint id;
        public uint total_slots;
    }
}
