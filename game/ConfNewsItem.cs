using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// A news letter: its title, text and rewards.
    /// </summary>
    public class ConfNewsItem : IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns this same literal, so keep the two equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 217205947;
        public uint id;
        public string title = string.Empty;
        public string text = string.Empty;
        public List<ConfReward> rewards = new List<ConfReward>();

        public uint CLASS_ID() { return 217205947; }
        public string CLASS_NAME() { return "ConfNewsItem"; }

        /// <summary>
        /// Returns every field to its initial value and empties rewards. The list is recreated if
        /// it was set to null, so later Add calls never hit a null list.
        /// </summary>
        public void reset()
        {
            id = 0;
            title = string.Empty;
            text = string.Empty;
            if (rewards == null) rewards = new List<ConfReward>(); rewards.Clear();
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a ConfNewsItem.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfNewsItem)other); }

        /// <summary>
        /// Deep copy. reset first drops any rewards already held, then each reward is copied into a
        /// new ConfReward, so the two items share no reward objects. A null source list copies as
        /// empty.
        /// </summary>
        public void copyFrom(ConfNewsItem other)
        {
            reset();
            id = other.id;
            title = other.title;
            text = other.text;
            for (int i = 0; other.rewards != null && i < other.rewards.Count; i++) { var v = new ConfReward(); v.copyFrom(other.rewards[i]); rewards.Add(v); }
        }

        public virtual IMetaStruct clone() { var ret = new ConfNewsItem(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// The order of these writes is the wire format, and readFields must read the same values
        /// in the same order. A null rewards list is written as an empty array.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(id); if (err != MetaIoError.OK) return err;
            err = writer.WriteString(title); if (err != MetaIoError.OK) return err;
            err = writer.WriteString(text); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(rewards == null ? 0 : rewards.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; rewards != null && i < rewards.Count; i++) {
                err = rewards[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            return err;
        }

        /// <summary>
        /// A missing opening array at end of input is reported as STRUCT_TOO_SHORT rather than EOF.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Clearing first keeps a reused instance from appending to rewards it already had. On
            // failure, fields read so far keep their values and the rest keep their reset values.
            reset();
            err = reader.ReadU32(ref id); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfNewsItem.id', " + err); return err; }
            err = reader.ReadString(ref title); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfNewsItem.title', " + err); return err; }
            err = reader.ReadString(ref text); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfNewsItem.text', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfNewsItem.rewards', " + err); return err; }
            int rewards_count = 0;
            err = reader.GetArraySize(ref rewards_count); if (err != MetaIoError.OK) return err;
            // Reads exactly the announced count. A zero or negative size leaves rewards empty.
            for (; rewards_count > 0; rewards_count--) {
                ConfReward v = new ConfReward();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfNewsItem.rewards[]', " + err); return err; }
                rewards.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfNewsItem.rewards', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Must match the values writeFields emits: id, title, text and the rewards array make 4.
        /// </summary>
        public virtual int getFieldsCount() { return 4; }
    }
}
