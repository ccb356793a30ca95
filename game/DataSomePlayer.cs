/*
 * Combines a player record with a list of DataItem equipment and a list of DataBooster records,
 * serialized as a three-element array: the nested player array, then an equip array, then a
 * boosters array. Each list element is written and read through its own write and read, so every
 * item is itself a nested array. readFields resets first, reads player and equip as required, and
 * treats a missing boosters array as success with an empty list. copyFrom builds new element
 * values through copyFrom instead of adding the source elements themselves.
 */
using System.Collections.Generic;

namespace game {
    public class DataSomePlayer : IMetaStruct {
        public static uint STATIC_CLASS_ID = 20154979u;
        public uint CLASS_ID() { return 20154979u; }
        public string CLASS_NAME() { return "DataSomePlayer"; }
        /// <summary>
        /// Lists are recreated only when null and are otherwise cleared in place, so any outside
        /// reference to equip or boosters sees them emptied.
        /// </summary>
        public void reset() {
            player.reset();
            if (equip == null) equip = new List<DataItem>();
            equip.Clear();
            if (boosters == null) boosters = new List<DataBooster>();
            boosters.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((DataSomePlayer)other); }

        public void copyFrom(DataSomePlayer other) {
            reset();
            player.copyFrom(other.player);
            // A null source list is treated as empty; each element added is a new value filled by
            // its own copyFrom, not the source element itself.
            for (var i = 0;
                other.equip != null && i < other.equip.Count;
                ++i) {
                var val = new DataItem();
                val.copyFrom(other.equip[i]);
                equip.Add(val);
            }

            for (var i = 0;
                other.boosters != null && i < other.boosters.Count;
                ++i) {
                var val = new DataBooster();
                val.copyFrom(other.boosters[i]);
                boosters.Add(val);
            }
        }

        public virtual IMetaStruct clone() {
            var obj = new DataSomePlayer();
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

            if ((res = player.write(writer)) != MetaIoError.NO_ERROR) return res;

            // A null list is written as an empty array of count 0, so the reader still finds the
            // array it expects in that position.
            if ((res = writer.BeginArray(equip != null ? equip.Count : 0)) !=
                MetaIoError.NO_ERROR) return res;

            for (var i = 0; equip != null && i < equip.Count; ++i) {
                // Each item writes its own nested array, so the outer count is the number of
                // items, not the number of their fields.
                if ((res = equip[i].write(writer)) != MetaIoError.NO_ERROR) return res;
            }

            if ((res = writer.EndArray()) != MetaIoError.NO_ERROR) return res;

            if ((res = writer.BeginArray(boosters != null ? boosters.Count : 0)) !=
                MetaIoError.NO_ERROR) return res;

            for (var i = 0; boosters != null && i < boosters.Count; ++i) {
                if ((res = boosters[i].write(writer)) != MetaIoError.NO_ERROR) return res;
            }

            if ((res = writer.EndArray()) != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;

            res = reader.BeginArray();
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

            // The nested player read is required; whatever error it returns is logged and passed
            // up unchanged.
            if ((res = player.read(reader)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataSomePlayer.player', " + res);
                return res;
            }

            if ((res = reader.BeginArray()) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataSomePlayer.equip.BeginArray', " +
                                    res);
                return res;
            }

            var equip_size = 0;
            // GetArraySize gives the element count of the array just opened. For example, a size
            // of 2 raises Capacity to 2 if it is smaller, and the loop runs twice as the size
            // counts down 2, then 1.
            res = reader.GetArraySize(ref equip_size);
            if (res != MetaIoError.NO_ERROR) return res;

            if (equip.Capacity < equip_size) equip.Capacity = equip_size;

            // A size of zero or less skips the loop and leaves equip empty, because the Capacity
            // check above is also false in that case.
            while (equip_size > 0) {
                var val = new DataItem();

                // On a failed element the method returns at once, leaving the items read so far in
                // equip.
                if ((res = val.read(reader)) != MetaIoError.NO_ERROR) {
                    MetaHelper.LogError(@"Failed read 'DataSomePlayer.equip.[]', " + res);
                    return res;
                }

                equip.Add(val);
                --equip_size;
            }

            if ((res = reader.EndArray()) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataSomePlayer.equip.EndArray', " +
                                    res);
                return res;
            }

            if ((res = reader.BeginArray()) != MetaIoError.NO_ERROR) {
                // Only here is ERR_NOT_FIND tolerated: an absent boosters array returns success
                // with boosters left empty by reset, while any other error still fails the read.
                if (res == MetaIoError.ERR_NOT_FIND) {
                    MetaHelper.LogWarn(
                        @"Missing optional field'DataSomePlayer.boosters.BeginArray'");
                    return MetaIoError.NO_ERROR;
                }

                MetaHelper.LogError(
                    @"Failed read 'DataSomePlayer.boosters.BeginArray', " + res);
                return res;
            }

            var boosters_size = 0;
            res = reader.GetArraySize(ref boosters_size);
            if (res != MetaIoError.NO_ERROR) return res;

            if (boosters.Capacity < boosters_size) boosters.Capacity = boosters_size;

            while (boosters_size > 0) {
                var val = new DataBooster();

                if ((res = val.read(reader)) != MetaIoError.NO_ERROR) {
                    MetaHelper.LogError(
                        @"Failed read 'DataSomePlayer.boosters.[]', " + res);
                    return res;
                }

                boosters.Add(val);
                --boosters_size;
            }

            if ((res = reader.EndArray()) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataSomePlayer.boosters.EndArray', " +
                                    res);
                return res;
            }

            return res;
        }

        /// <summary>
        /// The three top-level elements are player, equip and boosters.
        /// </summary>
        public virtual int getFieldsCount() { return 3; }
        public DataPlayer player = new DataPlayer();
        public List<DataItem> equip = new List<DataItem>();
        public List<DataBooster> boosters = new List<DataBooster>();
    }
}
