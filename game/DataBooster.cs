
/*
 * Holds one booster record of six unsigned 32-bit fields and moves it to and from an IDataWriter
 * or IDataReader as a positional array. write opens an array sized by getFieldsCount, emits the
 * fields through writeFields in a fixed order, and closes it. read mirrors this with readFields,
 * which resets first so that absent trailing fields keep their reset values. copyFrom resets and
 * then copies each field by value, and clone fills a local copy through copy. The field order in
 * writeFields and readFields and the count in getFieldsCount must agree, because nothing in the
 * data names the fields.
 */
namespace game {
    public struct DataBooster : IMetaStruct {
        public static uint STATIC_CLASS_ID = 261816188u;
        public uint CLASS_ID() { return 261816188u; }
        public string CLASS_NAME() { return "DataBooster"; }
        public void reset() {
            player_id = 0;
            id = 0;
            time_left_ms = 0;
            stop_timestamp = 0;
            // stack resets to 1, not 0, so a record whose stack is missing on read ends with stack
            // 1; new DataBooster() does not run reset and leaves stack at 0 until reset or copy
            // runs.
            stack = 1;
            companion_slot_id = 0;
        }

        /// <summary>
        /// This is an unboxing cast: other must be a boxed DataBooster, otherwise it throws
        /// InvalidCastException, or NullReferenceException for null.
        /// </summary>
        public void copy(IMetaStruct other) { copyFrom((DataBooster)other); }

        public void copyFrom(DataBooster other) {
            reset();

            player_id = other.player_id;
            id = other.id;
            time_left_ms = other.time_left_ms;
            stop_timestamp = other.stop_timestamp;
            stack = other.stack;
            companion_slot_id = other.companion_slot_id;
        }

        public IMetaStruct clone() {
            DataBooster obj = new DataBooster();
            // obj is a local value, so copy fills it in place and the return boxes the filled copy
            // as IMetaStruct.
            obj.copy(this);
            return obj;
        }

        public MetaIoError write(IDataWriter writer) {
            // The array length announced here is getFieldsCount(), which must equal the six values
            // writeFields emits.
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
            if ((res = writer.WriteU32(time_left_ms)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(stop_timestamp)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(stack)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(companion_slot_id)) != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public MetaIoError read(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;

            res = reader.BeginArray();
            // An absent array is reported as ERR_READ rather than ERR_NOT_FIND, so a caller's
            // optional-field handling cannot mistake a missing booster for an omitted trailing
            // field.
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
            // Resetting first means any field left unread after an early return keeps its reset
            // value.
            reset();

            if ((res = reader.ReadU32(ref player_id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataBooster.player_id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataBooster.id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref time_left_ms)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataBooster.time_left_ms', " + res);
                return res;
            }

            // From here on fields are optional: ERR_NOT_FIND ends the read with success. For
            // example, with only three values present, stop_timestamp and companion_slot_id stay 0
            // and stack stays 1.
            if ((res = reader.ReadU32(ref stop_timestamp)) != MetaIoError.NO_ERROR) {
                if (res == MetaIoError.ERR_NOT_FIND) {
                    MetaHelper.LogWarn(@"Missing optional field'DataBooster.stop_timestamp'");
                    return MetaIoError.NO_ERROR;
                }

                MetaHelper.LogError(@"Failed read 'DataBooster.stop_timestamp', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref stack)) != MetaIoError.NO_ERROR) {
                if (res == MetaIoError.ERR_NOT_FIND) {
                    MetaHelper.LogWarn(@"Missing optional field'DataBooster.stack'");
                    return MetaIoError.NO_ERROR;
                }

                MetaHelper.LogError(@"Failed read 'DataBooster.stack', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref companion_slot_id)) != MetaIoError.NO_ERROR) {
                if (res == MetaIoError.ERR_NOT_FIND) {
                    MetaHelper.LogWarn(@"Missing optional field'DataBooster.companion_slot_id'");
                    return MetaIoError.NO_ERROR;
                }

                MetaHelper.LogError(@"Failed read 'DataBooster.companion_slot_id', " + res);
                return res;
            }

            return res;
        }

        /// <summary>
        /// This must match the number of WriteU32 calls in writeFields, since the writer uses it as
        /// the array length.
        /// </summary>
        public int getFieldsCount() { return 6; }
        public uint getPrimaryId() { return id; }
        public uint player_id;
        public uint id;
        public uint time_left_ms;
        public uint stop_timestamp;
        public uint stack;
        public uint companion_slot_id;
    }
}
