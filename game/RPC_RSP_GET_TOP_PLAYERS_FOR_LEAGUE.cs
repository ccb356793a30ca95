/*
 * Holds a response made of five lists (companions, items, two lists of unsigned numbers and
 * boosters) and converts it to and from a reader/writer stream as an outer array of five entries,
 * each itself an array. writeFields emits each list as BeginArray(count), its elements, then
 * EndArray, and readFields consumes them in the same order, rebuilding each list after reset has
 * emptied it. DataCompanion, DataItem and DataBooster elements serialize through their own write
 * and read and are deep-copied through their own copyFrom. The boosters list is optional on read;
 * the other four are required.
 */
using System;
using System.Collections.Generic;
namespace game
{
    public class RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE : IMetaStruct
    {
        /// <summary>
        /// Must equal the value CLASS_ID returns; change both literals together.
        /// </summary>
        public static uint STATIC_CLASS_ID = (uint)231126216L;
        public uint CLASS_ID()
        {
            return (uint)231126216L;
        }
        public string CLASS_NAME()
        {
            return "RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE";
        }
        /// <summary>
        /// The lists are non-null after construction and after reset, and their lengths are not
        /// checked against each other anywhere here.
        /// </summary>
        public List<DataCompanion> players = new List<DataCompanion>();
        public List<DataItem> equip = new List<DataItem>();
        public List<System.UInt32>     pvp_ratings = new List<System.UInt32>();
        public List<System.UInt32>     positions = new List<System.UInt32>();
        public List<DataBooster> boosters = new List<DataBooster>();
        public void reset()
        {
            // Null lists are replaced before clearing, so readFields' Capacity and Add calls can
            // rely on five non-null, empty lists after reset.
            if (this.players == null) { this.players = new List<DataCompanion>(); }
            this.players.Clear();
            if (this.equip == null) { this.equip = new List<DataItem>(); }
            this.equip.Clear();
            if (this.pvp_ratings == null) { this.pvp_ratings = new List<System.UInt32>(); }
            this.pvp_ratings.Clear();
            if (this.positions == null) { this.positions = new List<System.UInt32>(); }
            this.positions.Clear();
            if (this.boosters == null) { this.boosters = new List<DataBooster>(); }
            this.boosters.Clear();
            {
            }
        }
        public virtual void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is a different IMetaStruct type.
            copyFrom((RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE)(other));
        }
        public void copyFrom(RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE other)
        {
            {
                // After reset, each loop appends to an empty list, and a null list on the source
                // is treated like an empty one.
                reset();
                // copy this.players
                for (var i = 0; other.players != null && i < other.players.Count; i++)
                {
                    // Each element is a new instance filled by copyFrom, so the copy shares no
                    // element objects with the source; equip and boosters work the same way, while
                    // the UInt32 lists copy values.
                    var elm = new DataCompanion();
                    elm.copyFrom(other.players[i]);
                    this.players.Add( elm );
                }
                // copy this.equip
                for (var i = 0; other.equip != null && i < other.equip.Count; i++)
                {
                    var elm = new DataItem();
                    elm.copyFrom(other.equip[i]);
                    this.equip.Add( elm );
                }
                // copy this.pvp_ratings
                for (var i = 0; other.pvp_ratings != null && i < other.pvp_ratings.Count; i++)
                {
                    this.pvp_ratings.Add( other.pvp_ratings[i] );
                }
                // copy this.positions
                for (var i = 0; other.positions != null && i < other.positions.Count; i++)
                {
                    this.positions.Add( other.positions[i] );
                }
                // copy this.boosters
                for (var i = 0; other.boosters != null && i < other.boosters.Count; i++)
                {
                    var elm = new DataBooster();
                    elm.copyFrom(other.boosters[i]);
                    this.boosters.Add( elm );
                }
            }
        }
        public virtual IMetaStruct clone()
        {
            var instance = new RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE();
            instance.copy(this);
            return instance;
        }
        public virtual MetaIoError write(IDataWriter writer)
        {
            // The outer header announces 5 entries, one per list; each nested list array carries
            // its own count.
            var errWrite = writer.BeginArray(this.getFieldsCount());
            if (errWrite != MetaIoError.OK) { return errWrite; }
            { errWrite = writeFields(writer);if (errWrite != MetaIoError.OK) { return errWrite; } }
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var errWrite = MetaIoError.OK;
            // write 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.players'
            if ((errWrite = writer.BeginArray(this.players != null?this.players.Count:0)) != MetaIoError.OK) { return errWrite; }
            for (var i = 0; this.players != null && i < this.players.Count; i++)
            {
                // Each element writes itself, and the first failing element stops the whole write
                // and returns its error.
                if ((errWrite = this.players[i].write(writer)) != MetaIoError.OK) { return errWrite; }
            }
            if ((errWrite = writer.EndArray()) != MetaIoError.OK) { return errWrite; }
            // write 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.equip'
            if ((errWrite = writer.BeginArray(this.equip != null?this.equip.Count:0)) != MetaIoError.OK) { return errWrite; }
            for (var i = 0; this.equip != null && i < this.equip.Count; i++)
            {
                if ((errWrite = this.equip[i].write(writer)) != MetaIoError.OK) { return errWrite; }
            }
            if ((errWrite = writer.EndArray()) != MetaIoError.OK) { return errWrite; }
            // write 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.pvp_ratings'
            if ((errWrite = writer.BeginArray(this.pvp_ratings != null?this.pvp_ratings.Count:0)) != MetaIoError.OK) { return errWrite; }
            for (var i = 0; this.pvp_ratings != null && i < this.pvp_ratings.Count; i++)
            {
                // Ratings go straight into the list's array as U32 values, with no per-element
                // wrapper.
                if ((errWrite = writer.WriteU32(this.pvp_ratings[i])) != MetaIoError.OK) { return errWrite; }
            }
            if ((errWrite = writer.EndArray()) != MetaIoError.OK) { return errWrite; }
            // write 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.positions'
            if ((errWrite = writer.BeginArray(this.positions != null?this.positions.Count:0)) != MetaIoError.OK) { return errWrite; }
            for (var i = 0; this.positions != null && i < this.positions.Count; i++)
            {
                if ((errWrite = writer.WriteU32(this.positions[i])) != MetaIoError.OK) { return errWrite; }
            }
            if ((errWrite = writer.EndArray()) != MetaIoError.OK) { return errWrite; }
            // write 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.boosters'
            if ((errWrite = writer.BeginArray(this.boosters != null?this.boosters.Count:0)) != MetaIoError.OK) { return errWrite; }
            for (var i = 0; this.boosters != null && i < this.boosters.Count; i++)
            {
                if ((errWrite = this.boosters[i].write(writer)) != MetaIoError.OK) { return errWrite; }
            }
            if ((errWrite = writer.EndArray()) != MetaIoError.OK) { return errWrite; }
            return errWrite;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            // A missing outer array (NOT_FOUND) becomes NOT_MATCH for the caller; later errors
            // pass through unchanged.
            var errRead = MetaIoError.OK;
            { errRead = reader.BeginArray(); if (errRead != MetaIoError.OK) { return (errRead == MetaIoError.NOT_FOUND) ? MetaIoError.NOT_MATCH : errRead; } }
            { errRead = readFields(reader); if (errRead != MetaIoError.OK) { return errRead; } }
            { errRead = reader.EndArray(); if (errRead != MetaIoError.OK) { return errRead; } }
            return errRead;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            var errRead = MetaIoError.OK;
            // reset empties all five lists, so reading into a reused instance replaces its old
            // contents rather than appending; on failure, the lists after the failing one stay
            // empty.
            reset();
            { if ((errRead = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.players.BeginArray', " + errRead); return errRead; } }
            var playersArraySize = 0;
            // The element count comes from the reader after BeginArray; a failure here returns
            // without logging, unlike the other steps.
            if ((errRead = reader.GetArraySize(ref playersArraySize)) != MetaIoError.OK) { return errRead; }
            // Capacity is only raised, never lowered, so one allocation covers the whole array:
            // size 3 with capacity 0 sets capacity 3 before the three Adds.
            if (this.players.Capacity < playersArraySize) { this.players.Capacity = playersArraySize; }
            // The size doubles as the loop counter: a size of 3 runs iterations at 3, 2 and 1 and
            // stops at 0. A size of 0 reads no elements but still needs the matching EndArray.
            for (; playersArraySize > 0; --playersArraySize) // array 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.players'
            {
                var player = new DataCompanion();
                // DETECTED TYPE: DataCompanion
                if ((errRead = player.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.players.[]', " + errRead); return errRead; }
                this.players.Add(player);
            }
            { if ((errRead = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.players.EndArray', " + errRead); return errRead; } }
            { if ((errRead = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.equip.BeginArray', " + errRead); return errRead; } }
            // equip follows the same pattern as players: BeginArray, size, presize, read each
            // element, then EndArray.
            var equipArraySize = 0;
            if ((errRead = reader.GetArraySize(ref equipArraySize)) != MetaIoError.OK) { return errRead; }
            if (this.equip.Capacity < equipArraySize) { this.equip.Capacity = equipArraySize; }
            for (; equipArraySize > 0; --equipArraySize) // array 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.equip'
            {
                var fav_items = new DataItem();
                // DETECTED TYPE: DataItem
                if ((errRead = fav_items.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.equip.[]', " + errRead); return errRead; }
                this.equip.Add(fav_items);
            }
            { if ((errRead = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.equip.EndArray', " + errRead); return errRead; } }
            { if ((errRead = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.pvp_ratings.BeginArray', " + errRead); return errRead; } }
            var pvp_ratingsArraySize = 0;
            if ((errRead = reader.GetArraySize(ref pvp_ratingsArraySize)) != MetaIoError.OK) { return errRead; }
            if (this.pvp_ratings.Capacity < pvp_ratingsArraySize) { this.pvp_ratings.Capacity = pvp_ratingsArraySize; }
            for (; pvp_ratingsArraySize > 0; --pvp_ratingsArraySize) // array 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.pvp_ratings'
            {
                System.UInt32 elem = 0;
                // Each rating is read into a fresh zeroed local and appended only after a
                // successful read; positions below repeat this pattern.
                if ((errRead = reader.ReadU32(ref elem)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.pvp_ratings.[]', " + errRead); return errRead; }
                this.pvp_ratings.Add(elem);
            }
            { if ((errRead = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.pvp_ratings.EndArray', " + errRead); return errRead; } }
            { if ((errRead = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.positions.BeginArray', " + errRead); return errRead; } }
            var positionsArraySize = 0;
            if ((errRead = reader.GetArraySize(ref positionsArraySize)) != MetaIoError.OK) { return errRead; }
            if (this.positions.Capacity < positionsArraySize) { this.positions.Capacity = positionsArraySize; }
            for (; positionsArraySize > 0; --positionsArraySize) // array 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.positions'
            {
                System.UInt32 elem = 0;
                if ((errRead = reader.ReadU32(ref elem)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.positions.[]', " + errRead); return errRead; }
                this.positions.Add(elem);
            }
            { if ((errRead = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.positions.EndArray', " + errRead); return errRead; } }
            { if ((errRead = reader.BeginArray()) != MetaIoError.OK) { { if (errRead == MetaIoError.NOT_FOUND) { MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.boosters.BeginArray'"); return MetaIoError.OK; } MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.boosters.BeginArray', " + errRead); return errRead; } } }
            // The BeginArray just above treats boosters as optional. On NOT_FOUND it logs a
            // warning and readFields returns OK with boosters empty, skipping this list's size,
            // elements and EndArray; read then closes the outer array.
            var boostersArraySize = 0;
            if ((errRead = reader.GetArraySize(ref boostersArraySize)) != MetaIoError.OK) { return errRead; }
            if (this.boosters.Capacity < boostersArraySize) { this.boosters.Capacity = boostersArraySize; }
            for (; boostersArraySize > 0; --boostersArraySize) // array 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.boosters'
            {
                var item = new DataBooster();
                // DETECTED TYPE: DataBooster
                if ((errRead = item.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.boosters.[]', " + errRead); return errRead; }
                this.boosters.Add(item);
            }
            { if ((errRead = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE.boosters.EndArray', " + errRead); return errRead; } }
            // OK is returned here only when all five arrays, boosters included, were read in full.
            return errRead;
        }
        public virtual Int32 getFieldsCount()
        {
            // Must match the five lists written by writeFields and read by readFields.
            return 5;
        }
    } // end of class: RPC_RSP_GET_TOP_PLAYERS_FOR_LEAGUE

} // end of namespace: game
