/*
 * Holds one level number and an ordered list of section entries, and moves them between memory and
 * an IDataWriter/IDataReader stream as a single array. write opens an array sized by
 * getFieldsCount, then writeFields emits level followed by a nested array of the sections, each
 * written by its own write; read and readFields consume the same layout in the same order.
 * copyFrom and readFields both call reset before filling, so items is non-null afterward and
 * earlier content is discarded. clone builds a fresh instance and routes through copy, giving new
 * section objects rather than shared ones.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace game
{
    public class ConfDungeonLockboxLoot : IMetaStruct
    {
        public uint level;
        public List<ConfDungeonLockboxLootSection> items = new List<ConfDungeonLockboxLootSection>();

        /// <summary>
        /// CLASS_ID returns its own literal rather than this field, so the two agree only while
        /// this public static field keeps its initial value.
        /// </summary>
        public static uint STATIC_CLASS_ID = 174989441;
        public uint CLASS_ID() { return 174989441; }
        public string CLASS_NAME() { return "ConfDungeonLockboxLoot"; }

        public void reset()
        {
            level = 0;
            // Only the allocation is guarded by the if; Clear runs every time, so a list reached
            // through another reference is emptied as well.
            if (items == null) items = new List<ConfDungeonLockboxLootSection>(); items.Clear();
        }

        public virtual void copy(IMetaStruct other)
        {
            // A null other passes the cast and then throws in copyFrom when other.level is read;
            // any other IMetaStruct type throws InvalidCastException here.
            copyFrom((ConfDungeonLockboxLoot)other);
        }

        public void copyFrom(ConfDungeonLockboxLoot other)
        {
            reset();
            level = other.level;
            // A null source list is treated as empty, so copying from it leaves items empty rather
            // than null.
            for (int i = 0; other.items != null && i < other.items.Count; ++i)
            {
                ConfDungeonLockboxLootSection elem = new ConfDungeonLockboxLootSection();
                elem.copyFrom(other.items[i]);
                items.Add(elem);
            }
        }

        public virtual IMetaStruct clone()
        {
            ConfDungeonLockboxLoot other = new ConfDungeonLockboxLoot();
            other.copy(this);
            return other;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.NoError) return error;
            error = writeFields(writer);
            if (error != MetaIoError.NoError) return error;
            return writer.EndArray();
        }
        
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.NoError;
            if ((error = writer.WriteU32(this.level)) != MetaIoError.NoError) return error;
                        // A null items list is written as a zero-length array, so the stream still
                        // holds a well-formed array and reading it back gives an empty list.
                        if ((error = writer.BeginArray(this.items != null ? this.items.Count : 0)) != MetaIoError.NoError) return error;
            for (int i = 0; this.items != null && i < this.items.Count; ++i)
            {
                    if ((error = this.items[i].write(writer)) != MetaIoError.NoError) return error;
            }
            if ((error = writer.EndArray()) != MetaIoError.NoError) return error;
            
            return error;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray();
            // A failure to open the struct's array that comes back as UnexpectedValue is reported
            // as UnexpectedStructBegin; other reader errors pass through unchanged.
            if (error != MetaIoError.NoError) return error == MetaIoError.UnexpectedValue ? MetaIoError.UnexpectedStructBegin : error;
            error = readFields(reader);
            if (error != MetaIoError.NoError) return error;
            error = reader.EndArray();
            if (error != MetaIoError.NoError) return error;
            return error;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            reset();
            
            if ((error = reader.ReadU32(ref this.level)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfDungeonLockboxLoot.level', " + error));
                return error;
            }
            
            if ((error = reader.BeginArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfDungeonLockboxLoot.items.BeginArray', " + error));
                return error;
            }
            int items_count = 0;
            // A failed size read returns its error without logging, unlike the other failures in
            // this method.
            if ((error = reader.GetArraySize(ref items_count)) != MetaIoError.NoError) return error;
            // Growing capacity once avoids repeated reallocation during Add; a count of 40 sets
            // capacity 40 before the first element. A zero or negative count leaves capacity alone
            // and the loop below does not run.
            if (this.items.Capacity < items_count) this.items.Capacity = items_count;
            for (; items_count > 0; items_count--)
            {
                ConfDungeonLockboxLootSection elem = new ConfDungeonLockboxLootSection();
                if ((error = elem.read(reader)) != MetaIoError.NoError)
                {
                    // On failure the elements already read stay in items, since nothing after the
                    // reset at the top is rolled back.
                    MetaHelper.LogError(("Failed read 'ConfDungeonLockboxLoot.items.[]', " + error));
                    return error;
                }
                this.items.Add(elem);
            }
            if ((error = reader.EndArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfDungeonLockboxLoot.items.EndArray', " + error));
                return error;
            }
                        
            return error;
        }

        /// <summary>
        /// Passed to BeginArray in write as the struct's element count, matching the two values
        /// writeFields emits: level and the items array.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
