/*
 * Tracks capped counters keyed by a basic limit id plus an argument, each with a maximum and a
 * time-to-live taken from a ConfLimits table. Init stores the config and current stamp, Load fills
 * the in-memory list from saved DataLimit records, Save writes it back, and SetTime advances the
 * stamp used for expiry. Reads and updates go through CheckTTL, which drops an entry once its age
 * exceeds its TTL, so callers see expired counters as absent. Values are held as ObscuredUInt and
 * converted to DataLimit on the way out.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    /// <summary>
    /// In-memory form of a DataLimit with the value held as ObscuredUInt; id here holds what
    /// DataLimit calls limit_id.
    /// </summary>
    public struct ObscuredDataLimit {
        public uint                         id;
        public uint                         arg;
        public ObscuredUInt                 value;
        public uint                         mtime; // Modification time.

        public void Set(DataLimit d) {
            id = d.limit_id;
            arg = d.arg;
            value = d.value;
            mtime = d.mtime;
        }

        public DataLimit Get() {
            DataLimit ret = new DataLimit();
            ret.limit_id = id;
            ret.arg = arg;
            ret.value = value;
            ret.mtime = mtime;
            // Rebuilds the record id by shifting the limit id into the high bits and XORing in
            // arg, e.g. id 3 and arg 5 give 0x30000005.
            ret.id = (id << 28) ^ arg;
            return ret;
        }
    }

    public static class Limits {
        static uint stamp;
        static List<ObscuredDataLimit> data = new List<ObscuredDataLimit>();
        static ConfLimits conf = null;

        /// <summary>
        /// Linear search of the config; returns null for an unknown id, and conf must have been set
        /// by Init first.
        /// </summary>
        static ConfLimit GetConf(uint id) {
            for (int i = 0; i < conf.items.Count; i++) {
                if (conf.items[i].id == id) {
                    return conf.items[i];
                }
            }
            return null;
        }
        public static void Init(ConfLimits conf_, uint stamp_) {
            stamp = stamp_;
            data.Clear();
            conf = conf_;
        }

        static DataLimit GetValue(LimitId id) {
            for (int i = 0; i < data.Count; i++) {
                if (data[i].id != id.basic) {
                    continue;
                }
                if (data[i].arg != id.arg) {
                    continue;
                }
                return data[i].Get();
            }
            return new DataLimit();
        }
        /// <summary>
        /// Returns a copy of the stored struct matching both id and arg; an absent pair yields a
        /// default value with id 0, which callers test for.
        /// </summary>
        static ObscuredDataLimit GetObscuredValue(LimitId id) {
            for (int i = 0; i < data.Count; i++) {
                if (data[i].id != id.basic) {
                    continue;
                }
                if (data[i].arg != id.arg) {
                    continue;
                }
                return data[i];
            }
            return new ObscuredDataLimit();  // id = 0;
        }

        public static void Destroy() {
            data.Clear();
        }

        /// <summary>
        /// Replaces all entries; records whose limit id has no config entry are dropped.
        /// </summary>
        public static void Load(List<DataLimit> data_) {
            data.Clear();
            for (int i = 0; i < data_.Count; i++) {
                DataLimit d = data_[i];
                // Records with limit_id 0 fall back to their id field as the limit id.
                if (d.limit_id == 0) {
                    d.limit_id = d.id;  // !!
                }
                if (GetConf(d.limit_id) == null) {
                    continue;
                }
                ObscuredDataLimit l = new ObscuredDataLimit();
                l.Set(d);
                data.Add(l);
            }
        }

        public static void Save(ref List<DataLimit> all) {
            all.Clear();
            for (int i=0; i<data.Count; i++) {
                DataLimit d = data[i].Get();
                all.Add(d);
            }
        }

        public static void SetTime(uint stamp_) {
            stamp = stamp_;
        }

        /// <summary>
        /// Returns the entry as a DataLimit, or a default one with limit_id 0 if it is absent or
        /// expired. A ttl of -1 or 0 keeps the entry; otherwise, e.g. ttl 3600, mtime 1000 and
        /// stamp 5000 give age 4000, so the entry is removed.
        /// </summary>
        static DataLimit CheckTTL(LimitId id) {
            ObscuredDataLimit val = GetObscuredValue(id);
            if (val.id == 0) {
                return val.Get();
            }
            ConfLimit conf = GetConf(id.basic);
            if (conf.ttl == -1) {
                return val.Get();  // Never expires.
            }
            if (conf.ttl != 0 && (int)(stamp - val.mtime) > conf.ttl) {
                // List.Remove on a struct compares by value, so it drops the first entry equal to
                // this copy.
                data.Remove(val);
                val.id = 0;
                return new DataLimit();
            }
            return val.Get();
        }

        public static uint Get(LimitId id) {
            ConfLimit conf = GetConf(id.basic);
            DataLimit val = CheckTTL(id);
            if (val.limit_id > 0) {
                return val.value;
            }
            return 0;
        }

        public static void ResetAll() { 
            data.Clear();
        }

        public static void Reset(LimitId id) {
            ObscuredDataLimit val = GetObscuredValue(id);
            if (val.id > 0) {
                data.Remove(val);
            }
        }

        public static uint Left(LimitId id) {
            ConfLimit conf = GetConf(id.basic);
            uint have = Get(id);
            return conf.max - have;
        }

        /// <summary>
        /// Left equals max exactly when the current count is 0, so this is true only for an unused
        /// or expired counter.
        /// </summary>
        public static bool IsMax(LimitId id) {
            ConfLimit conf = GetConf(id.basic);
            uint count_left = Left(id);
            return conf.max == count_left;
        }

        public static uint Max(LimitId id) {
            ConfLimit conf = GetConf(id.basic);
            return conf.max;
        }
        public static bool Reached(LimitId id) {
            ConfLimit conf = GetConf(id.basic);
            DataLimit val = CheckTTL(id);
            if (val.limit_id == 0) {
                return false;
            }
            return val.value >= conf.max;
        }

        /// <summary>
        /// Copies each struct out, changes it and writes it back, since the list indexer returns a
        /// copy; every entry matching id and arg is updated.
        /// </summary>
        static void Update(DataLimit lv) {
            for (int i = 0; i < data.Count; i++) {
                ObscuredDataLimit lv2 = data[i];
                if (lv.limit_id != lv2.id) {
                    continue;
                }
                if (lv.arg != lv2.arg) {
                    continue;
                }
                lv2.Set(lv);
                data[i] = lv2;
            }
        }

        /// <summary>
        /// Adds delta to the live count (0 if absent or expired) and clamps to 0..max, e.g. count
        /// 4, delta 3, max 5 stores 5, while count 2, delta -5 stores 0. Existing entries keep
        /// their stored mtime, so the TTL runs from the entry's creation.
        /// </summary>
        public static uint Add(LimitId id, int delta) {
            ConfLimit conf = GetConf(id.basic);
            int new_val = delta;
            DataLimit val = CheckTTL(id);
            if (val.limit_id > 0) {
                new_val += (int)val.value;
            }
            if (new_val < 0) {
                new_val = 0;
            }
            if (new_val > (int)conf.max) {
                new_val = (int)conf.max;
            }
            if (val.limit_id > 0) {
                val.value = (uint)new_val;
                Update(val);
            } else {
                ObscuredDataLimit v = new ObscuredDataLimit();
                v.id = id.basic;
                v.arg = id.arg;
                v.value = (uint)new_val;
                v.mtime = stamp;
                data.Add(v);
            }
            return (uint)new_val;
        }

        public static uint Inc(LimitId id) {
            return Add(id, 1);
        }

        /// <summary>
        /// Checks Reached first, so a counter already at max is left unchanged and false is
        /// returned.
        /// </summary>
        public static bool IncIfNotReached(LimitId id) {
            if (Reached(id)) {
                return false;  // Not Incremented.
            }
            Inc(id);
            return true;  // Incremented.
        }

        /// <summary>
        /// Remaining lifetime is ttl minus age, floored at 0, e.g. ttl 3600, mtime 1000 and stamp
        /// 2000 give 2600; a zero count reports 0.
        /// </summary>
        public static uint GetSecondsBeforeExpired(LimitId id) {
            ConfLimit conf = GetConf(id.basic);
            DataLimit val = CheckTTL(id);
            if (val.limit_id > 0) {
                if (val.value == 0) {
                    return 0;
                }
                int s = (int)(conf.ttl - (stamp - val.mtime));
                return (uint)(s < 0 ? 0 : s);
            }
            return 0;
        }
        public static uint GetTTL(LimitId id) {
            ConfLimit conf = GetConf(id.basic);
            return (uint)conf.ttl;
        }
    }

}
