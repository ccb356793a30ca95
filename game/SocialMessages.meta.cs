/*
 * Defines promo event config records and two other config records, each of which serializes itself
 * as a positional array through IDataWriter and IDataReader. ConfPromoEvent holds a tag and is the
 * base of four promo variants. Each variant writes tag first through base.writeFields and then its
 * own fields; ConfStockPrice and ConfSpecialMessage build on ConfBase the same way. write and read
 * wrap writeFields and readFields in BeginArray/EndArray, and both sides must walk fields in the
 * same order because only position identifies a field. copyFrom resets the target and then
 * deep-copies nested ConfReward lists, and clone builds a fresh instance through copy.
 */
using System.Collections.Generic;


namespace game {
    //---------------------------------------
    //
    //       ConfPromoEvent base
    //
    //---------------------------------------

    public class ConfPromoEvent : IMetaStruct {

        /// <summary>
        /// tag is the one field every promo variant inherits. It is written and read before any
        /// subclass field, so it always leads a promo record's entries on the wire.
        /// </summary>
        public int tag;

        //---------------------------------------
        //  [IMeta] class
        //---------------------------------------
        public static uint STATIC_CLASS_ID = 233233139u;
        /// <summary>
        /// CLASS_ID returns the same number stored in STATIC_CLASS_ID, so the id is available with
        /// or without an instance. Subclasses hide this method with new rather than overriding it,
        /// so a call through a ConfPromoEvent-typed reference returns this class's number even when
        /// the object is a subclass.
        /// </summary>
        public uint CLASS_ID() {
            return 233233139;
        }


        /// <summary>
        /// Subclasses hide this with new as well, so the returned name follows the static type of
        /// the reference, not the runtime type.
        /// </summary>
        public string CLASS_NAME() {
            return "ConfPromoEvent";
        }
        
        //---------------------------------------
        //  [IMeta] methods
        //---------------------------------------
        public void reset() {
            // reset is not virtual and subclasses hide it, so a call through a
            // ConfPromoEvent-typed reference clears only tag and leaves subclass fields as they
            // were.
            tag = 0;
        }
        /// <summary>
        /// Being virtual, copy dispatches to the subclass override, which casts to its own type.
        /// Passing an IMetaStruct of an unrelated type throws InvalidCastException at the cast.
        /// </summary>
        public virtual void copy(IMetaStruct other) {
            copyFrom((ConfPromoEvent)other);
        }
        public void copyFrom(ConfPromoEvent other) {
            // Clearing first means no field keeps an old value. A null other throws
            // NullReferenceException when other.tag is read.
            reset();
            tag = other.tag;
        }
        /// <summary>
        /// copy is virtual, so a subclass that overrides clone and copy gets a new instance of its
        /// own type filled from this one.
        /// </summary>
        public virtual IMetaStruct clone() {
            ConfPromoEvent rec = new ConfPromoEvent();
            rec.copy(this);
            return rec;
        }

        public virtual MetaIoError write(IDataWriter writer) {
            MetaIoError ioError;
            // The header count comes from the virtual getFieldsCount, so each subclass announces
            // its own number of entries before writeFields emits them. The first failing step
            // stops the write, and its error is returned unchanged.
            ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.None) return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.None) return ioError;
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer) {
            MetaIoError ioError = MetaIoError.None;
    // tag goes out as a signed 32-bit value, and a failed write returns at once.
    if((ioError = writer.WriteI32(tag)) != MetaIoError.None) return ioError;
            return ioError;
        }

        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            ioError = reader.BeginArray();
            // Running out of input where a record should begin is reported as UnexpectedEOF rather
            // than EOF. Any other error from BeginArray is returned unchanged.
            if (ioError != MetaIoError.None) return (ioError != MetaIoError.EOF ? ioError : MetaIoError.UnexpectedEOF);
            // readFields is virtual, so subclass fields are consumed inside the same array frame
            // before EndArray closes it.
            ioError = readFields(reader);
            if (ioError != MetaIoError.None) return ioError;
            ioError = reader.EndArray();
            if (ioError != MetaIoError.None) return ioError;
            return ioError;
        }
        public virtual MetaIoError readFields(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            // Resetting before reading means a failed read leaves tag at 0 rather than a value
            // from an earlier read.
            reset();
            // A failure is logged with the field name and the error code, then returned, and no
            // further fields are read.
            if ((ioError = reader.ReadI32(ref tag)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoEvent.tag', " + ioError); return ioError; }
            return ioError;
        }

        /// <summary>
        /// There is one entry, tag. Each subclass overrides this with a count that includes tag.
        /// </summary>
        public virtual int getFieldsCount() { return 1; }
    }



    //---------------------------------------
    //
    //       ConfPromoRegionModifier
    //
    //---------------------------------------
    public class ConfPromoRegionModifier : ConfPromoEvent, IMetaStruct {
        /// <summary>
        /// region is an unsigned value, written as U32 right after tag.
        /// </summary>
        public uint region;
        /// <summary>
        /// modifier is allocated at construction. reset, copyFrom, writeFields and readFields all
        /// call into it without a null check, so it must stay non-null.
        /// </summary>
        public ConfModifier modifier = new ConfModifier();
        //---------------------------------------
        //  [IMeta] class
        //---------------------------------------
        public static new uint STATIC_CLASS_ID = 73763712u;
        public new uint CLASS_ID() {
            return 73763712;
        }


        public new string CLASS_NAME() {
            return "ConfPromoRegionModifier";
        }

        //---------------------------------------
        //  [IMeta] methods
        //---------------------------------------
        public new void reset() {
            // base.reset clears tag. modifier is reset in place, so the same ConfModifier object
            // is kept.
            base.reset();
            region = default(uint);
            modifier.reset();
        }
        public override void copy(IMetaStruct other) {
            copyFrom((ConfPromoRegionModifier)other);
        }
        public void copyFrom(ConfPromoRegionModifier other) {
            // This reset clears region and modifier. base.copyFrom then resets only tag and copies
            // it, so every field ends up taken from other.
            reset();
            base.copyFrom(other);
            region = other.region;
            // Copying into the existing modifier means the two records never share one
            // ConfModifier object.
            modifier.copyFrom(other.modifier);
        }
        public override IMetaStruct clone() {
            ConfPromoRegionModifier rec = new ConfPromoRegionModifier();
            rec.copy(this);
            return rec;
        }

        public override MetaIoError write(IDataWriter writer) {
            MetaIoError ioError;
            // The framing is the same as in the base class, but the header announces 3 entries:
            // tag, region and modifier.
            ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.None) return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.None) return ioError;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError ioError = MetaIoError.None;
            // Example: with tag 2 and region 10, the array of 3 holds I32 2, U32 10, and then
            // whatever modifier.write emits.
            if((ioError = base.writeFields(writer)) != MetaIoError.None) return ioError;
    if((ioError = writer.WriteU32(region)) != MetaIoError.None) return ioError;
    // modifier serializes itself through its own write and fills the third announced entry.
    if((ioError = modifier.write(writer)) != MetaIoError.None) return ioError;
            return ioError;
        }

        public override MetaIoError read(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            ioError = reader.BeginArray();
            // EOF at the start of the record is reported as UnexpectedEOF, the same as in the base
            // read.
            if (ioError != MetaIoError.None) return (ioError != MetaIoError.EOF ? ioError : MetaIoError.UnexpectedEOF);
            ioError = readFields(reader);
            if (ioError != MetaIoError.None) return ioError;
            ioError = reader.EndArray();
            if (ioError != MetaIoError.None) return ioError;
            return ioError;
        }
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            // The subclass reset clears region and modifier first. base.readFields then calls the
            // base reset, which touches only tag, so nothing read afterwards is wiped.
            reset();
            if((ioError = base.readFields(reader)) != MetaIoError.None) return ioError;
            if ((ioError = reader.ReadU32(ref region)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoRegionModifier.region', " + ioError); return ioError; }
            // modifier is read into the existing instance. If that read fails, tag and region keep
            // the values already read.
            if ((ioError = modifier.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoRegionModifier.modifier', " + ioError); return ioError; }
            return ioError;
        }

        /// <summary>
        /// Counts tag, region and modifier.
        /// </summary>
        public override int getFieldsCount() { return 3; }
    }
    //---------------------------------------
    //
    //       ConfPromoChestReward
    //
    //---------------------------------------
    public class ConfPromoChestReward : ConfPromoEvent, IMetaStruct {
        /// <summary>
        /// reward is deep-copied on copy and written as a counted array. A null list is accepted on
        /// write.
        /// </summary>
        public List<ConfReward> reward = new List<ConfReward>();
        public uint region;
        /// <summary>
        /// for_friend_chest is a single byte written as U8, so any value from 0 to 255 survives a
        /// round trip.
        /// </summary>
        public byte for_friend_chest;
        //---------------------------------------
        //  [IMeta] class
        //---------------------------------------
        public static new uint STATIC_CLASS_ID = 22731439u;
        public new uint CLASS_ID() {
            return 22731439;
        }


        public new string CLASS_NAME() {
            return "ConfPromoChestReward";
        }

        //---------------------------------------
        //  [IMeta] methods
        //---------------------------------------
        public new void reset() {
            base.reset();
            // The field is public and may have been set to null. reset recreates the list so later
            // Add calls in copyFrom and readFields work.
            if (reward == null) reward = new List<ConfReward>();
            reward.Clear();
            region = default(uint);
            for_friend_chest = default(byte);
        }
        public override void copy(IMetaStruct other) {
            copyFrom((ConfPromoChestReward)other);
        }
        public void copyFrom(ConfPromoChestReward other) {
            reset();
            base.copyFrom(other);
            // Each source reward is copied into a fresh ConfReward, so the two records never share
            // reward objects. A null source list leaves this list empty.
            for (int i = 0; other.reward != null && i < other.reward.Count; ++i) {
                      ConfReward r = new ConfReward(); r.copyFrom(other.reward[i]); reward.Add(r);
            }
            region = other.region;
            for_friend_chest = other.for_friend_chest;
        }
        public override IMetaStruct clone() {
            ConfPromoChestReward rec = new ConfPromoChestReward();
            rec.copy(this);
            return rec;
        }

        public override MetaIoError write(IDataWriter writer) {
            MetaIoError ioError;
            ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.None) return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.None) return ioError;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError ioError = MetaIoError.None;
            if((ioError = base.writeFields(writer)) != MetaIoError.None) return ioError;
            // A null list is written as an array of size 0, so reading it back yields an empty
            // list, not null.
            if((ioError = writer.BeginArray((reward != null ? reward.Count : 0))) != MetaIoError.None) return ioError;
            for (int i = 0; reward != null && i < reward.Count; i++) {
                                // Rewards are written in list order, and the first failing one
                                // aborts the write with its error.
                                if((ioError = reward[i].write(writer)) != MetaIoError.None) return ioError;
            }
            if((ioError = writer.EndArray()) != MetaIoError.None) return ioError;
    // Example: tag 5, two rewards, region 7 and for_friend_chest 1 give an outer array of 4
    // holding I32 5, an array of 2 reward records, U32 7 and U8 1.
    if((ioError = writer.WriteU32(region)) != MetaIoError.None) return ioError;
    if((ioError = writer.WriteU8(for_friend_chest)) != MetaIoError.None) return ioError;
            return ioError;
        }

        public override MetaIoError read(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            ioError = reader.BeginArray();
            if (ioError != MetaIoError.None) return (ioError != MetaIoError.EOF ? ioError : MetaIoError.UnexpectedEOF);
            ioError = readFields(reader);
            if (ioError != MetaIoError.None) return ioError;
            ioError = reader.EndArray();
            if (ioError != MetaIoError.None) return ioError;
            return ioError;
        }
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            reset();
            if((ioError = base.readFields(reader)) != MetaIoError.None) return ioError;
            // A list is read as BeginArray, then GetArraySize for the element count, then that
            // many elements, then EndArray.
            if ((ioError = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoChestReward.reward.BeginArray', " + ioError); return ioError; }
            int reward_size = 0; ioError = reader.GetArraySize(ref reward_size); if(ioError != MetaIoError.None) return ioError;
            // Capacity is grown once to the announced size. A size of 0 or less leaves capacity
            // alone, the loop below does not run, and the list stays empty.
            if (reward.Capacity < reward_size) reward.Capacity = reward_size;
            // i only counts down the remaining elements. Rewards are appended in stream order.
            for (int i = reward_size; i > 0; --i) {
                                // On a bad element reading stops, and the rewards read before it
                                // stay in the list.
                                ConfReward r = new ConfReward(); if ((ioError = r.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoChestReward.reward.[]', " + ioError); return ioError; } reward.Add(r);
            }
            if ((ioError = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoChestReward.reward.EndArray', " + ioError); return ioError; }
            // region and for_friend_chest follow the reward array, in the same order as
            // writeFields.
            if ((ioError = reader.ReadU32(ref region)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoChestReward.region', " + ioError); return ioError; }
            if ((ioError = reader.ReadU8(ref for_friend_chest)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoChestReward.for_friend_chest', " + ioError); return ioError; }
            return ioError;
        }

        /// <summary>
        /// Counts tag, reward, region and for_friend_chest.
        /// </summary>
        public override int getFieldsCount() { return 4; }
    }
    //---------------------------------------
    //
    //       ConfPromoPeriodicReward
    //
    //---------------------------------------
    public class ConfPromoPeriodicReward : ConfPromoEvent, IMetaStruct {
        public List<ConfReward> reward = new List<ConfReward>();
        /// <summary>
        /// limit_id is an enum but travels as a signed 32-bit integer.
        /// </summary>
        public EnumLimit limit_id;
        //---------------------------------------
        //  [IMeta] class
        //---------------------------------------
        public static new uint STATIC_CLASS_ID = 238026931u;
        public new uint CLASS_ID() {
            return 238026931;
        }


        public new string CLASS_NAME() {
            return "ConfPromoPeriodicReward";
        }

        //---------------------------------------
        //  [IMeta] methods
        //---------------------------------------
        public new void reset() {
            base.reset();
            if (reward == null) reward = new List<ConfReward>();
            reward.Clear();
            // reset sets limit_id to EnumLimit.dummy explicitly rather than default(EnumLimit).
            limit_id = EnumLimit.dummy;
        }
        public override void copy(IMetaStruct other) {
            copyFrom((ConfPromoPeriodicReward)other);
        }
        public void copyFrom(ConfPromoPeriodicReward other) {
            reset();
            base.copyFrom(other);
            for (int i = 0; other.reward != null && i < other.reward.Count; ++i) {
                      ConfReward r = new ConfReward(); r.copyFrom(other.reward[i]); reward.Add(r);
            }
            // The enum value is copied directly. The reward loop above gives this record its own
            // ConfReward instances.
            limit_id = other.limit_id;
        }
        public override IMetaStruct clone() {
            ConfPromoPeriodicReward rec = new ConfPromoPeriodicReward();
            rec.copy(this);
            return rec;
        }

        public override MetaIoError write(IDataWriter writer) {
            MetaIoError ioError;
            ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.None) return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.None) return ioError;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError ioError = MetaIoError.None;
            if((ioError = base.writeFields(writer)) != MetaIoError.None) return ioError;
            if((ioError = writer.BeginArray((reward != null ? reward.Count : 0))) != MetaIoError.None) return ioError;
            for (int i = 0; reward != null && i < reward.Count; i++) {
                                if((ioError = reward[i].write(writer)) != MetaIoError.None) return ioError;
            }
            if((ioError = writer.EndArray()) != MetaIoError.None) return ioError;
    // The enum is cast to int and written as I32, and readFields casts it back.
    if((ioError = writer.WriteI32((int)limit_id)) != MetaIoError.None) return ioError;
            return ioError;
        }

        public override MetaIoError read(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            ioError = reader.BeginArray();
            if (ioError != MetaIoError.None) return (ioError != MetaIoError.EOF ? ioError : MetaIoError.UnexpectedEOF);
            ioError = readFields(reader);
            if (ioError != MetaIoError.None) return ioError;
            ioError = reader.EndArray();
            if (ioError != MetaIoError.None) return ioError;
            return ioError;
        }
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            reset();
            if((ioError = base.readFields(reader)) != MetaIoError.None) return ioError;
            if ((ioError = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoPeriodicReward.reward.BeginArray', " + ioError); return ioError; }
            int reward_size = 0; ioError = reader.GetArraySize(ref reward_size); if(ioError != MetaIoError.None) return ioError;
            if (reward.Capacity < reward_size) reward.Capacity = reward_size;
            for (int i = reward_size; i > 0; --i) {
                                ConfReward r = new ConfReward(); if ((ioError = r.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoPeriodicReward.reward.[]', " + ioError); return ioError; } reward.Add(r);
            }
            if ((ioError = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoPeriodicReward.reward.EndArray', " + ioError); return ioError; }
            // The value is read into an int local because ReadI32 takes an int by ref. The cast
            // that follows has no range check, so any integer becomes an EnumLimit value even
            // without a named member.
            int limit_id_val = 0;
            if ((ioError = reader.ReadI32(ref limit_id_val)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoPeriodicReward.limit_id', " + ioError); return ioError; }
            limit_id = (EnumLimit)limit_id_val;
            return ioError;
        }

        /// <summary>
        /// Counts tag, reward and limit_id.
        /// </summary>
        public override int getFieldsCount() { return 3; }
    }
    //---------------------------------------
    //
    //       ConfPromoActivityReward
    //
    //---------------------------------------
    public class ConfPromoActivityReward : ConfPromoEvent, IMetaStruct {
        public List<ConfReward> reward = new List<ConfReward>();
        /// <summary>
        /// activity_mask is stored and sent as a plain int. Nothing here interprets its bits.
        /// </summary>
        public int activity_mask;
        //---------------------------------------
        //  [IMeta] class
        //---------------------------------------
        public static new uint STATIC_CLASS_ID = 78712219u;
        public new uint CLASS_ID() {
            return 78712219;
        }


        public new string CLASS_NAME() {
            return "ConfPromoActivityReward";
        }

        //---------------------------------------
        //  [IMeta] methods
        //---------------------------------------
        public new void reset() {
            base.reset();
            if (reward == null) reward = new List<ConfReward>();
            reward.Clear();
            // activity_mask returns to 0, and the reward list is emptied but kept as the same
            // object.
            activity_mask = default(int);
        }
        public override void copy(IMetaStruct other) {
            copyFrom((ConfPromoActivityReward)other);
        }
        public void copyFrom(ConfPromoActivityReward other) {
            reset();
            base.copyFrom(other);
            for (int i = 0; other.reward != null && i < other.reward.Count; ++i) {
                      ConfReward r = new ConfReward(); r.copyFrom(other.reward[i]); reward.Add(r);
            }
            // activity_mask is copied after the rewards, and the reward copies are independent
            // ConfReward instances.
            activity_mask = other.activity_mask;
        }
        public override IMetaStruct clone() {
            ConfPromoActivityReward rec = new ConfPromoActivityReward();
            rec.copy(this);
            return rec;
        }

        public override MetaIoError write(IDataWriter writer) {
            MetaIoError ioError;
            ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.None) return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.None) return ioError;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError ioError = MetaIoError.None;
            if((ioError = base.writeFields(writer)) != MetaIoError.None) return ioError;
            if((ioError = writer.BeginArray((reward != null ? reward.Count : 0))) != MetaIoError.None) return ioError;
            for (int i = 0; reward != null && i < reward.Count; i++) {
                                if((ioError = reward[i].write(writer)) != MetaIoError.None) return ioError;
            }
            if((ioError = writer.EndArray()) != MetaIoError.None) return ioError;
    // activity_mask follows the reward array as I32, matching the read order in readFields.
    if((ioError = writer.WriteI32(activity_mask)) != MetaIoError.None) return ioError;
            return ioError;
        }

        public override MetaIoError read(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            ioError = reader.BeginArray();
            if (ioError != MetaIoError.None) return (ioError != MetaIoError.EOF ? ioError : MetaIoError.UnexpectedEOF);
            ioError = readFields(reader);
            if (ioError != MetaIoError.None) return ioError;
            ioError = reader.EndArray();
            if (ioError != MetaIoError.None) return ioError;
            return ioError;
        }
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            reset();
            if((ioError = base.readFields(reader)) != MetaIoError.None) return ioError;
            if ((ioError = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoActivityReward.reward.BeginArray', " + ioError); return ioError; }
            int reward_size = 0; ioError = reader.GetArraySize(ref reward_size); if(ioError != MetaIoError.None) return ioError;
            if (reward.Capacity < reward_size) reward.Capacity = reward_size;
            for (int i = reward_size; i > 0; --i) {
                                // Elements are read into new ConfReward objects, each of which
                                // resets itself in its own readFields before use.
                                ConfReward r = new ConfReward(); if ((ioError = r.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoActivityReward.reward.[]', " + ioError); return ioError; } reward.Add(r);
            }
            if ((ioError = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoActivityReward.reward.EndArray', " + ioError); return ioError; }
            // This is the last field. Nothing after it is read inside this record's array.
            if ((ioError = reader.ReadI32(ref activity_mask)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfPromoActivityReward.activity_mask', " + ioError); return ioError; }
            return ioError;
        }

        /// <summary>
        /// Counts tag, reward and activity_mask.
        /// </summary>
        public override int getFieldsCount() { return 3; }
    }
    //---------------------------------------
    //
    //       ConfStockPrice
    //
    //---------------------------------------
    public class ConfStockPrice : ConfBase, IMetaStruct {
        /// <summary>
        /// stock and amount are unsigned values written as U32 after the fields ConfBase writes.
        /// </summary>
        public uint stock;
        public uint amount;
        //---------------------------------------
        //  [IMeta] class
        //---------------------------------------
        public static new uint STATIC_CLASS_ID = 251857231u;
        public new uint CLASS_ID() {
            return 251857231;
        }


        public new string CLASS_NAME() {
            return "ConfStockPrice";
        }

        //---------------------------------------
        //  [IMeta] methods
        //---------------------------------------
        public new void reset() {
            // base.reset runs ConfBase's reset before stock and amount return to 0.
            base.reset();
            stock = default(uint);
            amount = default(uint);
        }
        public override void copy(IMetaStruct other) {
            copyFrom((ConfStockPrice)other);
        }
        public void copyFrom(ConfStockPrice other) {
            reset();
            // base.copyFrom copies ConfBase's fields first, then stock and amount are taken from
            // other.
            base.copyFrom(other);
            stock = other.stock;
            amount = other.amount;
        }
        public override IMetaStruct clone() {
            ConfStockPrice rec = new ConfStockPrice();
            rec.copy(this);
            return rec;
        }

        public override MetaIoError write(IDataWriter writer) {
            MetaIoError ioError;
            ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.None) return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.None) return ioError;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError ioError = MetaIoError.None;
            // ConfBase fields go first, then stock, then amount. readFields reads them back in
            // exactly this order.
            if((ioError = base.writeFields(writer)) != MetaIoError.None) return ioError;
    if((ioError = writer.WriteU32(stock)) != MetaIoError.None) return ioError;
    if((ioError = writer.WriteU32(amount)) != MetaIoError.None) return ioError;
            return ioError;
        }

        public override MetaIoError read(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            ioError = reader.BeginArray();
            if (ioError != MetaIoError.None) return (ioError != MetaIoError.EOF ? ioError : MetaIoError.UnexpectedEOF);
            ioError = readFields(reader);
            if (ioError != MetaIoError.None) return ioError;
            ioError = reader.EndArray();
            if (ioError != MetaIoError.None) return ioError;
            return ioError;
        }
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            reset();
            // Inherited fields are read first, matching writeFields. A failure there returns
            // before stock and amount are touched, so they stay 0 from the reset.
            if((ioError = base.readFields(reader)) != MetaIoError.None) return ioError;
            if ((ioError = reader.ReadU32(ref stock)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStockPrice.stock', " + ioError); return ioError; }
            if ((ioError = reader.ReadU32(ref amount)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStockPrice.amount', " + ioError); return ioError; }
            return ioError;
        }

        /// <summary>
        /// The announced count of 4 covers the entries ConfBase.writeFields emits together with
        /// stock and amount.
        /// </summary>
        public override int getFieldsCount() { return 4; }
    }
    //---------------------------------------
    //
    //       ConfSpecialMessage
    //
    //---------------------------------------
    public class ConfSpecialMessage : ConfBase, IMetaStruct {
        /// <summary>
        /// _title holds a single raw string that the title property prefers whenever it is
        /// non-empty.
        /// </summary>
        public string _title = string.Empty;
        public List<ConfReward> rewards = new List<ConfReward>();
        public string _text = string.Empty;
        /// <summary>
        /// __title and __text are string lists that title and text fall back on when _title or
        /// _text is empty.
        /// </summary>
        public List<string> __title = new List<string>();
        public List<string> __text = new List<string>();
        //---------------------------------------
        //  [IMeta] class
        //---------------------------------------
        public static new uint STATIC_CLASS_ID = 116083838u;
        public string title {
            // A non-empty _title is passed to MetaHelper.L_T. An empty one makes the getter return
            // MetaHelper.L_FromList over __title, so with _title "" and two strings in __title,
            // the list decides the result.
            get { return _title.Length > 0 ? MetaHelper.L_T(_title) : MetaHelper.L_FromList(__title); }
            // The setter writes only _title and leaves __title untouched. Assigning an empty
            // string brings back the list fallback.
            set { _title = value; }
        }
        public string text {
            // text uses the same rule: non-empty _text goes through L_T, otherwise the result
            // comes from L_FromList over __text.
            get { return _text.Length > 0 ? MetaHelper.L_T(_text) : MetaHelper.L_FromList(__text); }
            set { _text = value; }
        }
        public new uint CLASS_ID() {
            return 116083838;
        }


        public new string CLASS_NAME() {
            return "ConfSpecialMessage";
        }

        //---------------------------------------
        //  [IMeta] methods
        //---------------------------------------
        public new void reset() {
            base.reset();
            _title = string.Empty;
            // Each list gets a null guard and is recreated if needed, so copyFrom and readFields
            // can append to it afterwards.
            if (rewards == null) rewards = new List<ConfReward>();
            rewards.Clear();
            _text = string.Empty;
            if (__title == null) __title = new List<string>();
            __title.Clear();
            if (__text == null) __text = new List<string>();
            __text.Clear();
        }
        public override void copy(IMetaStruct other) {
            copyFrom((ConfSpecialMessage)other);
        }
        public void copyFrom(ConfSpecialMessage other) {
            reset();
            base.copyFrom(other);
            // Strings are immutable in .NET, so assigning the reference is enough. rewards, in
            // contrast, are copied into new ConfReward objects below.
            _title = other._title;
            for (int i = 0; other.rewards != null && i < other.rewards.Count; ++i) {
                      ConfReward r = new ConfReward(); r.copyFrom(other.rewards[i]); rewards.Add(r);
            }
            _text = other._text;
            // The title and text lists are rebuilt element by element, so this record owns its own
            // List instances.
            for (int i = 0; other.__title != null && i < other.__title.Count; ++i) {
                      __title.Add(other.__title[i]);
            }
            for (int i = 0; other.__text != null && i < other.__text.Count; ++i) {
                      __text.Add(other.__text[i]);
            }
        }
        public override IMetaStruct clone() {
            ConfSpecialMessage rec = new ConfSpecialMessage();
            rec.copy(this);
            return rec;
        }

        public override MetaIoError write(IDataWriter writer) {
            MetaIoError ioError;
            ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.None) return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.None) return ioError;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError ioError = MetaIoError.None;
            if((ioError = base.writeFields(writer)) != MetaIoError.None) return ioError;
    // The wire order is _title, _text, rewards, __title, __text, which differs from the
    // declaration order. readFields follows exactly this order, and any change must be made in
    // both methods.
    if((ioError = writer.WriteString(_title)) != MetaIoError.None) return ioError;
    if((ioError = writer.WriteString(_text)) != MetaIoError.None) return ioError;
            if((ioError = writer.BeginArray((rewards != null ? rewards.Count : 0))) != MetaIoError.None) return ioError;
            for (int i = 0; rewards != null && i < rewards.Count; i++) {
                                if((ioError = rewards[i].write(writer)) != MetaIoError.None) return ioError;
            }
            if((ioError = writer.EndArray()) != MetaIoError.None) return ioError;
            // Each string list is written as a counted array of strings. A null list is written
            // with size 0.
            if((ioError = writer.BeginArray((__title != null ? __title.Count : 0))) != MetaIoError.None) return ioError;
            for (int i = 0; __title != null && i < __title.Count; i++) {
                                if((ioError = writer.WriteString(__title[i])) != MetaIoError.None) return ioError;
            }
            if((ioError = writer.EndArray()) != MetaIoError.None) return ioError;
            if((ioError = writer.BeginArray((__text != null ? __text.Count : 0))) != MetaIoError.None) return ioError;
            for (int i = 0; __text != null && i < __text.Count; i++) {
                                if((ioError = writer.WriteString(__text[i])) != MetaIoError.None) return ioError;
            }
            if((ioError = writer.EndArray()) != MetaIoError.None) return ioError;
            return ioError;
        }

        public override MetaIoError read(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            ioError = reader.BeginArray();
            if (ioError != MetaIoError.None) return (ioError != MetaIoError.EOF ? ioError : MetaIoError.UnexpectedEOF);
            ioError = readFields(reader);
            if (ioError != MetaIoError.None) return ioError;
            ioError = reader.EndArray();
            if (ioError != MetaIoError.None) return ioError;
            return ioError;
        }
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError ioError = MetaIoError.None;
            reset();
            if((ioError = base.readFields(reader)) != MetaIoError.None) return ioError;
            // The read order mirrors writeFields: both plain strings first, then the three arrays.
            if ((ioError = reader.ReadString(ref _title)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage._title', " + ioError); return ioError; }
            if ((ioError = reader.ReadString(ref _text)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage._text', " + ioError); return ioError; }
            if ((ioError = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.rewards.BeginArray', " + ioError); return ioError; }
            // The announced size sets how many rewards follow. A size of 0 or less leaves rewards
            // empty.
            int rewards_size = 0; ioError = reader.GetArraySize(ref rewards_size); if(ioError != MetaIoError.None) return ioError;
            if (rewards.Capacity < rewards_size) rewards.Capacity = rewards_size;
            for (int i = rewards_size; i > 0; --i) {
                                ConfReward r = new ConfReward(); if ((ioError = r.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.rewards.[]', " + ioError); return ioError; } rewards.Add(r);
            }
            if ((ioError = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.rewards.EndArray', " + ioError); return ioError; }
            if ((ioError = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.__title.BeginArray', " + ioError); return ioError; }
            int __title_size = 0; ioError = reader.GetArraySize(ref __title_size); if(ioError != MetaIoError.None) return ioError;
            // Capacity is raised only when it is too small. The loop below then appends exactly
            // the announced number of strings.
            if (__title.Capacity < __title_size) __title.Capacity = __title_size;
            for (int i = __title_size; i > 0; --i) {
                                // Each element is read into a fresh local that starts as an empty
                                // string and is appended only if the read succeeds.
                                string r = string.Empty; if ((ioError = reader.ReadString(ref r)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.__title.[]', " + ioError); return ioError; } __title.Add(r);
            }
            if ((ioError = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.__title.EndArray', " + ioError); return ioError; }
            if ((ioError = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.__text.BeginArray', " + ioError); return ioError; }
            int __text_size = 0; ioError = reader.GetArraySize(ref __text_size); if(ioError != MetaIoError.None) return ioError;
            if (__text.Capacity < __text_size) __text.Capacity = __text_size;
            // __text is read the same way as __title, and a failure leaves the strings read so far
            // in the list.
            for (int i = __text_size; i > 0; --i) {
                                string r = string.Empty; if ((ioError = reader.ReadString(ref r)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.__text.[]', " + ioError); return ioError; } __text.Add(r);
            }
            if ((ioError = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfSpecialMessage.__text.EndArray', " + ioError); return ioError; }
            return ioError;
        }

        /// <summary>
        /// The count of 7 covers the entries ConfBase.writeFields emits plus _title, _text,
        /// rewards, __title and __text.
        /// </summary>
        public override int getFieldsCount() { return 7; }
    }
}
