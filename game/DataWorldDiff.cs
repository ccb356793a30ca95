/*
 * Holds a batch of changes to game world data, as twelve lists plus one nested collections object,
 * and carries it through deep copy and a positional array encoding; DataDiff wraps one such batch
 * with a previous-version number. Writing emits an outer array of fields in a fixed order, each
 * list as its own counted array, and reading consumes them in that same order. Reading and copying
 * both reset the target before filling it. removed_ids has extra helpers that keep one entry per
 * class id, and reset only empties those entries' id lists rather than dropping them. From
 * hired_ids onward a missing field while reading is accepted and leaves it and every later field
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection.Emit;

namespace game
{
/// <summary>
/// Every field is public and mutable, and the order of the list fields here is the order
/// writeFields emits and readFields expects, so adding or moving a field means changing both
/// methods and getFieldsCount together.
/// </summary>
public class DataWorldDiff : IMetaStruct
{
   public List<DataPlayer> player = new List<DataPlayer>();
   public List<DataPotionCraftLevel> potion_craft_level = new List<DataPotionCraftLevel>();
   /// <summary>
   /// Unlike its neighbours this is a single nested object, not a list, so it is reset, copied and
   /// encoded through its own methods rather than element by element.
   /// </summary>
   public DataCollections collections = new DataCollections();
   public List<DataLimit> limits = new List<DataLimit>();
   public List<DataUserSetting> settings = new List<DataUserSetting>();
   /// <summary>
   /// Holds at most one entry per class_id when filled through GetRemovedIds; each entry owns a
   /// list of ids for that class.
   /// </summary>
   public List<DataRemovedIds> removed_ids = new List<DataRemovedIds>();
   /// <summary>
   /// This is the first field that readFields treats as optional, so data that ends after
   /// removed_ids still reads successfully.
   /// </summary>
   public List<DataHiredId> hired_ids = new List<DataHiredId>();
   public List<DataVar> env_vars = new List<DataVar>();
   public List<DataManaLimit> mana_limit_level = new List<DataManaLimit>();
   public List<DataFriendId> friend_ids = new List<DataFriendId>();
   public List<DataClientBilling> client_billing = new List<DataClientBilling>();
   public List<DataDroppedGem> dropped_gems = new List<DataDroppedGem>();
   public List<DataPromo> promos = new List<DataPromo>();

   public DataWorldDiff()
   {
   }
   /// <summary>
   /// CLASS_ID() returns the same number as a literal, so assigning a new value to this public
   /// static at run time would not change what CLASS_ID() reports.
   /// </summary>
   public static UInt32 STATIC_CLASS_ID = 48538984;
   public UInt32 CLASS_ID()
   {
      return 48538984;
   }
   public string CLASS_NAME()
   {
      return "DataWorldDiff";
   }
   /// <summary>
   /// Replaces any null list or collections with a fresh instance before clearing it, so after
   /// reset every field is non-null and the write, copy and read paths can index them directly.
   /// </summary>
   public void reset()
   {
      if(player == null) {
         player = new List<DataPlayer>();
      }
      player.Clear();
      if(potion_craft_level == null) {
         potion_craft_level = new List<DataPotionCraftLevel>();
      }
      potion_craft_level.Clear();
      if(collections == null) {
         collections = new DataCollections();
      }
      collections.reset();
      if(limits == null) {
         limits = new List<DataLimit>();
      }
      limits.Clear();
      if(settings == null) {
         settings = new List<DataUserSetting>();
      }
      settings.Clear();
      if(removed_ids == null) {
         removed_ids = new List<DataRemovedIds>();
      }
      // Unlike the other lists, removed_ids keeps its entries here: each entry stays with its
      // class_id but its ids list is emptied, so later GetRemovedIds calls find and reuse those
      // entries.
      ClearRemovedIds();
      if(hired_ids == null) {
         hired_ids = new List<DataHiredId>();
      }
      hired_ids.Clear();
      if(env_vars == null) {
         env_vars = new List<DataVar>();
      }
      env_vars.Clear();
      if(mana_limit_level == null) {
         mana_limit_level = new List<DataManaLimit>();
      }
      mana_limit_level.Clear();
      if(friend_ids == null) {
         friend_ids = new List<DataFriendId>();
      }
      friend_ids.Clear();
      if(client_billing == null) {
         client_billing = new List<DataClientBilling>();
      }
      client_billing.Clear();
      if(dropped_gems == null) {
         dropped_gems = new List<DataDroppedGem>();
      }
      dropped_gems.Clear();
      if(promos == null) {
         promos = new List<DataPromo>();
      }
      promos.Clear();
   }
   /// <summary>
   /// The cast makes this throw InvalidCastException when other is not a DataWorldDiff, for example
   /// a DataDiff.
   /// </summary>
   public virtual void copy(IMetaStruct other)
   {
      copyFrom((DataWorldDiff)other);
   }
   /// <summary>
   /// Deep copy: every element is copied through its own copyFrom into a new value, so later edits
   /// to other's elements are not seen here, though the list objects themselves are this instance's
   /// own.
   /// </summary>
   public void copyFrom(DataWorldDiff other)
   {
      // The reset runs first so copied elements replace the current ones instead of being appended
      // to them. removed_ids keeps its emptied entries after reset, so it is cleared here as well.
      reset();
      removed_ids.Clear();
      // A null source list is treated as empty, so the matching list here just stays empty after
      // the reset.
      for(int index = 0; other.player != null && index < other.player.Count; ++index)
      {
         DataPlayer val;
         // Each element starts from the type's default value and is then filled by copyFrom before
         // being appended; with a source list of 3 players the loop runs for indexes 0, 1 and 2
         // and player ends with 3 entries.
         val = default(DataPlayer);
         val.copyFrom(other.player[index]);
         player.Add(val);
      }
      for(int index = 0; other.potion_craft_level != null && index < other.potion_craft_level.Count; ++index)
      {
         DataPotionCraftLevel val;
         val = default(DataPotionCraftLevel);
         val.copyFrom(other.potion_craft_level[index]);
         potion_craft_level.Add(val);
      }
      // The nested object copies itself in place, so the collections instance held here is reused
      // rather than replaced.
      collections.copyFrom(other.collections);
      for(int index = 0; other.limits != null && index < other.limits.Count; ++index)
      {
         DataLimit val;
         val = default(DataLimit);
         val.copyFrom(other.limits[index]);
         limits.Add(val);
      }
      for(int index = 0; other.settings != null && index < other.settings.Count; ++index)
      {
         DataUserSetting val;
         val = default(DataUserSetting);
         val.copyFrom(other.settings[index]);
         settings.Add(val);
      }
      // Because removed_ids was fully cleared just above, this yields exactly the source's
      // entries, with no leftover emptied entries from this instance.
      for(int index = 0; other.removed_ids != null && index < other.removed_ids.Count; ++index)
      {
         DataRemovedIds val;
         val = default(DataRemovedIds);
         val.copyFrom(other.removed_ids[index]);
         removed_ids.Add(val);
      }
      for(int index = 0; other.hired_ids != null && index < other.hired_ids.Count; ++index)
      {
         DataHiredId val;
         val = default(DataHiredId);
         val.copyFrom(other.hired_ids[index]);
         hired_ids.Add(val);
      }
      for(int index = 0; other.env_vars != null && index < other.env_vars.Count; ++index)
      {
         DataVar val;
         val = default(DataVar);
         val.copyFrom(other.env_vars[index]);
         env_vars.Add(val);
      }
      for(int index = 0; other.mana_limit_level != null && index < other.mana_limit_level.Count; ++index)
      {
         DataManaLimit val;
         val = default(DataManaLimit);
         val.copyFrom(other.mana_limit_level[index]);
         mana_limit_level.Add(val);
      }
      for(int index = 0; other.friend_ids != null && index < other.friend_ids.Count; ++index)
      {
         DataFriendId val;
         val = default(DataFriendId);
         val.copyFrom(other.friend_ids[index]);
         friend_ids.Add(val);
      }
      for(int index = 0; other.client_billing != null && index < other.client_billing.Count; ++index)
      {
         DataClientBilling val;
         val = default(DataClientBilling);
         val.copyFrom(other.client_billing[index]);
         client_billing.Add(val);
      }
      for(int index = 0; other.dropped_gems != null && index < other.dropped_gems.Count; ++index)
      {
         DataDroppedGem val;
         val = default(DataDroppedGem);
         val.copyFrom(other.dropped_gems[index]);
         dropped_gems.Add(val);
      }
      for(int index = 0; other.promos != null && index < other.promos.Count; ++index)
      {
         DataPromo val;
         val = default(DataPromo);
         val.copyFrom(other.promos[index]);
         promos.Add(val);
      }
   }
   /// <summary>
   /// The clone gets fresh lists filled through copy, so it shares no list objects with this
   /// instance.
   /// </summary>
   public virtual IMetaStruct clone()
   {
      DataWorldDiff clone = new DataWorldDiff();
      clone.copy(this);
      return clone;
   }
   /// <summary>
   /// Wraps all fields in one array whose declared length comes from getFieldsCount, which must
   /// equal the number of items writeFields emits for readers to stay aligned.
   /// </summary>
   public virtual MetaIoError write(IDataWriter writer)
   {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.OK)
      {
         return err;
      }
      err = writeFields(writer);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      return writer.EndArray();
   }
   /// <summary>
   /// Emits the thirteen fields in declaration order, stopping at the first writer error and
   /// returning it, so a failed write can leave a partly written array in the writer.
   /// </summary>
   public virtual MetaIoError writeFields(IDataWriter writer)
   {
      MetaIoError err = MetaIoError.OK;
      // A null list is written as an empty array of length 0 rather than being skipped, which
      // keeps every later field in its expected position; on reading it comes back as an empty
      // list.
      if( (err = writer.BeginArray(player != null ? player.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; player != null && i < player.Count; i++)
      {
         if( (err = player[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(potion_craft_level != null ? potion_craft_level.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; potion_craft_level != null && i < potion_craft_level.Count; i++)
      {
         if( (err = potion_craft_level[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      // The collections object writes its own framing here, with no count from this method around
      // it.
      if( (err = collections.write(writer)) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(limits != null ? limits.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; limits != null && i < limits.Count; i++)
      {
         if( (err = limits[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(settings != null ? settings.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; settings != null && i < settings.Count; i++)
      {
         if( (err = settings[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(removed_ids != null ? removed_ids.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; removed_ids != null && i < removed_ids.Count; i++)
      {
         if( (err = removed_ids[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      // Written unconditionally like every other field; only the reader treats this field and the
      // ones after it as possibly absent.
      if( (err = writer.BeginArray(hired_ids != null ? hired_ids.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; hired_ids != null && i < hired_ids.Count; i++)
      {
         if( (err = hired_ids[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(env_vars != null ? env_vars.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; env_vars != null && i < env_vars.Count; i++)
      {
         if( (err = env_vars[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(mana_limit_level != null ? mana_limit_level.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; mana_limit_level != null && i < mana_limit_level.Count; i++)
      {
         if( (err = mana_limit_level[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(friend_ids != null ? friend_ids.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; friend_ids != null && i < friend_ids.Count; i++)
      {
         if( (err = friend_ids[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(client_billing != null ? client_billing.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; client_billing != null && i < client_billing.Count; i++)
      {
         if( (err = client_billing[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(dropped_gems != null ? dropped_gems.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; dropped_gems != null && i < dropped_gems.Count; i++)
      {
         if( (err = dropped_gems[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.BeginArray(promos != null ? promos.Count : 0)) != MetaIoError.OK)
      {
         return err;
      }
      for(int i=0; promos != null && i < promos.Count; i++)
      {
         if( (err = promos[i].write(writer)) != MetaIoError.OK)
         {
            return err;
         }
      }
      if( (err = writer.EndArray()) != MetaIoError.OK)
      {
         return err;
      }
      // Reaching here means every write succeeded, so err is OK.
      return err;
   }
   /// <summary>
   /// Reads the outer array, the fields inside it, then the closing marker, returning the first
   /// error met.
   /// </summary>
   public virtual MetaIoError read(IDataReader reader)
   {
      MetaIoError err = MetaIoError.OK;
      err = reader.BeginArray();
      if(err != MetaIoError.OK)
      {
         // Running out of input before the outer array even starts is reported as WrongStructure
         // instead of EofToken, so callers cannot mistake a missing struct for a merely short
         // optional tail.
         return err == MetaIoError.EofToken ? MetaIoError.WrongStructure : err;
      }
      err = readFields(reader);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK)
      {
         return err;
      }
      return err;
   }
   /// <summary>
   /// Fills this instance from the reader in the same field order writeFields uses. On any error it
   /// returns at once, so fields already read keep their new values and the rest stay empty from
   /// the reset.
   /// </summary>
   public virtual MetaIoError readFields(IDataReader reader)
   {
      MetaIoError err = MetaIoError.OK;
      // The reset guarantees non-null lists, and removed_ids is emptied fully here as well, so the
      // entries that reset keeps do not survive into the decoded data.
      reset();
      removed_ids.Clear();
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.player.BeginArray', " + err);
         return err;
      }
      // The element count is taken from the data before any element is read and then drives the
      // loop; a count of 0 reads no elements but still needs the closing EndArray.
      int player_cnt = 0;
      err = reader.GetArraySize(ref player_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      // Capacity only grows here: a list that already holds more room keeps it, and a count of 4
      // against a capacity of 2 raises it to 4 before four elements are read.
      if(player.Capacity < player_cnt)
      {
        player.Capacity = player_cnt;
      }
      for(; player_cnt > 0; player_cnt--)
      {
         DataPlayer tmp_player;
         tmp_player = default(DataPlayer);
         // Each element decodes itself from the reader; one failing element stops the whole read,
         // and elements read before it remain in the list.
         if( (err = tmp_player.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.player.[]', " + err);
            return err;
         }
         player.Add(tmp_player);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.player.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.potion_craft_level.BeginArray', " + err);
         return err;
      }
      int potion_craft_level_cnt = 0;
      err = reader.GetArraySize(ref potion_craft_level_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(potion_craft_level.Capacity < potion_craft_level_cnt)
      {
        potion_craft_level.Capacity = potion_craft_level_cnt;
      }
      for(; potion_craft_level_cnt > 0; potion_craft_level_cnt--)
      {
         DataPotionCraftLevel tmp_potion_craft_level;
         tmp_potion_craft_level = default(DataPotionCraftLevel);
         if( (err = tmp_potion_craft_level.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.potion_craft_level.[]', " + err);
            return err;
         }
         potion_craft_level.Add(tmp_potion_craft_level);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.potion_craft_level.EndArray', " + err);
         return err;
      }
      // The nested object reads its own framing and, by the code here, must be present for the
      // read to continue.
      if( (err = collections.read(reader)) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.collections', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.limits.BeginArray', " + err);
         return err;
      }
      int limits_cnt = 0;
      err = reader.GetArraySize(ref limits_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(limits.Capacity < limits_cnt)
      {
        limits.Capacity = limits_cnt;
      }
      for(; limits_cnt > 0; limits_cnt--)
      {
         DataLimit tmp_limits;
         tmp_limits = default(DataLimit);
         if( (err = tmp_limits.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.limits.[]', " + err);
            return err;
         }
         limits.Add(tmp_limits);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.limits.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.settings.BeginArray', " + err);
         return err;
      }
      int settings_cnt = 0;
      err = reader.GetArraySize(ref settings_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(settings.Capacity < settings_cnt)
      {
        settings.Capacity = settings_cnt;
      }
      for(; settings_cnt > 0; settings_cnt--)
      {
         DataUserSetting tmp_settings;
         tmp_settings = default(DataUserSetting);
         if( (err = tmp_settings.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.settings.[]', " + err);
            return err;
         }
         settings.Add(tmp_settings);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.settings.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.removed_ids.BeginArray', " + err);
         return err;
      }
      int removed_ids_cnt = 0;
      err = reader.GetArraySize(ref removed_ids_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(removed_ids.Capacity < removed_ids_cnt)
      {
        removed_ids.Capacity = removed_ids_cnt;
      }
      for(; removed_ids_cnt > 0; removed_ids_cnt--)
      {
         DataRemovedIds tmp_removed_ids;
         tmp_removed_ids = default(DataRemovedIds);
         if( (err = tmp_removed_ids.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.removed_ids.[]', " + err);
            return err;
         }
         removed_ids.Add(tmp_removed_ids);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.removed_ids.EndArray', " + err);
         return err;
      }
      // From here on each field is optional: EofToken at its opening array means the data ended
      // early, which is logged as a warning and accepted.
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         if(err == MetaIoError.EofToken)
         {
            MetaHelper.LogWarn("Missing optional field'DataWorldDiff.hired_ids.BeginArray'");
            // Returning OK here skips every remaining field, which stay empty from the reset, and
            // read() then goes on to EndArray on the outer array.
            return MetaIoError.OK;
         }
         MetaHelper.LogError("Failed read 'DataWorldDiff.hired_ids.BeginArray', " + err);
         return err;
      }
      int hired_ids_cnt = 0;
      err = reader.GetArraySize(ref hired_ids_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(hired_ids.Capacity < hired_ids_cnt)
      {
        hired_ids.Capacity = hired_ids_cnt;
      }
      for(; hired_ids_cnt > 0; hired_ids_cnt--)
      {
         DataHiredId tmp_hired_ids;
         tmp_hired_ids = default(DataHiredId);
         if( (err = tmp_hired_ids.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.hired_ids.[]', " + err);
            return err;
         }
         hired_ids.Add(tmp_hired_ids);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.hired_ids.EndArray', " + err);
         return err;
      }
      // Same optional rule as hired_ids: if hired_ids was present but the data ends here, env_vars
      // and everything after it stay empty.
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         if(err == MetaIoError.EofToken)
         {
            MetaHelper.LogWarn("Missing optional field'DataWorldDiff.env_vars.BeginArray'");
            return MetaIoError.OK;
         }
         MetaHelper.LogError("Failed read 'DataWorldDiff.env_vars.BeginArray', " + err);
         return err;
      }
      int env_vars_cnt = 0;
      err = reader.GetArraySize(ref env_vars_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(env_vars.Capacity < env_vars_cnt)
      {
        env_vars.Capacity = env_vars_cnt;
      }
      for(; env_vars_cnt > 0; env_vars_cnt--)
      {
         DataVar tmp_env_vars;
         tmp_env_vars = default(DataVar);
         if( (err = tmp_env_vars.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.env_vars.[]', " + err);
            return err;
         }
         env_vars.Add(tmp_env_vars);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.env_vars.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         if(err == MetaIoError.EofToken)
         {
            MetaHelper.LogWarn("Missing optional field'DataWorldDiff.mana_limit_level.BeginArray'");
            return MetaIoError.OK;
         }
         MetaHelper.LogError("Failed read 'DataWorldDiff.mana_limit_level.BeginArray', " + err);
         return err;
      }
      int mana_limit_level_cnt = 0;
      err = reader.GetArraySize(ref mana_limit_level_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(mana_limit_level.Capacity < mana_limit_level_cnt)
      {
        mana_limit_level.Capacity = mana_limit_level_cnt;
      }
      for(; mana_limit_level_cnt > 0; mana_limit_level_cnt--)
      {
         DataManaLimit tmp_mana_limit_level;
         tmp_mana_limit_level = default(DataManaLimit);
         if( (err = tmp_mana_limit_level.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.mana_limit_level.[]', " + err);
            return err;
         }
         mana_limit_level.Add(tmp_mana_limit_level);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.mana_limit_level.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         if(err == MetaIoError.EofToken)
         {
            MetaHelper.LogWarn("Missing optional field'DataWorldDiff.friend_ids.BeginArray'");
            return MetaIoError.OK;
         }
         MetaHelper.LogError("Failed read 'DataWorldDiff.friend_ids.BeginArray', " + err);
         return err;
      }
      int friend_ids_cnt = 0;
      err = reader.GetArraySize(ref friend_ids_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(friend_ids.Capacity < friend_ids_cnt)
      {
        friend_ids.Capacity = friend_ids_cnt;
      }
      for(; friend_ids_cnt > 0; friend_ids_cnt--)
      {
         DataFriendId tmp_friend_ids;
         tmp_friend_ids = default(DataFriendId);
         if( (err = tmp_friend_ids.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.friend_ids.[]', " + err);
            return err;
         }
         friend_ids.Add(tmp_friend_ids);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.friend_ids.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         if(err == MetaIoError.EofToken)
         {
            MetaHelper.LogWarn("Missing optional field'DataWorldDiff.client_billing.BeginArray'");
            return MetaIoError.OK;
         }
         MetaHelper.LogError("Failed read 'DataWorldDiff.client_billing.BeginArray', " + err);
         return err;
      }
      int client_billing_cnt = 0;
      err = reader.GetArraySize(ref client_billing_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(client_billing.Capacity < client_billing_cnt)
      {
        client_billing.Capacity = client_billing_cnt;
      }
      for(; client_billing_cnt > 0; client_billing_cnt--)
      {
         DataClientBilling tmp_client_billing;
         tmp_client_billing = default(DataClientBilling);
         if( (err = tmp_client_billing.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.client_billing.[]', " + err);
            return err;
         }
         client_billing.Add(tmp_client_billing);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.client_billing.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         if(err == MetaIoError.EofToken)
         {
            MetaHelper.LogWarn("Missing optional field'DataWorldDiff.dropped_gems.BeginArray'");
            return MetaIoError.OK;
         }
         MetaHelper.LogError("Failed read 'DataWorldDiff.dropped_gems.BeginArray', " + err);
         return err;
      }
      int dropped_gems_cnt = 0;
      err = reader.GetArraySize(ref dropped_gems_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(dropped_gems.Capacity < dropped_gems_cnt)
      {
        dropped_gems.Capacity = dropped_gems_cnt;
      }
      for(; dropped_gems_cnt > 0; dropped_gems_cnt--)
      {
         DataDroppedGem tmp_dropped_gems;
         tmp_dropped_gems = default(DataDroppedGem);
         if( (err = tmp_dropped_gems.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.dropped_gems.[]', " + err);
            return err;
         }
         dropped_gems.Add(tmp_dropped_gems);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.dropped_gems.EndArray', " + err);
         return err;
      }
      if( (err = reader.BeginArray()) != MetaIoError.OK)
      {
         if(err == MetaIoError.EofToken)
         {
            MetaHelper.LogWarn("Missing optional field'DataWorldDiff.promos.BeginArray'");
            return MetaIoError.OK;
         }
         MetaHelper.LogError("Failed read 'DataWorldDiff.promos.BeginArray', " + err);
         return err;
      }
      int promos_cnt = 0;
      err = reader.GetArraySize(ref promos_cnt);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      if(promos.Capacity < promos_cnt)
      {
        promos.Capacity = promos_cnt;
      }
      for(; promos_cnt > 0; promos_cnt--)
      {
         DataPromo tmp_promos;
         tmp_promos = default(DataPromo);
         if( (err = tmp_promos.read(reader)) != MetaIoError.OK)
         {
            MetaHelper.LogError("Failed read 'DataWorldDiff.promos.[]', " + err);
            return err;
         }
         promos.Add(tmp_promos);
      }
      if( (err = reader.EndArray()) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataWorldDiff.promos.EndArray', " + err);
         return err;
      }
      // Reached only when all thirteen fields were read, so err is OK at this point.
      return err;
   }
   /// <summary>
   /// Must match the thirteen items writeFields emits: twelve lists plus the collections object.
   /// </summary>
   public virtual int getFieldsCount()
   {
      return 13;
   }

   /// <summary>
   /// Empties the ids list inside each entry while keeping the entry and its class_id. Each entry
   /// is read out, changed and stored back, which keeps the list in step even when the element type
   /// is copied by value.
   /// </summary>
   public void ClearRemovedIds()
   {
      for(int i=0; i < removed_ids.Count; i++)
      {
         var item = removed_ids[i];
         item.ids.Clear();
         removed_ids[i] = item;
      }
   }

   /// <summary>
   /// Returns the id list for class_id, creating and appending a new entry with an empty list when
   /// none exists. The returned object is the same List held in the stored entry, so ids a caller
   /// adds to it are seen through removed_ids and written out by writeFields.
   /// </summary>
   public List<uint> GetRemovedIds(uint class_id)
   {
      DataRemovedIds item;
      // Matching is by class_id only; the first matching entry wins, and since this method appends
      // only when no match is found, entries made through it stay unique per class.
      if(FindRemovedIds(class_id, out item) == false)
      {
         item = new DataRemovedIds();
         item.class_id = class_id;
         item.ids = new List<uint>();
         removed_ids.Add(item);
      }
      return item.ids;
   }

   /// <summary>
   /// Linear search over removed_ids, so lookup time grows with the number of distinct class ids
   /// recorded.
   /// </summary>
   private bool FindRemovedIds(uint class_id, out DataRemovedIds res)
   {
      for(int i=0; i < removed_ids.Count; i++)
      {
         if(removed_ids[i].class_id == class_id)
         {
            res = removed_ids[i];
            return true;
         }
      }
      // The default value is only a placeholder for the out parameter; callers must rely on the
      // false return, not on res.
      res = default(DataRemovedIds);
      return false;
   }
}
/// <summary>
/// Pairs one DataWorldDiff with the version number it applies on top of, and encodes them as a
/// two-item array: the world first, then prev_version.
/// </summary>
public class DataDiff : IMetaStruct
{
   /// <summary>
   /// Written and read as an unsigned 32-bit value; reset sets it to 0.
   /// </summary>
   public uint prev_version;
   public DataWorldDiff world = new DataWorldDiff();

   public DataDiff()
   {
   }
   public static UInt32 STATIC_CLASS_ID = 97743500;
   public UInt32 CLASS_ID()
   {
      return 97743500;
   }
   public string CLASS_NAME()
   {
      return "DataDiff";
   }
   /// <summary>
   /// Guarantees a non-null world before resetting it, matching the pattern DataWorldDiff uses for
   /// its own fields.
   /// </summary>
   public void reset()
   {
      if(world == null) {
         world = new DataWorldDiff();
      }
      world.reset();
      prev_version = 0;
   }
   public virtual void copy(IMetaStruct other)
   {
      copyFrom((DataDiff)other);
   }
   /// <summary>
   /// world copies its contents in place, so this instance keeps its own DataWorldDiff object
   /// rather than sharing other's.
   /// </summary>
   public void copyFrom(DataDiff other)
   {
      reset();
      world.copyFrom(other.world);
      prev_version = other.prev_version;
   }
   public virtual IMetaStruct clone()
   {
      DataDiff clone = new DataDiff();
      clone.copy(this);
      return clone;
   }
   public virtual MetaIoError write(IDataWriter writer)
   {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.OK)
      {
         return err;
      }
      err = writeFields(writer);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      return writer.EndArray();
   }
   /// <summary>
   /// The world goes first and prev_version second; readFields relies on this same order and
   /// getFieldsCount counts both items.
   /// </summary>
   public virtual MetaIoError writeFields(IDataWriter writer)
   {
      MetaIoError err = MetaIoError.OK;
      if( (err = world.write(writer)) != MetaIoError.OK)
      {
         return err;
      }
      if( (err = writer.WriteU32(prev_version)) != MetaIoError.OK)
      {
         return err;
      }
      return err;
   }
   public virtual MetaIoError read(IDataReader reader)
   {
      MetaIoError err = MetaIoError.OK;
      err = reader.BeginArray();
      if(err != MetaIoError.OK)
      {
         // As in DataWorldDiff, end of input at the opening array is reported as WrongStructure.
         return err == MetaIoError.EofToken ? MetaIoError.WrongStructure : err;
      }
      err = readFields(reader);
      if(err != MetaIoError.OK)
      {
         return err;
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK)
      {
         return err;
      }
      return err;
   }
   public virtual MetaIoError readFields(IDataReader reader)
   {
      MetaIoError err = MetaIoError.OK;
      // world.read resets and fills the world again by itself; this reset also zeroes prev_version
      // so a failed read leaves no old version behind.
      reset();
      if( (err = world.read(reader)) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataDiff.world', " + err);
         return err;
      }
      // prev_version is required: unlike the tail fields inside the world, a missing value here is
      // a logged error and the read fails.
      if( (err = reader.ReadU32(ref prev_version)) != MetaIoError.OK)
      {
         MetaHelper.LogError("Failed read 'DataDiff.prev_version', " + err);
         return err;
      }
      return err;
   }
   /// <summary>
   /// Two items, the world array and prev_version, matching what writeFields emits.
   /// </summary>
   public virtual int getFieldsCount()
   {
      return 2;
   }
}
}
