/*
 * Holds a world state made of a player record, a collections group, two level structs and nine
 * lists, and moves it along three paths: resetting and deep copying (reset, copyFrom, clone),
 * serializing to an IDataWriter and back from an IDataReader as one array of 13 positional
 * entries, and change detection against an older snapshot. reset runs at the start of both
 * copyFrom and readFields, so every copy or read begins from emptied lists. writeFields and
 * readFields must visit the fields in the same order, because the stream carries no field names.
 * getDiff walks each struct and list and uses per-type DiffOne, DiffCollection, SortByPrimaryId
 * and IsEqual overloads to pair current and old entries by primary id and fill a DataWorldDiff
 * with changed entries and removed ids.
 */
using System;
using game;
namespace game {
/// <summary>
/// Implements IMetaStruct, so other code can copy, clone, write and read it through the interface.
/// The concrete copyFrom and getDiff methods take a DataWorld directly. The field declaration order
/// below matches the stream order used by writeFields and readFields, except that mana_limit_level
/// sits between hired_ids and friend_ids in both.
/// </summary>
public class DataWorld : IMetaStruct {
    /// <summary>
    /// Has no initializer here. reset, copyFrom, writeFields, readFields and getDiff all call into
    /// player directly, so it must hold a usable value before any of them run.
    /// </summary>
    public DataPlayer player;
    /// <summary>
    /// reset recreates this nested group if it is null, and it is the only nested struct treated
    /// that way. getDiff does not compare collections as a whole. Instead it diffs its nine
    /// sub-lists, migrations through companions, one by one.
    /// </summary>
    public DataCollections collections = new DataCollections();
    /// <summary>
    /// Written and read third, right after collections. On read it is required: any error while
    /// reading it is logged and returned, with no tolerance for a stream that ends here.
    /// </summary>
    public DataPotionCraftLevel potion_craft_level;
    /// <summary>
    /// Each list field starts as an empty list, and reset recreates any list that has been set to
    /// null. copyFrom and readFields can therefore call Add on every list without their own null
    /// checks.
    /// </summary>
    public System.Collections.Generic.List<DataLimit> limits = new System.Collections.Generic.List<DataLimit>();
    public System.Collections.Generic.List<DataUserSetting> settings = new System.Collections.Generic.List<DataUserSetting>();
    /// <summary>
    /// Copied, written and read in the same way as the other lists, with DataSomePlayer elements
    /// built through new and filled through copyFrom or read.
    /// </summary>
    public System.Collections.Generic.List<DataSomePlayer> hired_friend = new System.Collections.Generic.List<DataSomePlayer>();
    public System.Collections.Generic.List<DataVar> env_vars = new System.Collections.Generic.List<DataVar>();
    public System.Collections.Generic.List<DataHiredId> hired_ids = new System.Collections.Generic.List<DataHiredId>();
    /// <summary>
    /// The nested struct between hired_ids and friend_ids in the stream. It is the only nested
    /// struct that readFields lets be missing, and when it is missing, the four lists after it stay
    /// empty.
    /// </summary>
    public DataManaLimit mana_limit_level;
    public System.Collections.Generic.List<DataFriendId> friend_ids = new System.Collections.Generic.List<DataFriendId>();
    public System.Collections.Generic.List<DataClientBilling> client_billing = new System.Collections.Generic.List<DataClientBilling>();
    public System.Collections.Generic.List<DataDroppedGem> dropped_gems = new System.Collections.Generic.List<DataDroppedGem>();
    public System.Collections.Generic.List<DataPromo> promos = new System.Collections.Generic.List<DataPromo>();

    /// <summary>
    /// Static counterpart of the value CLASS_ID returns. getDiff uses the same kind of static id on
    /// each element type to pick the removed-id list inside the diff. CLASS_ID returns its own
    /// literal instead of reading this mutable field, so the two must be kept equal by hand.
    /// </summary>
    public static uint STATIC_CLASS_ID = 254609181;

    /// <summary>
    /// Instance form of the type id, required by IMetaStruct so callers holding only the interface
    /// can tell which concrete struct they have.
    /// </summary>
    public uint CLASS_ID() {
        return 254609181;
    }

    /// <summary>
    /// Returns the type name as a fixed string for callers that work through IMetaStruct.
    /// </summary>
    public string CLASS_NAME() {
        return "DataWorld";
    }

    /// <summary>
    /// Returns the instance to an empty state in place. Nested structs are reset through their own
    /// reset. Each list is cleared instead of replaced, so any other code holding a reference to
    /// one of these lists sees it emptied as well. A null list, or a null collections, is created
    /// fresh instead, which is why copyFrom and readFields can append right after calling reset.
    /// </summary>
    public void reset() {
        // Reset directly with no null test, so player must already be set when reset runs. The
        // same holds for potion_craft_level and mana_limit_level below.
        player.reset();
        // Recreating a null collections before resetting it means copyFrom can call
        // collections.copyFrom right afterwards without a null check.
        if (collections == null) {
            collections = new DataCollections();
        }
        collections.reset();
        potion_craft_level.reset();
        // For each list the pattern is the same: create it if it is null, otherwise Clear it.
        // Clear keeps the list's existing capacity, so a later readFields that announces no more
        // elements than before does not need to grow it again.
        if (limits == null) {
            limits = new System.Collections.Generic.List<DataLimit>();
        } else {
            limits.Clear();
        }
        if (settings == null) {
            settings = new System.Collections.Generic.List<DataUserSetting>();
        } else {
            settings.Clear();
        }
        if (hired_friend == null) {
            hired_friend = new System.Collections.Generic.List<DataSomePlayer>();
        } else {
            hired_friend.Clear();
        }
        if (env_vars == null) {
            env_vars = new System.Collections.Generic.List<DataVar>();
        } else {
            env_vars.Clear();
        }
        if (hired_ids == null) {
            hired_ids = new System.Collections.Generic.List<DataHiredId>();
        } else {
            hired_ids.Clear();
        }
        // Reset in place in declaration order. The order of these reset steps does not matter,
        // because none of them reads another field.
        mana_limit_level.reset();
        if (friend_ids == null) {
            friend_ids = new System.Collections.Generic.List<DataFriendId>();
        } else {
            friend_ids.Clear();
        }
        if (client_billing == null) {
            client_billing = new System.Collections.Generic.List<DataClientBilling>();
        } else {
            client_billing.Clear();
        }
        if (dropped_gems == null) {
            dropped_gems = new System.Collections.Generic.List<DataDroppedGem>();
        } else {
            dropped_gems.Clear();
        }
        if (promos == null) {
            promos = new System.Collections.Generic.List<DataPromo>();
        } else {
            promos.Clear();
        }
    }

    /// <summary>
    /// Interface entry point for copying. The cast means any IMetaStruct that is not a DataWorld
    /// throws InvalidCastException. A null argument passes the cast and reaches copyFrom, where
    /// reset still empties this instance before other.player throws NullReferenceException.
    /// </summary>
    public virtual void copy(IMetaStruct other) {
        this.copyFrom((DataWorld)other);
    }

    /// <summary>
    /// Turns this instance into a deep copy of other. After reset empties everything, nested
    /// structs copy through their own copyFrom, and every list element is rebuilt as a new instance
    /// filled by copyFrom, so this instance's lists hold their own elements rather than other's.
    /// Because reset runs first, copying an instance onto itself leaves all its lists empty: the
    /// loops then read the very lists reset just cleared.
    /// </summary>
    public void copyFrom(DataWorld other) {
        // Must run before the loops below. Without it the copied elements would be appended after
        // whatever this instance already held, so a world with 2 limits copied from one with 3
        // would end with 5.
        reset();
        // Nested structs copy over their own state; nothing is allocated for them here, which
        // relies on player, collections and potion_craft_level being set.
        this.player.copyFrom(other.player);
        this.collections.copyFrom(other.collections);
        this.potion_craft_level.copyFrom(other.potion_craft_level);
        // The null test is part of the loop condition, so a null list in other copies nothing and
        // leaves this list empty rather than null. Example: other.limits with 3 entries gives
        // this.limits 3 newly built DataLimit values, in the same order.
        for (int i = 0; other.limits != null && i < other.limits.Count; i++) {
            // A new element per entry, filled through copyFrom, instead of adding other's element
            // itself.
            DataLimit tmp = new DataLimit();
            tmp.copyFrom(other.limits[i]);
            this.limits.Add(tmp);
        }
        for (int i = 0; other.settings != null && i < other.settings.Count; i++) {
            DataUserSetting tmp = new DataUserSetting();
            tmp.copyFrom(other.settings[i]);
            this.settings.Add(tmp);
        }
        for (int i = 0; other.hired_friend != null && i < other.hired_friend.Count; i++) {
            DataSomePlayer tmp = new DataSomePlayer();
            tmp.copyFrom(other.hired_friend[i]);
            this.hired_friend.Add(tmp);
        }
        for (int i = 0; other.env_vars != null && i < other.env_vars.Count; i++) {
            DataVar tmp = new DataVar();
            tmp.copyFrom(other.env_vars[i]);
            this.env_vars.Add(tmp);
        }
        for (int i = 0; other.hired_ids != null && i < other.hired_ids.Count; i++) {
            DataHiredId tmp = new DataHiredId();
            tmp.copyFrom(other.hired_ids[i]);
            this.hired_ids.Add(tmp);
        }
        this.mana_limit_level.copyFrom(other.mana_limit_level);
        for (int i = 0; other.friend_ids != null && i < other.friend_ids.Count; i++) {
            DataFriendId tmp = new DataFriendId();
            tmp.copyFrom(other.friend_ids[i]);
            this.friend_ids.Add(tmp);
        }
        for (int i = 0; other.client_billing != null && i < other.client_billing.Count; i++) {
            DataClientBilling tmp = new DataClientBilling();
            tmp.copyFrom(other.client_billing[i]);
            this.client_billing.Add(tmp);
        }
        for (int i = 0; other.dropped_gems != null && i < other.dropped_gems.Count; i++) {
            DataDroppedGem tmp = new DataDroppedGem();
            tmp.copyFrom(other.dropped_gems[i]);
            this.dropped_gems.Add(tmp);
        }
        for (int i = 0; other.promos != null && i < other.promos.Count; i++) {
            DataPromo tmp = new DataPromo();
            tmp.copyFrom(other.promos[i]);
            this.promos.Add(tmp);
        }
    }

    /// <summary>
    /// Builds a new DataWorld and fills it through copy, so the result is always a plain DataWorld
    /// deep copy, even when this is a subclass instance. It is returned as IMetaStruct and needs a
    /// cast back to use DataWorld members.
    /// </summary>
    public virtual IMetaStruct clone() {
        var copy = new DataWorld();
        copy.copy(this);
        return copy;
    }

    /// <summary>
    /// Writes the whole world as one array. The array's declared length comes from getFieldsCount,
    /// then writeFields emits the 13 entries, then the array is closed. The first failing writer
    /// call ends the method and its error is returned unchanged, so a failure can leave an unclosed
    /// array in the writer.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        var err = MetaIoError.None;
        // The length written here has to agree with the number of entries writeFields actually
        // emits; a reader that checks lengths would otherwise see a mismatched array.
        err = writer.BeginArray(this.getFieldsCount());
        if (err != MetaIoError.None) {
            return err;
        }
        // Errors from the fields are passed straight up. EndArray is reached only when every field
        // has been written.
        err = this.writeFields(writer);
        if (err != MetaIoError.None) {
            return err;
        }
        return writer.EndArray();
    }

    /// <summary>
    /// Emits the entries in a fixed order: player, collections, potion_craft_level, limits,
    /// settings, hired_friend, env_vars, hired_ids, mana_limit_level, friend_ids, client_billing,
    /// dropped_gems, promos. readFields expects exactly this order and getFieldsCount counts
    /// exactly these entries. Adding, removing or moving a field therefore means changing all three
    /// together. Nested structs write themselves, and each list becomes its own inner array.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        var err = MetaIoError.None;
        // The assignment inside the condition keeps the failing code in err, so the exact writer
        // error reaches the caller.
        if ((err = this.player.write(writer)) != MetaIoError.None) {
            return err;
        }
        if ((err = this.collections.write(writer)) != MetaIoError.None) {
            return err;
        }
        if ((err = this.potion_craft_level.write(writer)) != MetaIoError.None) {
            return err;
        }
        // A null list is written as an empty inner array of size 0, so a reader always finds an
        // array at this position; the loop below also stops at once on null. Example: limits with
        // 2 entries writes BeginArray(2), two element writes, then EndArray.
        if ((err = writer.BeginArray(this.limits != null ? this.limits.Count : 0)) != MetaIoError.None) {
            return err;
        }
        // Elements are written in list order. Since getDiff sorts these lists in place by primary
        // id, the written order can differ depending on whether getDiff has run.
        for (int i = 0; this.limits != null && i < this.limits.Count; ++i) {
            if ((err = this.limits[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        // Each inner array is closed before the next field starts. Without this the next field
        // would be written inside the list's array.
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.settings != null ? this.settings.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.settings != null && i < this.settings.Count; ++i) {
            if ((err = this.settings[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.hired_friend != null ? this.hired_friend.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.hired_friend != null && i < this.hired_friend.Count; ++i) {
            if ((err = this.hired_friend[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.env_vars != null ? this.env_vars.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.env_vars != null && i < this.env_vars.Count; ++i) {
            if ((err = this.env_vars[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.hired_ids != null ? this.hired_ids.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.hired_ids != null && i < this.hired_ids.Count; ++i) {
            if ((err = this.hired_ids[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        // The one nested struct in the middle of the list fields. Its position between hired_ids
        // and friend_ids must stay the same as in readFields.
        if ((err = this.mana_limit_level.write(writer)) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.friend_ids != null ? this.friend_ids.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.friend_ids != null && i < this.friend_ids.Count; ++i) {
            if ((err = this.friend_ids[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.client_billing != null ? this.client_billing.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.client_billing != null && i < this.client_billing.Count; ++i) {
            if ((err = this.client_billing[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.dropped_gems != null ? this.dropped_gems.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.dropped_gems != null && i < this.dropped_gems.Count; ++i) {
            if ((err = this.dropped_gems[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        if ((err = writer.BeginArray(this.promos != null ? this.promos.Count : 0)) != MetaIoError.None) {
            return err;
        }
        for (int i = 0; this.promos != null && i < this.promos.Count; ++i) {
            if ((err = this.promos[i].write(writer)) != MetaIoError.None) {
                return err;
            }
        }
        if ((err = writer.EndArray()) != MetaIoError.None) {
            return err;
        }
        // Reaching this line means every step returned None, so err is None here.
        return err;
    }

    /// <summary>
    /// Reads one outer array and fills this instance from it through readFields. EndOfStream at the
    /// opening BeginArray is reported as UnexpectedEndOfStream, so a caller sees a DataWorld that
    /// is absent at this point as an error instead of a normal end of input.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        var err = MetaIoError.None;
        err = reader.BeginArray();
        if (err != MetaIoError.None) {
            // Example: a reader that is already at its end returns EndOfStream, and the caller
            // gets UnexpectedEndOfStream. Any other error passes through unchanged.
            return err == MetaIoError.EndOfStream ? MetaIoError.UnexpectedEndOfStream : err;
        }
        // readFields logs its own failures, so this method only forwards the code.
        err = this.readFields(reader);
        if (err != MetaIoError.None) {
            return err;
        }
        // Closing the outer array is also attempted after readFields has stopped early with None
        // on a missing optional field, and its result is what the caller then sees.
        err = reader.EndArray();
        if (err != MetaIoError.None) {
            return err;
        }
        return err;
    }

    /// <summary>
    /// Calls reset first, so list entries are appended to empty lists and any field absent from the
    /// stream keeps its reset value. player, collections and potion_craft_level are required: any
    /// error in them is logged and returned. For each later field the stream may end before it, and
    /// the first such end stops reading with None. Any other error returns at once and leaves the
    /// elements read so far in place.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        var err = MetaIoError.None;
        // Without this reset, reading into a reused instance would append the stream's list
        // entries to the old ones.
        this.reset();
        // Each failure log names the field path so the failing position in the stream can be
        // found. The returned code is unchanged.
        if ((err = this.player.read(reader)) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.player', " + err);
            return err;
        }
        // Still required: an error here, including an end of stream, is logged and returned.
        if ((err = this.collections.read(reader)) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.collections', " + err);
            return err;
        }
        if ((err = this.potion_craft_level.read(reader)) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.potion_craft_level', " + err);
            return err;
        }
        // EndOfStream at a list's BeginArray means the stream has no more fields. The method
        // returns None here instead of trying the remaining fields. Example: a stream that stops
        // right after potion_craft_level reads successfully, and the ten fields from limits
        // through promos stay at their reset values.
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                // Logged as a warning, not an error, because the method reports success in this
                // case.
                MetaHelper.LogWarn("Missing optional field'DataWorld.limits.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.limits.BeginArray', " + err);
            return err;
        }
        // The element count comes from the reader after the array has been opened. An error from
        // GetArraySize is returned without a log line, unlike the other failures in this method.
        int limitsCount = 0;
        if ((err = reader.GetArraySize(out limitsCount)) != MetaIoError.None) {
            return err;
        }
        // Grows the list's capacity once to the announced count before appending, so a count of 50
        // causes one allocation instead of repeated growth. A count of 0 or below leaves the list
        // untouched, and the loop below does not run.
        if (limits.Capacity < limitsCount) {
            limits.Capacity = limitsCount;
        }
        // Counts down: each successful element read appends and decrements, so a count of 3 reads
        // exactly three DataLimit values before EndArray is expected.
        while (limitsCount > 0) {
            var tmp = new DataLimit {};
            // A failed element read returns immediately. Elements already appended stay in limits,
            // and the fields after it keep their reset values.
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.limits.[]', " + err);
                return err;
            }
            // Appended only after a successful read, so a half-read element never enters the list.
            this.limits.Add(tmp);
            limitsCount--;
        }
        // The inner array must close right after its last element. An error here means the stream
        // held more or different data than the announced count.
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.limits.EndArray', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.settings.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.settings.BeginArray', " + err);
            return err;
        }
        int settingsCount = 0;
        if ((err = reader.GetArraySize(out settingsCount)) != MetaIoError.None) {
            return err;
        }
        if (settings.Capacity < settingsCount) {
            settings.Capacity = settingsCount;
        }
        while (settingsCount > 0) {
            var tmp = new DataUserSetting {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.settings.[]', " + err);
                return err;
            }
            this.settings.Add(tmp);
            settingsCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.settings.EndArray', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.hired_friend.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.hired_friend.BeginArray', " + err);
            return err;
        }
        int hired_friendCount = 0;
        if ((err = reader.GetArraySize(out hired_friendCount)) != MetaIoError.None) {
            return err;
        }
        if (hired_friend.Capacity < hired_friendCount) {
            hired_friend.Capacity = hired_friendCount;
        }
        while (hired_friendCount > 0) {
            var tmp = new DataSomePlayer {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.hired_friend.[]', " + err);
                return err;
            }
            this.hired_friend.Add(tmp);
            hired_friendCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.hired_friend.EndArray', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.env_vars.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.env_vars.BeginArray', " + err);
            return err;
        }
        int env_varsCount = 0;
        if ((err = reader.GetArraySize(out env_varsCount)) != MetaIoError.None) {
            return err;
        }
        if (env_vars.Capacity < env_varsCount) {
            env_vars.Capacity = env_varsCount;
        }
        while (env_varsCount > 0) {
            var tmp = new DataVar {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.env_vars.[]', " + err);
                return err;
            }
            this.env_vars.Add(tmp);
            env_varsCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.env_vars.EndArray', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.hired_ids.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.hired_ids.BeginArray', " + err);
            return err;
        }
        int hired_idsCount = 0;
        if ((err = reader.GetArraySize(out hired_idsCount)) != MetaIoError.None) {
            return err;
        }
        if (hired_ids.Capacity < hired_idsCount) {
            hired_ids.Capacity = hired_idsCount;
        }
        while (hired_idsCount > 0) {
            var tmp = new DataHiredId {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.hired_ids.[]', " + err);
                return err;
            }
            this.hired_ids.Add(tmp);
            hired_idsCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.hired_ids.EndArray', " + err);
            return err;
        }
        // The only nested struct whose absence is tolerated. It is checked against
        // UnexpectedEndOfStream, not EndOfStream, because DataWorld.read turns an EndOfStream at
        // its own opening BeginArray into that value; this check works if DataManaLimit.read
        // reports a missing value in the same way. On a match, reading stops with None and
        // friend_ids, client_billing, dropped_gems and promos stay empty.
        if ((err = this.mana_limit_level.read(reader)) != MetaIoError.None) {
            // Any other error from mana_limit_level is logged and returned, as for the required
            // structs.
            if (err == MetaIoError.UnexpectedEndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.mana_limit_level'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.mana_limit_level', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.friend_ids.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.friend_ids.BeginArray', " + err);
            return err;
        }
        int friend_idsCount = 0;
        if ((err = reader.GetArraySize(out friend_idsCount)) != MetaIoError.None) {
            return err;
        }
        if (friend_ids.Capacity < friend_idsCount) {
            friend_ids.Capacity = friend_idsCount;
        }
        while (friend_idsCount > 0) {
            var tmp = new DataFriendId {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.friend_ids.[]', " + err);
                return err;
            }
            this.friend_ids.Add(tmp);
            friend_idsCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.friend_ids.EndArray', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.client_billing.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.client_billing.BeginArray', " + err);
            return err;
        }
        int client_billingCount = 0;
        if ((err = reader.GetArraySize(out client_billingCount)) != MetaIoError.None) {
            return err;
        }
        if (client_billing.Capacity < client_billingCount) {
            client_billing.Capacity = client_billingCount;
        }
        while (client_billingCount > 0) {
            var tmp = new DataClientBilling {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.client_billing.[]', " + err);
                return err;
            }
            this.client_billing.Add(tmp);
            client_billingCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.client_billing.EndArray', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.dropped_gems.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.dropped_gems.BeginArray', " + err);
            return err;
        }
        int dropped_gemsCount = 0;
        if ((err = reader.GetArraySize(out dropped_gemsCount)) != MetaIoError.None) {
            return err;
        }
        if (dropped_gems.Capacity < dropped_gemsCount) {
            dropped_gems.Capacity = dropped_gemsCount;
        }
        while (dropped_gemsCount > 0) {
            var tmp = new DataDroppedGem {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.dropped_gems.[]', " + err);
                return err;
            }
            this.dropped_gems.Add(tmp);
            dropped_gemsCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.dropped_gems.EndArray', " + err);
            return err;
        }
        if ((err = reader.BeginArray()) != MetaIoError.None) {
            if (err == MetaIoError.EndOfStream) {
                MetaHelper.LogWarn("Missing optional field'DataWorld.promos.BeginArray'");
                return MetaIoError.None;
            }
            MetaHelper.LogError("Failed read 'DataWorld.promos.BeginArray', " + err);
            return err;
        }
        int promosCount = 0;
        if ((err = reader.GetArraySize(out promosCount)) != MetaIoError.None) {
            return err;
        }
        if (promos.Capacity < promosCount) {
            promos.Capacity = promosCount;
        }
        while (promosCount > 0) {
            var tmp = new DataPromo {};
            if ((err = tmp.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataWorld.promos.[]', " + err);
                return err;
            }
            this.promos.Add(tmp);
            promosCount--;
        }
        if ((err = reader.EndArray()) != MetaIoError.None) {
            MetaHelper.LogError("Failed read 'DataWorld.promos.EndArray', " + err);
            return err;
        }
        // All steps succeeded, so err holds None.
        return err;
    }

    /// <summary>
    /// Declared length of the outer array in write. It must equal the number of entries writeFields
    /// emits: 13, made of player, collections and potion_craft_level at the front, mana_limit_level
    /// in the middle and nine lists.
    /// </summary>
    public virtual int getFieldsCount() {
        return 13;
    }

    /// <summary>
    /// Compares this world with old and fills diff. For each single struct, diff gets a list
    /// holding the current value when it differs. For each list, diff gets the current entries that
    /// are new or differ, plus the primary ids of old entries that are gone. Returns true when at
    /// least one part changed. DiffCollection sorts both lists it is given in place by primary id,
    /// so calling getDiff reorders the lists of both this and old.
    /// </summary>
    public bool getDiff(DataWorld old, ref DataWorldDiff diff) {
        // Clearing diff first means each call describes only this comparison, never a mix with an
        // earlier one.
        diff.reset();
        // res starts true, and each step ANDs in the negation of its change flag. res stays true
        // only when nothing changed, and the final return flips it. &= does not short-circuit, so
        // every step still runs after the first change and diff is filled completely. Example: if
        // only promos changed, the last step makes res false and getDiff returns true.
        var res = true;
        // Each step reads the diff's output list into a local, passes the local by ref and stores
        // it back. The Diff methods only clear and append and never assign to their ref
        // parameters, so the stored reference is the same list object.
        var tmp_player = diff.player;
        res &= !DiffOne(this.player, old.player, ref tmp_player);
        diff.player = tmp_player;
        // The collections group is diffed one sub-list at a time. Each sub-list gets its own
        // changed list inside diff.collections and its own removed-id list.
        var tmp_collections_migrations = diff.collections.migrations;
        // Removed ids are kept per element type, fetched from diff by that type's STATIC_CLASS_ID.
        // This list is filled in place and never stored back, so the ids reach diff only through
        // the list object GetRemovedIds returns.
        var removedIds_collections_migrations = diff.GetRemovedIds(DataMigrate.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.migrations, old.collections.migrations, ref tmp_collections_migrations, ref removedIds_collections_migrations);
        // Stores the changed list back. It is the same object DiffCollection filled, since that
        // method never reassigns it.
        diff.collections.migrations = tmp_collections_migrations;
        var tmp_collections_items = diff.collections.items;
        var removedIds_collections_items = diff.GetRemovedIds(DataItem.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.items, old.collections.items, ref tmp_collections_items, ref removedIds_collections_items);
        diff.collections.items = tmp_collections_items;
        var tmp_collections_regions = diff.collections.regions;
        var removedIds_collections_regions = diff.GetRemovedIds(DataRegion.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.regions, old.collections.regions, ref tmp_collections_regions, ref removedIds_collections_regions);
        diff.collections.regions = tmp_collections_regions;
        var tmp_collections_dungeons = diff.collections.dungeons;
        var removedIds_collections_dungeons = diff.GetRemovedIds(DataDungeon.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.dungeons, old.collections.dungeons, ref tmp_collections_dungeons, ref removedIds_collections_dungeons);
        diff.collections.dungeons = tmp_collections_dungeons;
        var tmp_collections_gates = diff.collections.gates;
        var removedIds_collections_gates = diff.GetRemovedIds(DataGate.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.gates, old.collections.gates, ref tmp_collections_gates, ref removedIds_collections_gates);
        diff.collections.gates = tmp_collections_gates;
        var tmp_collections_boosters = diff.collections.boosters;
        var removedIds_collections_boosters = diff.GetRemovedIds(DataBooster.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.boosters, old.collections.boosters, ref tmp_collections_boosters, ref removedIds_collections_boosters);
        diff.collections.boosters = tmp_collections_boosters;
        var tmp_collections_inventories = diff.collections.inventories;
        var removedIds_collections_inventories = diff.GetRemovedIds(DataInventoryInfo.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.inventories, old.collections.inventories, ref tmp_collections_inventories, ref removedIds_collections_inventories);
        diff.collections.inventories = tmp_collections_inventories;
        var tmp_collections_ts_dungeons = diff.collections.ts_dungeons;
        var removedIds_collections_ts_dungeons = diff.GetRemovedIds(DataTreasureSearchDungeon.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.ts_dungeons, old.collections.ts_dungeons, ref tmp_collections_ts_dungeons, ref removedIds_collections_ts_dungeons);
        diff.collections.ts_dungeons = tmp_collections_ts_dungeons;
        var tmp_collections_companions = diff.collections.companions;
        var removedIds_collections_companions = diff.GetRemovedIds(DataCompanion.STATIC_CLASS_ID);
        res &= !DiffCollection(this.collections.companions, old.collections.companions, ref tmp_collections_companions, ref removedIds_collections_companions);
        diff.collections.companions = tmp_collections_companions;
        // Single-value fields go through DiffOne, which yields a one-entry list when the value
        // differs and an empty list when it does not. No removed ids are involved.
        var tmp_potion_craft_level = diff.potion_craft_level;
        res &= !DiffOne(this.potion_craft_level, old.potion_craft_level, ref tmp_potion_craft_level);
        diff.potion_craft_level = tmp_potion_craft_level;
        // Top-level lists follow the same pattern as the collections sub-lists, keyed by their
        // element type's STATIC_CLASS_ID.
        var tmp_limits = diff.limits;
        var removedIds_limits = diff.GetRemovedIds(DataLimit.STATIC_CLASS_ID);
        res &= !DiffCollection(this.limits, old.limits, ref tmp_limits, ref removedIds_limits);
        diff.limits = tmp_limits;
        var tmp_settings = diff.settings;
        var removedIds_settings = diff.GetRemovedIds(DataUserSetting.STATIC_CLASS_ID);
        res &= !DiffCollection(this.settings, old.settings, ref tmp_settings, ref removedIds_settings);
        diff.settings = tmp_settings;
        var tmp_env_vars = diff.env_vars;
        var removedIds_env_vars = diff.GetRemovedIds(DataVar.STATIC_CLASS_ID);
        res &= !DiffCollection(this.env_vars, old.env_vars, ref tmp_env_vars, ref removedIds_env_vars);
        diff.env_vars = tmp_env_vars;
        var tmp_hired_ids = diff.hired_ids;
        var removedIds_hired_ids = diff.GetRemovedIds(DataHiredId.STATIC_CLASS_ID);
        res &= !DiffCollection(this.hired_ids, old.hired_ids, ref tmp_hired_ids, ref removedIds_hired_ids);
        diff.hired_ids = tmp_hired_ids;
        // mana_limit_level is compared as one value, in the same way as player and
        // potion_craft_level.
        var tmp_mana_limit_level = diff.mana_limit_level;
        res &= !DiffOne(this.mana_limit_level, old.mana_limit_level, ref tmp_mana_limit_level);
        diff.mana_limit_level = tmp_mana_limit_level;
        var tmp_friend_ids = diff.friend_ids;
        var removedIds_friend_ids = diff.GetRemovedIds(DataFriendId.STATIC_CLASS_ID);
        res &= !DiffCollection(this.friend_ids, old.friend_ids, ref tmp_friend_ids, ref removedIds_friend_ids);
        diff.friend_ids = tmp_friend_ids;
        var tmp_client_billing = diff.client_billing;
        var removedIds_client_billing = diff.GetRemovedIds(DataClientBilling.STATIC_CLASS_ID);
        res &= !DiffCollection(this.client_billing, old.client_billing, ref tmp_client_billing, ref removedIds_client_billing);
        diff.client_billing = tmp_client_billing;
        var tmp_dropped_gems = diff.dropped_gems;
        var removedIds_dropped_gems = diff.GetRemovedIds(DataDroppedGem.STATIC_CLASS_ID);
        res &= !DiffCollection(this.dropped_gems, old.dropped_gems, ref tmp_dropped_gems, ref removedIds_dropped_gems);
        diff.dropped_gems = tmp_dropped_gems;
        var tmp_promos = diff.promos;
        var removedIds_promos = diff.GetRemovedIds(DataPromo.STATIC_CLASS_ID);
        res &= !DiffCollection(this.promos, old.promos, ref tmp_promos, ref removedIds_promos);
        diff.promos = tmp_promos;
        // True means at least one step found a change or a removal. False means diff holds only
        // empty lists.
        return !res;
    }

    /// <summary>
    /// Compares one current value with its old counterpart. changed is cleared first and then
    /// receives curr only if IsEqual finds a difference, so it ends up empty or with exactly one
    /// entry, and the return value says which. getDiff uses this for the player field. changed must
    /// be a non-null list.
    /// </summary>
    public static bool DiffOne(DataPlayer curr, DataPlayer old, ref System.Collections.Generic.List<DataPlayer> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        // After the Clear above, the count can only be 0 or 1 here.
        return changed.Count > 0;
    }

    /// <summary>
    /// Finds added, changed and removed entries by a sorted merge. Both lists are sorted in place
    /// by primary id, then walked with one index each. Example: old ids [1,3,4] and current
    /// [3,4,6], where entry 4 differs. 1&lt;3 puts 1 in removed_ids; 3 matches and is equal; 4
    /// matches and differs, so it goes to changed; the tail loop adds 6. Both outputs are
    /// non-empty, so it returns true.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataPlayer> items, System.Collections.Generic.List<DataPlayer> old_items, ref System.Collections.Generic.List<DataPlayer> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        // The merge below is correct only because both lists are sorted ascending first. Sorting
        // works on the caller's list objects, so the caller sees them reordered afterwards.
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        // Each pass advances at least one index, so the loop ends after at most items.Count plus
        // old_items.Count passes.
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            // Since both sides are sorted, the smaller id has no partner on the other side: an old
            // id below the current one was removed.
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                // Equal ids are paired. When ids repeat, entries pair off in sorted order: current
                // [2,2] against old [2] pairs the first two and reports the second current 2
                // through the tail loop as new.
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        // Any current entries left once old_items is exhausted have ids above every old id, so all
        // of them are new.
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        // Any old entries left once items is exhausted have no current partner, so their ids are
        // all removed.
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        // Either output being non-empty counts as a change. Two empty lists give false.
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Insertion sort, ascending by getPrimaryId, done in place. Each element moves left by
    /// adjacent swaps until the one before it has an id no greater than its own, so equal ids keep
    /// their original relative order. Example [5,2,9,2]: the first 2 moves past 5; 9 stays; the
    /// last 2 moves past 9 and 5 and stops behind the first 2, giving [2,2,5,9]. The cost grows
    /// with the square of the length in the worst case.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataPlayer> list) {
        var n = list.Count;
        var tmp = new DataPlayer();
        // Starts at index 1, because a prefix of one element is already sorted. An empty or
        // single-element list is left as it is.
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                // Stopping at >= instead of > keeps equal ids in order and ends the inner loop at
                // the first element that is already in place. An already sorted list therefore
                // costs one comparison per element.
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                // Swaps the element with its left neighbour and follows it leftward with j.
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Field-by-field equality for the player record, returning false at the first mismatch. Only
    /// the fields compared below decide whether DiffOne reports the player as changed, so a field
    /// added to the record must also be added here before its changes can reach the diff.
    /// </summary>
    private static bool IsEqual(DataPlayer a, DataPlayer b) {
        if (a.id != b.id) {
            return false;
        }
        if (a.level != b.level) {
            return false;
        }
        if (a.xp != b.xp) {
            return false;
        }
        if (a.version != b.version) {
            return false;
        }
        if (a.reg_time != b.reg_time) {
            return false;
        }
        if (a.options != b.options) {
            return false;
        }
        if (a.name != b.name) {
            return false;
        }
        if (a.last_dungeon != b.last_dungeon) {
            return false;
        }
        if (a.fb_id != b.fb_id) {
            return false;
        }
        if (a.rating != b.rating) {
            return false;
        }
        if (a.login_time != b.login_time) {
            return false;
        }
        if (a.gplay_id != b.gplay_id) {
            return false;
        }
        if (a.gcenter_id != b.gcenter_id) {
            return false;
        }
        if (a.last_session_stamp != b.last_session_stamp) {
            return false;
        }
        if (a.total_sessions != b.total_sessions) {
            return false;
        }
        if (a.is_banned != b.is_banned) {
            return false;
        }
        if (a.utc_delta != b.utc_delta) {
            return false;
        }
        if (a.lang != b.lang) {
            return false;
        }
        if (a.xp_new != b.xp_new) {
            return false;
        }
        if (a.bill_table_id != b.bill_table_id) {
            return false;
        }
        if (a.vk_id != b.vk_id) {
            return false;
        }
        if (a.ext_bundle_state != b.ext_bundle_state) {
            return false;
        }
        if (a.platform != b.platform) {
            return false;
        }
        if (a.pvp_rating != b.pvp_rating) {
            return false;
        }
        if (a.pvp_companion_id != b.pvp_companion_id) {
            return false;
        }
        if (a.league != b.league) {
            return false;
        }
        if (a.best_pvp_rating != b.best_pvp_rating) {
            return false;
        }
        if (a.best_league != b.best_league) {
            return false;
        }
        if (a.position_in_top != b.position_in_top) {
            return false;
        }
        // Every compared field matched.
        return true;
    }

    /// <summary>
    /// Single-value comparison for a migration entry, with the same clear-then-maybe-add contract
    /// as the player version. getDiff reaches migrations only through DiffCollection.
    /// </summary>
    public static bool DiffOne(DataMigrate curr, DataMigrate old, ref System.Collections.Generic.List<DataMigrate> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.migrations. Example: old [7] and current [] skip the main loop,
    /// since items is empty; the old tail puts 7 in removed_ids and the method returns true. With
    /// both lists empty, neither tail loop runs and it returns false.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataMigrate> items, System.Collections.Generic.List<DataMigrate> old_items, ref System.Collections.Generic.List<DataMigrate> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        // With no old entries at all, every current migration lands here and is reported as
        // changed.
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        // Old migrations with ids above the last current one are removed here, not in the main
        // loop.
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders migrations by primary id in place. Example [3,1,2]: 1 moves ahead of 3, giving
    /// [1,3,2]; 2 moves ahead of 3 and stops after 1, giving [1,2,3].
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataMigrate> list) {
        var n = list.Count;
        var tmp = new DataMigrate();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Migrations are equal when id, player_id and uid all match. These three fields alone decide
    /// whether a paired migration shows up in changed.
    /// </summary>
    private static bool IsEqual(DataMigrate a, DataMigrate b) {
        if (a.id != b.id) {
            return false;
        }
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.uid != b.uid) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for an item. It returns true and holds curr in changed when any
    /// compared field differs.
    /// </summary>
    public static bool DiffOne(DataItem curr, DataItem old, ref System.Collections.Generic.List<DataItem> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.items. Example: old ids [10,20] and current [10,20] where only
    /// item 20's amount differs: 10 pairs equal, 20 pairs unequal, so changed holds item 20,
    /// removed_ids stays empty, and the method returns true.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataItem> items, System.Collections.Generic.List<DataItem> old_items, ref System.Collections.Generic.List<DataItem> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                // Paired items are compared over their full field set. A change in any socket,
                // affix or craft field puts the current item in changed.
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders items by primary id in place. Example [20,10,20]: 10 moves to the front and the two
    /// 20s keep their relative order, giving [10,20,20].
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataItem> list) {
        var n = list.Count;
        var tmp = new DataItem();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Items are equal only when every field listed matches: owner and id, amount, list, level,
    /// loot level, the two extras, three sockets with levels, five affixes with levels and values,
    /// craft timing, pending socket, proto_id and companion slot. The checks run in this order and
    /// stop at the first difference.
    /// </summary>
    private static bool IsEqual(DataItem a, DataItem b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        if (a.amount != b.amount) {
            return false;
        }
        if (a.list != b.list) {
            return false;
        }
        if (a.level != b.level) {
            return false;
        }
        if (a.loot_level != b.loot_level) {
            return false;
        }
        if (a.extra_1 != b.extra_1) {
            return false;
        }
        if (a.extra_2 != b.extra_2) {
            return false;
        }
        if (a.socket1 != b.socket1) {
            return false;
        }
        if (a.socket2 != b.socket2) {
            return false;
        }
        if (a.socket3 != b.socket3) {
            return false;
        }
        if (a.socket1_level != b.socket1_level) {
            return false;
        }
        if (a.socket2_level != b.socket2_level) {
            return false;
        }
        if (a.socket3_level != b.socket3_level) {
            return false;
        }
        if (a.affix1 != b.affix1) {
            return false;
        }
        if (a.affix2 != b.affix2) {
            return false;
        }
        if (a.affix3 != b.affix3) {
            return false;
        }
        if (a.affix4 != b.affix4) {
            return false;
        }
        if (a.affix5 != b.affix5) {
            return false;
        }
        if (a.affix1_level != b.affix1_level) {
            return false;
        }
        if (a.affix2_level != b.affix2_level) {
            return false;
        }
        if (a.affix3_level != b.affix3_level) {
            return false;
        }
        if (a.affix4_level != b.affix4_level) {
            return false;
        }
        if (a.affix5_level != b.affix5_level) {
            return false;
        }
        if (a.affix1_value != b.affix1_value) {
            return false;
        }
        if (a.affix2_value != b.affix2_value) {
            return false;
        }
        if (a.affix3_value != b.affix3_value) {
            return false;
        }
        if (a.affix4_value != b.affix4_value) {
            return false;
        }
        if (a.affix5_value != b.affix5_value) {
            return false;
        }
        if (a.craft_start_stamp != b.craft_start_stamp) {
            return false;
        }
        if (a.craft_duration != b.craft_duration) {
            return false;
        }
        if (a.pending_socket != b.pending_socket) {
            return false;
        }
        if (a.proto_id != b.proto_id) {
            return false;
        }
        if (a.companion_slot_id != b.companion_slot_id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a region, clearing changed first and then adding curr only when
    /// IsEqual reports a difference.
    /// </summary>
    public static bool DiffOne(DataRegion curr, DataRegion old, ref System.Collections.Generic.List<DataRegion> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.regions. Because equality uses only player_id and id, a paired
    /// region appears in changed only when one of those two differs.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataRegion> items, System.Collections.Generic.List<DataRegion> old_items, ref System.Collections.Generic.List<DataRegion> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        // Sorting matters even for short lists. Example: current [4,1] is sorted to [1,4]; against
        // old [1], 1 pairs and 4 is reported as new. Without sorting, 4 would be met first and 1
        // would be reported as removed.
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders regions by primary id in place. For a list already in ascending order, each inner
    /// loop stops at its first comparison.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataRegion> list) {
        var n = list.Count;
        var tmp = new DataRegion();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Regions compare on player_id and id only.
    /// </summary>
    private static bool IsEqual(DataRegion a, DataRegion b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a dungeon record, with the same empty-or-one-entry result in
    /// changed.
    /// </summary>
    public static bool DiffOne(DataDungeon curr, DataDungeon old, ref System.Collections.Generic.List<DataDungeon> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.dungeons. Example: old [2,5,8] and current [5]: 2&lt;5 removes 2
    /// in the main loop, 5 pairs, and 8 is removed by the old tail, so removed_ids becomes [2,8].
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataDungeon> items, System.Collections.Generic.List<DataDungeon> old_items, ref System.Collections.Generic.List<DataDungeon> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            // The main loop can only remove old ids lower than the current one; higher leftovers
            // such as the 8 in the example are handled after it.
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        // Leftover old dungeons are removed in ascending id order, because old_items was sorted
        // first.
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders dungeons by primary id in place. Example [8,2,5]: 2 moves ahead of 8, then 5 moves
    /// ahead of 8 and stops after 2, giving [2,5,8].
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataDungeon> list) {
        var n = list.Count;
        var tmp = new DataDungeon();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Dungeons compare on player_id, id, difficulty, difficults_done, collected, curr_level,
    /// start_stamp and new_star. A new start_stamp alone is enough to report the dungeon as
    /// changed.
    /// </summary>
    private static bool IsEqual(DataDungeon a, DataDungeon b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        if (a.difficulty != b.difficulty) {
            return false;
        }
        if (a.difficults_done != b.difficults_done) {
            return false;
        }
        if (a.collected != b.collected) {
            return false;
        }
        if (a.curr_level != b.curr_level) {
            return false;
        }
        if (a.start_stamp != b.start_stamp) {
            return false;
        }
        if (a.new_star != b.new_star) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a gate. curr is added when IsEqual finds any compared field
    /// different.
    /// </summary>
    public static bool DiffOne(DataGate curr, DataGate old, ref System.Collections.Generic.List<DataGate> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.gates. Example: a gate present in both with the same ids but a
    /// different opened value pairs up in the main loop and is reported in changed; nothing is
    /// removed.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataGate> items, System.Collections.Generic.List<DataGate> old_items, ref System.Collections.Generic.List<DataGate> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders gates by primary id in place; equal ids are never swapped.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataGate> list) {
        var n = list.Count;
        var tmp = new DataGate();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Gates compare on player_id, id and opened.
    /// </summary>
    private static bool IsEqual(DataGate a, DataGate b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        if (a.opened != b.opened) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a booster. changed ends with curr or stays empty.
    /// </summary>
    public static bool DiffOne(DataBooster curr, DataBooster old, ref System.Collections.Generic.List<DataBooster> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.boosters. Because time_left_ms takes part in equality, a booster
    /// whose time_left_ms went from 5000 to 4000 between snapshots is reported in changed, even
    /// when nothing else about it moved.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataBooster> items, System.Collections.Generic.List<DataBooster> old_items, ref System.Collections.Generic.List<DataBooster> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders boosters by primary id in place before the merge walk.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataBooster> list) {
        var n = list.Count;
        var tmp = new DataBooster();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Boosters compare on player_id, id, time_left_ms, stop_timestamp, stack and
    /// companion_slot_id.
    /// </summary>
    private static bool IsEqual(DataBooster a, DataBooster b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        if (a.time_left_ms != b.time_left_ms) {
            return false;
        }
        if (a.stop_timestamp != b.stop_timestamp) {
            return false;
        }
        if (a.stack != b.stack) {
            return false;
        }
        if (a.companion_slot_id != b.companion_slot_id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for an inventory record, returning whether curr was added to
    /// changed.
    /// </summary>
    public static bool DiffOne(DataInventoryInfo curr, DataInventoryInfo old, ref System.Collections.Generic.List<DataInventoryInfo> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.inventories. Example: old [1,2] and current [1,2,3] where entry
    /// 2's total_slots rose: 1 pairs equal, 2 pairs unequal, and 3 comes from the current tail, so
    /// changed holds entries 2 and 3.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataInventoryInfo> items, System.Collections.Generic.List<DataInventoryInfo> old_items, ref System.Collections.Generic.List<DataInventoryInfo> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders inventory records by primary id in place. Example [2,3,1]: 3 stays after 2, and 1
    /// moves past 3 and 2 to the front.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataInventoryInfo> list) {
        var n = list.Count;
        var tmp = new DataInventoryInfo();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Inventory records compare on player_id, id and total_slots.
    /// </summary>
    private static bool IsEqual(DataInventoryInfo a, DataInventoryInfo b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        if (a.total_slots != b.total_slots) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a treasure search dungeon, same contract as the other DiffOne
    /// overloads.
    /// </summary>
    public static bool DiffOne(DataTreasureSearchDungeon curr, DataTreasureSearchDungeon old, ref System.Collections.Generic.List<DataTreasureSearchDungeon> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.ts_dungeons. A record whose random_seed or room progress changed
    /// pairs by id and lands in changed; a record gone from the current list has its id in
    /// removed_ids.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataTreasureSearchDungeon> items, System.Collections.Generic.List<DataTreasureSearchDungeon> old_items, ref System.Collections.Generic.List<DataTreasureSearchDungeon> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders treasure search dungeon records by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataTreasureSearchDungeon> list) {
        var n = list.Count;
        var tmp = new DataTreasureSearchDungeon();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Treasure search dungeons compare on player_id, id, difficulty, difficults_done, curr_level,
    /// both room indexes, rooms_completed, last_played_room_levels_index and random_seed.
    /// </summary>
    private static bool IsEqual(DataTreasureSearchDungeon a, DataTreasureSearchDungeon b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        if (a.difficulty != b.difficulty) {
            return false;
        }
        if (a.difficults_done != b.difficults_done) {
            return false;
        }
        if (a.curr_level != b.curr_level) {
            return false;
        }
        if (a.current_room_index != b.current_room_index) {
            return false;
        }
        if (a.reward_room_index != b.reward_room_index) {
            return false;
        }
        if (a.rooms_completed != b.rooms_completed) {
            return false;
        }
        if (a.last_played_room_levels_index != b.last_played_room_levels_index) {
            return false;
        }
        if (a.random_seed != b.random_seed) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a companion, holding curr in changed only when it differs.
    /// </summary>
    public static bool DiffOne(DataCompanion curr, DataCompanion old, ref System.Collections.Generic.List<DataCompanion> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for collections.companions. Example: old [4] and current [9]: 4&lt;9 removes 4,
    /// the main loop ends, and the current tail reports 9 as new, so a replaced companion shows as
    /// one removal plus one change.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataCompanion> items, System.Collections.Generic.List<DataCompanion> old_items, ref System.Collections.Generic.List<DataCompanion> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders companions by primary id in place before they are merged against the old list.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataCompanion> list) {
        var n = list.Count;
        var tmp = new DataCompanion();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Companions compare on player_id, id, friend_id, level, name, rating, fb_id, vk_id and
    /// expiration_stamp.
    /// </summary>
    private static bool IsEqual(DataCompanion a, DataCompanion b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        if (a.friend_id != b.friend_id) {
            return false;
        }
        if (a.level != b.level) {
            return false;
        }
        if (a.name != b.name) {
            return false;
        }
        if (a.rating != b.rating) {
            return false;
        }
        if (a.fb_id != b.fb_id) {
            return false;
        }
        if (a.vk_id != b.vk_id) {
            return false;
        }
        if (a.expiration_stamp != b.expiration_stamp) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Used by getDiff for potion_craft_level. It clears changed, then adds the current value if
    /// player_id, level or xp differ from the old one.
    /// </summary>
    public static bool DiffOne(DataPotionCraftLevel curr, DataPotionCraftLevel old, ref System.Collections.Generic.List<DataPotionCraftLevel> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// List form of the merge diff for potion craft levels, following the same sorted walk: lower
    /// old ids are removed, lower current ids are new, and equal ids are compared with IsEqual.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataPotionCraftLevel> items, System.Collections.Generic.List<DataPotionCraftLevel> old_items, ref System.Collections.Generic.List<DataPotionCraftLevel> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders potion craft level entries by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataPotionCraftLevel> list) {
        var n = list.Count;
        var tmp = new DataPotionCraftLevel();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Potion craft levels compare on player_id, level and xp. Example: xp going from 120 to 150
    /// makes DiffOne report the current value.
    /// </summary>
    private static bool IsEqual(DataPotionCraftLevel a, DataPotionCraftLevel b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.level != b.level) {
            return false;
        }
        if (a.xp != b.xp) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a limit entry, clearing changed before the check.
    /// </summary>
    public static bool DiffOne(DataLimit curr, DataLimit old, ref System.Collections.Generic.List<DataLimit> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for the limits list. Example: old limits [1,2] and current [2] where entry 2's
    /// value changed: 1&lt;2 removes 1, and 2 pairs unequal, so changed holds limit 2 and
    /// removed_ids holds 1.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataLimit> items, System.Collections.Generic.List<DataLimit> old_items, ref System.Collections.Generic.List<DataLimit> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders limits by primary id in place, which also reorders this.limits and old.limits as seen
    /// by their owners.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataLimit> list) {
        var n = list.Count;
        var tmp = new DataLimit();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Limits compare on id, arg, value, mtime and limit_id. A new mtime alone therefore reports
    /// the limit as changed.
    /// </summary>
    private static bool IsEqual(DataLimit a, DataLimit b) {
        if (a.id != b.id) {
            return false;
        }
        if (a.arg != b.arg) {
            return false;
        }
        if (a.value != b.value) {
            return false;
        }
        if (a.mtime != b.mtime) {
            return false;
        }
        if (a.limit_id != b.limit_id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a user setting, with an empty-or-one-entry result in changed.
    /// </summary>
    public static bool DiffOne(DataUserSetting curr, DataUserSetting old, ref System.Collections.Generic.List<DataUserSetting> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for the settings list. A setting whose value changed but kept its primary id
    /// pairs up and appears in changed; it does not appear as a removal plus an addition.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataUserSetting> items, System.Collections.Generic.List<DataUserSetting> old_items, ref System.Collections.Generic.List<DataUserSetting> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders settings by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataUserSetting> list) {
        var n = list.Count;
        var tmp = new DataUserSetting();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Settings compare on id, value and player_id.
    /// </summary>
    private static bool IsEqual(DataUserSetting a, DataUserSetting b) {
        if (a.id != b.id) {
            return false;
        }
        if (a.value != b.value) {
            return false;
        }
        if (a.player_id != b.player_id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for an environment variable entry.
    /// </summary>
    public static bool DiffOne(DataVar curr, DataVar old, ref System.Collections.Generic.List<DataVar> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for env_vars. Example: old [5,6] and current [5,6,7] where all paired entries
    /// match: the main loop adds nothing, and the current tail reports 7 as new, so the method
    /// returns true with removed_ids empty.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataVar> items, System.Collections.Generic.List<DataVar> old_items, ref System.Collections.Generic.List<DataVar> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders env_vars entries by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataVar> list) {
        var n = list.Count;
        var tmp = new DataVar();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Entries compare on name, the five value fields x, y, z, w and s, player_id and id. A change
    /// in any one of them reports the entry.
    /// </summary>
    private static bool IsEqual(DataVar a, DataVar b) {
        if (a.name != b.name) {
            return false;
        }
        if (a.x != b.x) {
            return false;
        }
        if (a.y != b.y) {
            return false;
        }
        if (a.z != b.z) {
            return false;
        }
        if (a.w != b.w) {
            return false;
        }
        if (a.s != b.s) {
            return false;
        }
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.id != b.id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a hired id entry.
    /// </summary>
    public static bool DiffOne(DataHiredId curr, DataHiredId old, ref System.Collections.Generic.List<DataHiredId> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for hired_ids. Since equality uses only player_id and hired_id, a paired entry is
    /// reported only when one of those differs.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataHiredId> items, System.Collections.Generic.List<DataHiredId> old_items, ref System.Collections.Generic.List<DataHiredId> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders hired id entries by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataHiredId> list) {
        var n = list.Count;
        var tmp = new DataHiredId();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Hired id entries compare on player_id and hired_id.
    /// </summary>
    private static bool IsEqual(DataHiredId a, DataHiredId b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.hired_id != b.hired_id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Used by getDiff for mana_limit_level. changed receives the current value when player_id,
    /// level or xp differ.
    /// </summary>
    public static bool DiffOne(DataManaLimit curr, DataManaLimit old, ref System.Collections.Generic.List<DataManaLimit> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// List form of the merge diff for mana limit entries. With both inputs empty it returns false
    /// and leaves both outputs empty.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataManaLimit> items, System.Collections.Generic.List<DataManaLimit> old_items, ref System.Collections.Generic.List<DataManaLimit> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders mana limit entries by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataManaLimit> list) {
        var n = list.Count;
        var tmp = new DataManaLimit();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Mana limits compare on player_id, level and xp, the same three fields the potion craft level
    /// comparison uses.
    /// </summary>
    private static bool IsEqual(DataManaLimit a, DataManaLimit b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.level != b.level) {
            return false;
        }
        if (a.xp != b.xp) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a friend id entry.
    /// </summary>
    public static bool DiffOne(DataFriendId curr, DataFriendId old, ref System.Collections.Generic.List<DataFriendId> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for friend_ids. Example: old [3,8] and current [3,5,8], all equal where paired: 3
    /// pairs, 5&lt;8 reports 5 as new, and 8 pairs, so only 5 ends up in changed.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataFriendId> items, System.Collections.Generic.List<DataFriendId> old_items, ref System.Collections.Generic.List<DataFriendId> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders friend id entries by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataFriendId> list) {
        var n = list.Count;
        var tmp = new DataFriendId();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Friend id entries compare on player_id and friend_id.
    /// </summary>
    private static bool IsEqual(DataFriendId a, DataFriendId b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.friend_id != b.friend_id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a client billing record.
    /// </summary>
    public static bool DiffOne(DataClientBilling curr, DataClientBilling old, ref System.Collections.Generic.List<DataClientBilling> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for client_billing. A record whose status changed keeps its id, pairs with its
    /// old version and is reported in changed.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataClientBilling> items, System.Collections.Generic.List<DataClientBilling> old_items, ref System.Collections.Generic.List<DataClientBilling> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders billing records by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataClientBilling> list) {
        var n = list.Count;
        var tmp = new DataClientBilling();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Billing records compare on id, player_id, order_id, sku, gold, status and receipt.
    /// </summary>
    private static bool IsEqual(DataClientBilling a, DataClientBilling b) {
        if (a.id != b.id) {
            return false;
        }
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.order_id != b.order_id) {
            return false;
        }
        if (a.sku != b.sku) {
            return false;
        }
        if (a.gold != b.gold) {
            return false;
        }
        if (a.status != b.status) {
            return false;
        }
        if (a.receipt != b.receipt) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a dropped gem entry.
    /// </summary>
    public static bool DiffOne(DataDroppedGem curr, DataDroppedGem old, ref System.Collections.Generic.List<DataDroppedGem> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for dropped_gems. Equality uses only proto_id and player_id, so a paired entry is
    /// reported only when one of them differs; additions and removals are still found by primary
    /// id.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataDroppedGem> items, System.Collections.Generic.List<DataDroppedGem> old_items, ref System.Collections.Generic.List<DataDroppedGem> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders dropped gem entries by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataDroppedGem> list) {
        var n = list.Count;
        var tmp = new DataDroppedGem();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Dropped gems compare on proto_id and player_id only.
    /// </summary>
    private static bool IsEqual(DataDroppedGem a, DataDroppedGem b) {
        if (a.proto_id != b.proto_id) {
            return false;
        }
        if (a.player_id != b.player_id) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-value comparison for a promo entry.
    /// </summary>
    public static bool DiffOne(DataPromo curr, DataPromo old, ref System.Collections.Generic.List<DataPromo> changed) {
        changed.Clear();
        if (!IsEqual(curr, old)) {
            changed.Add(curr);
        }
        return changed.Count > 0;
    }

    /// <summary>
    /// Merge diff for promos, the last list getDiff compares. Example: old [2] and current [2] with
    /// a different status gives changed [promo 2], empty removed_ids, and true.
    /// </summary>
    public static bool DiffCollection(System.Collections.Generic.List<DataPromo> items, System.Collections.Generic.List<DataPromo> old_items, ref System.Collections.Generic.List<DataPromo> changed, ref System.Collections.Generic.List<uint> removed_ids) {
        changed.Clear();
        removed_ids.Clear();
        SortByPrimaryId(ref items);
        SortByPrimaryId(ref old_items);
        var itemIndex = 0;
        var oldIndex = 0;
        while (itemIndex < items.Count && oldIndex < old_items.Count) {
            var oldItem = old_items[oldIndex];
            var item = items[itemIndex];
            if (oldItem.getPrimaryId() < item.getPrimaryId()) {
                removed_ids.Add(oldItem.getPrimaryId());
                ++oldIndex;
            } else if (oldItem.getPrimaryId() > item.getPrimaryId()) {
                changed.Add(item);
                ++itemIndex;
            } else {
                if (!IsEqual(oldItem, item)) {
                    changed.Add(item);
                }
                ++itemIndex;
                ++oldIndex;
            }
        }
        while (itemIndex < items.Count) {
            changed.Add(items[itemIndex]);
            ++itemIndex;
        }
        while (oldIndex < old_items.Count) {
            removed_ids.Add(old_items[oldIndex].getPrimaryId());
            ++oldIndex;
        }
        return changed.Count > 0 || removed_ids.Count > 0;
    }

    /// <summary>
    /// Orders promo entries by primary id in place.
    /// </summary>
    private static void SortByPrimaryId(ref System.Collections.Generic.List<DataPromo> list) {
        var n = list.Count;
        var tmp = new DataPromo();
        for (int i = 1; i < n; i++) {
            var j = i;
            while (j > 0) {
                var curr = list[j];
                if (curr.getPrimaryId() >= list[j-1].getPrimaryId()) {
                    break;
                }
                var prev = j - 1;
                tmp = list[prev];
                list[prev] = list[j];
                list[j] = tmp;
                --j;
            }
        }
    }

    /// <summary>
    /// Promos compare on player_id, proto_id and status.
    /// </summary>
    private static bool IsEqual(DataPromo a, DataPromo b) {
        if (a.player_id != b.player_id) {
            return false;
        }
        if (a.proto_id != b.proto_id) {
            return false;
        }
        if (a.status != b.status) {
            return false;
        }
        return true;
    }
}
}
