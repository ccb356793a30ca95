/*
 * Holds a configuration record made of a list of nested item records, three scalar floats and
 * sixteen tables of uint or float values, and moves it between memory and an
 * IDataWriter/IDataReader stream. Serialization is positional. write wraps writeFields in one
 * array sized by getFieldsCount. writeFields emits the base fields, then items, then the three
 * floats, then each table as its own nested array. read and readFields walk the exact same order,
 * so writeFields, readFields and getFieldsCount have to be edited together. reset empties every
 * field and is called first by both copyFrom and readFields, so neither ever merges new data into
 * old contents. clone and copy give a copy that shares no list and no item record of this class
 * with its source.
 */
using System.Collections.Generic;

namespace game
{
  /// <summary>
  /// Each of reset, copyFrom, writeFields and readFields calls the ConfBase version before it
  /// touches this class's own fields, so base fields come first both in copies and in the stream.
  /// </summary>
  public class ConfLocationLevelDifficulty : ConfBase, IMetaStruct
  {
    /// <summary>
    /// Nested records that are serialized one per element of a nested array. copyFrom copies them
    /// into new instances instead of sharing references with the source.
    /// </summary>
    public List<ConfLocationLevelDifficultyItem> items = new List<ConfLocationLevelDifficultyItem>();
    /// <summary>
    /// ObscuredFloat keeps its value in an obscured in-memory form and converts implicitly to and
    /// from float. That conversion is how 0f is assigned here, how writeFields passes the field to
    /// WriteFloat, and how readFields stores the float it reads.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat armor_delta_ratio = 0f;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat weapon_delta_ratio = 0f;
    /// <summary>
    /// Sits in the stream right after weapon_delta_ratio and before the first table, so its
    /// position is fixed by the order of the write and read blocks, not by its name.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat equip_exp_grow = 0f;
    /// <summary>
    /// The ehp, armor, focus and quiver tables are uint lists written with WriteU32 and read with
    /// ReadU32. A null list is written as an empty array, and after readFields each list is a
    /// non-null list, because reset replaces nulls first.
    /// </summary>
    public List<uint> ehp2levels_ranged = new List<uint>();
    public List<uint> ehp2levels_melee = new List<uint>();
    /// <summary>
    /// Each _no_adjust list is a separate stream element from its plain counterpart. Nothing in
    /// this class derives one from the other.
    /// </summary>
    public List<uint> ehp2levels_ranged_no_adjust = new List<uint>();
    public List<uint> ehp2levels_melee_no_adjust = new List<uint>();
    public List<uint> armor2levels_ranged = new List<uint>();
    public List<uint> armor2levels_melee = new List<uint>();
    public List<uint> focus2levels = new List<uint>();
    public List<uint> quiver2levels = new List<uint>();
    /// <summary>
    /// The four weapon tables are the only float tables. They go through WriteFloat and ReadFloat,
    /// while every other table except items uses the U32 calls.
    /// </summary>
    public List<float> weapon2levels_ranged = new List<float>();
    public List<float> weapon2levels_melee = new List<float>();
    public List<float> weapon2levels_ranged_no_adjust = new List<float>();
    public List<float> weapon2levels_melee_no_adjust = new List<float>();
    /// <summary>
    /// In both the write and read blocks the effect pairs put the _no_adjust list first, which is
    /// the reverse of the ehp and weapon pairs. Any reordering has to be made identically on both
    /// sides.
    /// </summary>
    public List<uint> effect_resist2levels_no_adjust = new List<uint>();
    public List<uint> effect_resist2levels = new List<uint>();
    public List<uint> effect_attack2levels_no_adjust = new List<uint>();
    public List<uint> effect_attack2levels = new List<uint>();

    /// <summary>
    /// Must stay equal to the literal returned by CLASS_ID. The two are separate literals, so
    /// changing one alone makes the static and instance identifiers disagree.
    /// </summary>
    public static uint STATIC_CLASS_ID = 39105058;
    
    /// <summary>
    /// Reads no field, so every instance returns the same value, including one just created or
    /// reset.
    /// </summary>
    public uint CLASS_ID()
    {
      return 39105058;
    }
    
    /// <summary>
    /// A fixed string. Renaming the class does not change what this returns.
    /// </summary>
    public string CLASS_NAME()
    {
      return "ConfLocationLevelDifficulty";
    }

    /// <summary>
    /// Brings this class's fields back to their initial state: the three scalars at 0 and every
    /// list empty. Lists are cleared rather than reallocated, and List.Clear keeps the existing
    /// capacity, so an object reused across many reads does not reallocate its buffers each time.
    /// </summary>
    public void reset()
    {
      // Runs before the own fields are cleared, so every path that goes through reset also resets
      // the base, including copyFrom and readFields.
      base.reset();
      // The fields are public and can be set to null from outside. Replacing a null with a new
      // list here keeps the following Clear from throwing NullReferenceException. The same guard
      // is repeated for every list below.
      if (items == null) items = new List<ConfLocationLevelDifficultyItem>();
      items.Clear();
      // Scalars have no null case and are simply set back to zero through the implicit float
      // conversion.
      armor_delta_ratio = 0f;
      weapon_delta_ratio = 0f;
      equip_exp_grow = 0f;
      if (ehp2levels_ranged == null) ehp2levels_ranged = new List<uint>();
      ehp2levels_ranged.Clear();
      if (ehp2levels_melee == null) ehp2levels_melee = new List<uint>();
      ehp2levels_melee.Clear();
      if (ehp2levels_ranged_no_adjust == null) ehp2levels_ranged_no_adjust = new List<uint>();
      ehp2levels_ranged_no_adjust.Clear();
      if (ehp2levels_melee_no_adjust == null) ehp2levels_melee_no_adjust = new List<uint>();
      ehp2levels_melee_no_adjust.Clear();
      if (armor2levels_ranged == null) armor2levels_ranged = new List<uint>();
      armor2levels_ranged.Clear();
      if (armor2levels_melee == null) armor2levels_melee = new List<uint>();
      armor2levels_melee.Clear();
      if (focus2levels == null) focus2levels = new List<uint>();
      focus2levels.Clear();
      if (quiver2levels == null) quiver2levels = new List<uint>();
      quiver2levels.Clear();
      if (weapon2levels_ranged == null) weapon2levels_ranged = new List<float>();
      weapon2levels_ranged.Clear();
      if (weapon2levels_melee == null) weapon2levels_melee = new List<float>();
      weapon2levels_melee.Clear();
      if (weapon2levels_ranged_no_adjust == null) weapon2levels_ranged_no_adjust = new List<float>();
      weapon2levels_ranged_no_adjust.Clear();
      if (weapon2levels_melee_no_adjust == null) weapon2levels_melee_no_adjust = new List<float>();
      weapon2levels_melee_no_adjust.Clear();
      if (effect_resist2levels_no_adjust == null) effect_resist2levels_no_adjust = new List<uint>();
      effect_resist2levels_no_adjust.Clear();
      if (effect_resist2levels == null) effect_resist2levels = new List<uint>();
      effect_resist2levels.Clear();
      if (effect_attack2levels_no_adjust == null) effect_attack2levels_no_adjust = new List<uint>();
      effect_attack2levels_no_adjust.Clear();
      if (effect_attack2levels == null) effect_attack2levels = new List<uint>();
      effect_attack2levels.Clear();
    }
    
    /// <summary>
    /// The IMetaStruct entry point. The cast throws InvalidCastException when other is a different
    /// IMetaStruct type, and a null other passes through the cast unchanged into copyFrom.
    /// </summary>
    public override void copy(IMetaStruct other)
    {
      copyFrom((ConfLocationLevelDifficulty)other);
    }
    
    /// <summary>
    /// Produces a copy by first emptying this object with reset and then appending the source's
    /// contents. Because of that order, calling copyFrom twice with the same source yields the same
    /// lists, not doubled ones. Every loop tests other's list for null before Count, so a null list
    /// on the source is copied as an empty list.
    /// </summary>
    public void copyFrom(ConfLocationLevelDifficulty other)
    {
      reset();
      // Base fields are copied after reset, so the base reset inside reset cannot wipe what was
      // just copied.
      base.copyFrom(other);
      // Each source item gets a new instance filled by its own copyFrom, so later changes to
      // other.items or its elements do not show up here.
      for (int i = 0; other.items != null && i < other.items.Count; ++i)
      {
        var v = new ConfLocationLevelDifficultyItem();
        v.copyFrom(other.items[i]);
        items.Add(v);
      }
      // The scalars are assigned by value; there is no list to share.
      armor_delta_ratio = other.armor_delta_ratio;
      weapon_delta_ratio = other.weapon_delta_ratio;
      equip_exp_grow = other.equip_exp_grow;
      // Elements are appended one at a time into this object's own list, so the two objects never
      // hold the same List instance. Example: if other.ehp2levels_ranged is [10, 20], this list
      // ends as [10, 20] with Count 2, whatever it held before the call.
      for (int i = 0; other.ehp2levels_ranged != null && i < other.ehp2levels_ranged.Count; ++i)
      {
        ehp2levels_ranged.Add(other.ehp2levels_ranged[i]);
      }
      for (int i = 0; other.ehp2levels_melee != null && i < other.ehp2levels_melee.Count; ++i)
      {
        ehp2levels_melee.Add(other.ehp2levels_melee[i]);
      }
      for (int i = 0; other.ehp2levels_ranged_no_adjust != null && i < other.ehp2levels_ranged_no_adjust.Count; ++i)
      {
        ehp2levels_ranged_no_adjust.Add(other.ehp2levels_ranged_no_adjust[i]);
      }
      for (int i = 0; other.ehp2levels_melee_no_adjust != null && i < other.ehp2levels_melee_no_adjust.Count; ++i)
      {
        ehp2levels_melee_no_adjust.Add(other.ehp2levels_melee_no_adjust[i]);
      }
      for (int i = 0; other.armor2levels_ranged != null && i < other.armor2levels_ranged.Count; ++i)
      {
        armor2levels_ranged.Add(other.armor2levels_ranged[i]);
      }
      for (int i = 0; other.armor2levels_melee != null && i < other.armor2levels_melee.Count; ++i)
      {
        armor2levels_melee.Add(other.armor2levels_melee[i]);
      }
      for (int i = 0; other.focus2levels != null && i < other.focus2levels.Count; ++i)
      {
        focus2levels.Add(other.focus2levels[i]);
      }
      for (int i = 0; other.quiver2levels != null && i < other.quiver2levels.Count; ++i)
      {
        quiver2levels.Add(other.quiver2levels[i]);
      }
      // The float tables are copied the same way. Their elements are plain floats, so each value
      // is copied exactly.
      for (int i = 0; other.weapon2levels_ranged != null && i < other.weapon2levels_ranged.Count; ++i)
      {
        weapon2levels_ranged.Add(other.weapon2levels_ranged[i]);
      }
      for (int i = 0; other.weapon2levels_melee != null && i < other.weapon2levels_melee.Count; ++i)
      {
        weapon2levels_melee.Add(other.weapon2levels_melee[i]);
      }
      for (int i = 0; other.weapon2levels_ranged_no_adjust != null && i < other.weapon2levels_ranged_no_adjust.Count; ++i)
      {
        weapon2levels_ranged_no_adjust.Add(other.weapon2levels_ranged_no_adjust[i]);
      }
      for (int i = 0; other.weapon2levels_melee_no_adjust != null && i < other.weapon2levels_melee_no_adjust.Count; ++i)
      {
        weapon2levels_melee_no_adjust.Add(other.weapon2levels_melee_no_adjust[i]);
      }
      for (int i = 0; other.effect_resist2levels_no_adjust != null && i < other.effect_resist2levels_no_adjust.Count; ++i)
      {
        effect_resist2levels_no_adjust.Add(other.effect_resist2levels_no_adjust[i]);
      }
      for (int i = 0; other.effect_resist2levels != null && i < other.effect_resist2levels.Count; ++i)
      {
        effect_resist2levels.Add(other.effect_resist2levels[i]);
      }
      for (int i = 0; other.effect_attack2levels_no_adjust != null && i < other.effect_attack2levels_no_adjust.Count; ++i)
      {
        effect_attack2levels_no_adjust.Add(other.effect_attack2levels_no_adjust[i]);
      }
      for (int i = 0; other.effect_attack2levels != null && i < other.effect_attack2levels.Count; ++i)
      {
        effect_attack2levels.Add(other.effect_attack2levels[i]);
      }
    }

    /// <summary>
    /// Builds a fresh instance and fills it through copy, so the result is independent of this
    /// object. The return type is IMetaStruct, and callers need a cast to reach the fields.
    /// </summary>
    public override IMetaStruct clone()
    {
      var c = new ConfLocationLevelDifficulty();
      c.copy(this);
      return c;
    }
    
    /// <summary>
    /// Frames the whole record as one array whose announced length is getFieldsCount(), then lets
    /// writeFields write the contents. On the first error it returns that error at once, so no
    /// EndArray is written for the record after a failure.
    /// </summary>
    public override MetaIoError write(IDataWriter writer)
    {
      var err = MetaIoError.None;
      
      // The announced count is never compared with what writeFields actually writes. Keeping
      // getFieldsCount in agreement with the field list is a manual rule.
      err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.None)
        return err;
      
      err = writeFields(writer);
      if (err != MetaIoError.None)
        return err;
      
      return writer.EndArray();
    }

    /// <summary>
    /// Writes the base fields, then this class's twenty values (items, three floats, sixteen
    /// tables) in a fixed order with no names or tags. Example: with two items, armor_delta_ratio
    /// 1.5 and ehp2levels_ranged [10, 20], the output is the base values, an array of the two item
    /// records, 1.5, the other two floats, an array [10, 20], then the remaining fifteen arrays.
    /// The first result that is not None is returned unchanged and nothing after it is written.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      var err = MetaIoError.None;
      if ((err = base.writeFields(writer)) != MetaIoError.None)
        return err;

      // A null items list is written as an array of length zero. The loop condition repeats the
      // null check, so the array framing is present in the stream either way.
      if ((err = writer.BeginArray(items != null ? items.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; items != null && i < items.Count; ++i)
      {
        // Each item is written with its full write, not writeFields, which is why readFields reads
        // items back with read.
        if ((err = items[i].write(writer)) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      // The ObscuredFloat is passed where WriteFloat takes a float, relying on the implicit
      // conversion to the plain value.
      if ((err = writer.WriteFloat(armor_delta_ratio)) != MetaIoError.None)
        return err;

      if ((err = writer.WriteFloat(weapon_delta_ratio)) != MetaIoError.None)
        return err;

      if ((err = writer.WriteFloat(equip_exp_grow)) != MetaIoError.None)
        return err;

      // From here every table follows one pattern: BeginArray with the list's count (0 when null),
      // one write per element, then EndArray. A failure at any step stops the method.
      if ((err = writer.BeginArray(ehp2levels_ranged != null ? ehp2levels_ranged.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; ehp2levels_ranged != null && i < ehp2levels_ranged.Count; ++i)
      {
        if ((err = writer.WriteU32(ehp2levels_ranged[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(ehp2levels_melee != null ? ehp2levels_melee.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; ehp2levels_melee != null && i < ehp2levels_melee.Count; ++i)
      {
        if ((err = writer.WriteU32(ehp2levels_melee[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(ehp2levels_ranged_no_adjust != null ? ehp2levels_ranged_no_adjust.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; ehp2levels_ranged_no_adjust != null && i < ehp2levels_ranged_no_adjust.Count; ++i)
      {
        if ((err = writer.WriteU32(ehp2levels_ranged_no_adjust[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(ehp2levels_melee_no_adjust != null ? ehp2levels_melee_no_adjust.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; ehp2levels_melee_no_adjust != null && i < ehp2levels_melee_no_adjust.Count; ++i)
      {
        if ((err = writer.WriteU32(ehp2levels_melee_no_adjust[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(armor2levels_ranged != null ? armor2levels_ranged.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; armor2levels_ranged != null && i < armor2levels_ranged.Count; ++i)
      {
        if ((err = writer.WriteU32(armor2levels_ranged[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(armor2levels_melee != null ? armor2levels_melee.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; armor2levels_melee != null && i < armor2levels_melee.Count; ++i)
      {
        if ((err = writer.WriteU32(armor2levels_melee[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(focus2levels != null ? focus2levels.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; focus2levels != null && i < focus2levels.Count; ++i)
      {
        if ((err = writer.WriteU32(focus2levels[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(quiver2levels != null ? quiver2levels.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; quiver2levels != null && i < quiver2levels.Count; ++i)
      {
        if ((err = writer.WriteU32(quiver2levels[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      // The weapon tables switch to WriteFloat. readFields reads them with ReadFloat, and changing
      // the type on one side only would misalign every value after it.
      if ((err = writer.BeginArray(weapon2levels_ranged != null ? weapon2levels_ranged.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; weapon2levels_ranged != null && i < weapon2levels_ranged.Count; ++i)
      {
        if ((err = writer.WriteFloat(weapon2levels_ranged[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(weapon2levels_melee != null ? weapon2levels_melee.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; weapon2levels_melee != null && i < weapon2levels_melee.Count; ++i)
      {
        if ((err = writer.WriteFloat(weapon2levels_melee[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(weapon2levels_ranged_no_adjust != null ? weapon2levels_ranged_no_adjust.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; weapon2levels_ranged_no_adjust != null && i < weapon2levels_ranged_no_adjust.Count; ++i)
      {
        if ((err = writer.WriteFloat(weapon2levels_ranged_no_adjust[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(weapon2levels_melee_no_adjust != null ? weapon2levels_melee_no_adjust.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; weapon2levels_melee_no_adjust != null && i < weapon2levels_melee_no_adjust.Count; ++i)
      {
        if ((err = writer.WriteFloat(weapon2levels_melee_no_adjust[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      // The resist and attack tables are written with the _no_adjust list of each pair first,
      // matching the order readFields expects.
      if ((err = writer.BeginArray(effect_resist2levels_no_adjust != null ? effect_resist2levels_no_adjust.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; effect_resist2levels_no_adjust != null && i < effect_resist2levels_no_adjust.Count; ++i)
      {
        if ((err = writer.WriteU32(effect_resist2levels_no_adjust[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(effect_resist2levels != null ? effect_resist2levels.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; effect_resist2levels != null && i < effect_resist2levels.Count; ++i)
      {
        if ((err = writer.WriteU32(effect_resist2levels[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(effect_attack2levels_no_adjust != null ? effect_attack2levels_no_adjust.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; effect_attack2levels_no_adjust != null && i < effect_attack2levels_no_adjust.Count; ++i)
      {
        if ((err = writer.WriteU32(effect_attack2levels_no_adjust[i])) != MetaIoError.None)
          return err;
      }

      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
      
      if ((err = writer.BeginArray(effect_attack2levels != null ? effect_attack2levels.Count : 0)) != MetaIoError.None)
        return err;
      
      for (int i = 0; effect_attack2levels != null && i < effect_attack2levels.Count; ++i)
      {
        if ((err = writer.WriteU32(effect_attack2levels[i])) != MetaIoError.None)
          return err;
      }

      // Closes only the last table. The outer record array opened in write is closed there, not
      // here.
      if ((err = writer.EndArray()) != MetaIoError.None)
        return err;
    
      // err is None at this point only if every write above succeeded.
      return err;
    }

    /// <summary>
    /// Mirrors write: it opens the record array, fills the object through readFields, then closes
    /// the array. The element count of the record array is never compared with getFieldsCount in
    /// this method.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
      var err = MetaIoError.None;

      err = reader.BeginArray();
      // An UnexpectedEndOfArray from this opening BeginArray is reported as WrongFieldsCount, and
      // any other error passes through unchanged. This remapping applies only here; the same error
      // code from readFields or EndArray is returned as is.
      if (err != MetaIoError.None)
        return err == MetaIoError.UnexpectedEndOfArray ? MetaIoError.WrongFieldsCount : err;

      err = readFields(reader);
      if (err != MetaIoError.None)
        return err;
      
      err = reader.EndArray();
      if (err != MetaIoError.None)
        return err;
      
      return err;
    }

    /// <summary>
    /// Empties the object with reset and then refills it in exactly the order writeFields uses. On
    /// failure it returns at once with no rollback: fields read so far keep their new values and
    /// the rest stay empty or zero from reset. Failures of BeginArray, element reads and EndArray
    /// are logged through MetaHelper.LogError with the field name and step, while GetArraySize
    /// failures return without a log entry.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      var err = MetaIoError.None;
      // reset runs before base.readFields, so old list contents never survive a read, even when it
      // fails on the very first field.
      reset();

      if ((err = base.readFields(reader)) != MetaIoError.None)
        return err;

      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.items.BeginArray', " + err);
        return err;
      }

      // The size is read right after BeginArray and drives a countdown loop. A size of 0 or below
      // skips the loop, leaving the list empty.
      int num_items = 0;
      err = reader.GetArraySize(ref num_items);
      if (err != MetaIoError.None)
        return err;
      
      // Capacity is raised only when it is too small and is never lowered. Example: with a
      // capacity of 4 and num_items of 10 it becomes 10 before any Add; with a capacity of 16 it
      // stays 16.
      if (items.Capacity < num_items)
        items.Capacity = num_items;
      
      // num_items is consumed as the loop counter and is 0 when the loop ends, so it cannot be
      // reused afterwards as the element count.
      for (; num_items > 0; --num_items)
      {
        var val = new ConfLocationLevelDifficultyItem();
        // A new record is read with its full read, matching the write used for items in
        // writeFields.
        if ((err = val.read(reader)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.items.[]', " + err);
          return err;
        }

        // Added only after its read succeeds, so a record that failed to read is never left in the
        // list.
        items.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.items.EndArray', " + err);
        return err;
      }
      
      {
        // Each scalar is read into a local and stored only on success. A failed read leaves the
        // field at the 0 set by reset.
        var val = 0.0f;
        if ((err = reader.ReadFloat(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.armor_delta_ratio', " + err);
          return err;
        }
        armor_delta_ratio = val;
      }

      {
        var val = 0.0f;
        if ((err = reader.ReadFloat(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon_delta_ratio', " + err);
          return err;
        }
        weapon_delta_ratio = val;
      }

      {
        var val = 0.0f;
        if ((err = reader.ReadFloat(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.equip_exp_grow', " + err);
          return err;
        }
        equip_exp_grow = val;
      }

      // Every uint table below repeats one shape: BeginArray, GetArraySize, capacity check, a
      // countdown loop of ReadU32, then EndArray. Each log message names the field and the step
      // that failed.
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_ranged.BeginArray', " + err);
        return err;
      }

      int num_ehp2levels_ranged = 0;
      err = reader.GetArraySize(ref num_ehp2levels_ranged);
      if (err != MetaIoError.None)
        return err;
      
      if (ehp2levels_ranged.Capacity < num_ehp2levels_ranged)
        ehp2levels_ranged.Capacity = num_ehp2levels_ranged;
      
      for (; num_ehp2levels_ranged > 0; --num_ehp2levels_ranged)
      {
        var val = 0U;
        // Each value goes into a fresh local and is added only after a successful ReadU32. A
        // failure partway through keeps the elements already added.
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_ranged.[]', " + err);
          return err;
        }

        ehp2levels_ranged.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_ranged.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_melee.BeginArray', " + err);
        return err;
      }

      int num_ehp2levels_melee = 0;
      err = reader.GetArraySize(ref num_ehp2levels_melee);
      if (err != MetaIoError.None)
        return err;
      
      if (ehp2levels_melee.Capacity < num_ehp2levels_melee)
        ehp2levels_melee.Capacity = num_ehp2levels_melee;
      
      for (; num_ehp2levels_melee > 0; --num_ehp2levels_melee)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_melee.[]', " + err);
          return err;
        }

        ehp2levels_melee.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_melee.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_ranged_no_adjust.BeginArray', " + err);
        return err;
      }

      int num_ehp2levels_ranged_no_adjust = 0;
      err = reader.GetArraySize(ref num_ehp2levels_ranged_no_adjust);
      if (err != MetaIoError.None)
        return err;
      
      if (ehp2levels_ranged_no_adjust.Capacity < num_ehp2levels_ranged_no_adjust)
        ehp2levels_ranged_no_adjust.Capacity = num_ehp2levels_ranged_no_adjust;
      
      for (; num_ehp2levels_ranged_no_adjust > 0; --num_ehp2levels_ranged_no_adjust)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_ranged_no_adjust.[]', " + err);
          return err;
        }

        ehp2levels_ranged_no_adjust.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_ranged_no_adjust.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_melee_no_adjust.BeginArray', " + err);
        return err;
      }

      int num_ehp2levels_melee_no_adjust = 0;
      err = reader.GetArraySize(ref num_ehp2levels_melee_no_adjust);
      if (err != MetaIoError.None)
        return err;
      
      if (ehp2levels_melee_no_adjust.Capacity < num_ehp2levels_melee_no_adjust)
        ehp2levels_melee_no_adjust.Capacity = num_ehp2levels_melee_no_adjust;
      
      for (; num_ehp2levels_melee_no_adjust > 0; --num_ehp2levels_melee_no_adjust)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_melee_no_adjust.[]', " + err);
          return err;
        }

        ehp2levels_melee_no_adjust.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.ehp2levels_melee_no_adjust.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.armor2levels_ranged.BeginArray', " + err);
        return err;
      }

      int num_armor2levels_ranged = 0;
      err = reader.GetArraySize(ref num_armor2levels_ranged);
      if (err != MetaIoError.None)
        return err;
      
      if (armor2levels_ranged.Capacity < num_armor2levels_ranged)
        armor2levels_ranged.Capacity = num_armor2levels_ranged;
      
      for (; num_armor2levels_ranged > 0; --num_armor2levels_ranged)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.armor2levels_ranged.[]', " + err);
          return err;
        }

        armor2levels_ranged.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.armor2levels_ranged.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.armor2levels_melee.BeginArray', " + err);
        return err;
      }

      int num_armor2levels_melee = 0;
      err = reader.GetArraySize(ref num_armor2levels_melee);
      if (err != MetaIoError.None)
        return err;
      
      if (armor2levels_melee.Capacity < num_armor2levels_melee)
        armor2levels_melee.Capacity = num_armor2levels_melee;
      
      for (; num_armor2levels_melee > 0; --num_armor2levels_melee)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.armor2levels_melee.[]', " + err);
          return err;
        }

        armor2levels_melee.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.armor2levels_melee.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.focus2levels.BeginArray', " + err);
        return err;
      }

      int num_focus2levels = 0;
      err = reader.GetArraySize(ref num_focus2levels);
      if (err != MetaIoError.None)
        return err;
      
      if (focus2levels.Capacity < num_focus2levels)
        focus2levels.Capacity = num_focus2levels;
      
      for (; num_focus2levels > 0; --num_focus2levels)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.focus2levels.[]', " + err);
          return err;
        }

        focus2levels.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.focus2levels.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.quiver2levels.BeginArray', " + err);
        return err;
      }

      int num_quiver2levels = 0;
      err = reader.GetArraySize(ref num_quiver2levels);
      if (err != MetaIoError.None)
        return err;
      
      if (quiver2levels.Capacity < num_quiver2levels)
        quiver2levels.Capacity = num_quiver2levels;
      
      for (; num_quiver2levels > 0; --num_quiver2levels)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.quiver2levels.[]', " + err);
          return err;
        }

        quiver2levels.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.quiver2levels.EndArray', " + err);
        return err;
      }
      
      // The four weapon tables are read with ReadFloat, matching WriteFloat in writeFields.
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_ranged.BeginArray', " + err);
        return err;
      }

      int num_weapon2levels_ranged = 0;
      err = reader.GetArraySize(ref num_weapon2levels_ranged);
      if (err != MetaIoError.None)
        return err;
      
      if (weapon2levels_ranged.Capacity < num_weapon2levels_ranged)
        weapon2levels_ranged.Capacity = num_weapon2levels_ranged;
      
      for (; num_weapon2levels_ranged > 0; --num_weapon2levels_ranged)
      {
        var val = 0.0f;
        // Both locals are declared as float (initialised with 0.0f), so the later assignment to
        // val copies the value unchanged.
        var dbl_val = 0.0f;
        if ((err = reader.ReadFloat(ref dbl_val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_ranged.[]', " + err);
          return err;
        }
        val = dbl_val;
        weapon2levels_ranged.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_ranged.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_melee.BeginArray', " + err);
        return err;
      }

      int num_weapon2levels_melee = 0;
      err = reader.GetArraySize(ref num_weapon2levels_melee);
      if (err != MetaIoError.None)
        return err;
      
      if (weapon2levels_melee.Capacity < num_weapon2levels_melee)
        weapon2levels_melee.Capacity = num_weapon2levels_melee;
      
      for (; num_weapon2levels_melee > 0; --num_weapon2levels_melee)
      {
        var val = 0.0f;
        var dbl_val = 0.0f;
        if ((err = reader.ReadFloat(ref dbl_val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_melee.[]', " + err);
          return err;
        }
        val = dbl_val;
        weapon2levels_melee.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_melee.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_ranged_no_adjust.BeginArray', " + err);
        return err;
      }

      int num_weapon2levels_ranged_no_adjust = 0;
      err = reader.GetArraySize(ref num_weapon2levels_ranged_no_adjust);
      if (err != MetaIoError.None)
        return err;
      
      if (weapon2levels_ranged_no_adjust.Capacity < num_weapon2levels_ranged_no_adjust)
        weapon2levels_ranged_no_adjust.Capacity = num_weapon2levels_ranged_no_adjust;
      
      for (; num_weapon2levels_ranged_no_adjust > 0; --num_weapon2levels_ranged_no_adjust)
      {
        var val = 0.0f;
        var dbl_val = 0.0f;
        if ((err = reader.ReadFloat(ref dbl_val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_ranged_no_adjust.[]', " + err);
          return err;
        }
        val = dbl_val;
        weapon2levels_ranged_no_adjust.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_ranged_no_adjust.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_melee_no_adjust.BeginArray', " + err);
        return err;
      }

      int num_weapon2levels_melee_no_adjust = 0;
      err = reader.GetArraySize(ref num_weapon2levels_melee_no_adjust);
      if (err != MetaIoError.None)
        return err;
      
      if (weapon2levels_melee_no_adjust.Capacity < num_weapon2levels_melee_no_adjust)
        weapon2levels_melee_no_adjust.Capacity = num_weapon2levels_melee_no_adjust;
      
      for (; num_weapon2levels_melee_no_adjust > 0; --num_weapon2levels_melee_no_adjust)
      {
        var val = 0.0f;
        var dbl_val = 0.0f;
        if ((err = reader.ReadFloat(ref dbl_val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_melee_no_adjust.[]', " + err);
          return err;
        }
        val = dbl_val;
        weapon2levels_melee_no_adjust.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.weapon2levels_melee_no_adjust.EndArray', " + err);
        return err;
      }
      
      // The resist pair is read with the _no_adjust list first, in the same order writeFields
      // writes it.
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_resist2levels_no_adjust.BeginArray', " + err);
        return err;
      }

      int num_effect_resist2levels_no_adjust = 0;
      err = reader.GetArraySize(ref num_effect_resist2levels_no_adjust);
      if (err != MetaIoError.None)
        return err;
      
      if (effect_resist2levels_no_adjust.Capacity < num_effect_resist2levels_no_adjust)
        effect_resist2levels_no_adjust.Capacity = num_effect_resist2levels_no_adjust;
      
      for (; num_effect_resist2levels_no_adjust > 0; --num_effect_resist2levels_no_adjust)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_resist2levels_no_adjust.[]', " + err);
          return err;
        }

        effect_resist2levels_no_adjust.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_resist2levels_no_adjust.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_resist2levels.BeginArray', " + err);
        return err;
      }

      int num_effect_resist2levels = 0;
      err = reader.GetArraySize(ref num_effect_resist2levels);
      if (err != MetaIoError.None)
        return err;
      
      if (effect_resist2levels.Capacity < num_effect_resist2levels)
        effect_resist2levels.Capacity = num_effect_resist2levels;
      
      for (; num_effect_resist2levels > 0; --num_effect_resist2levels)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_resist2levels.[]', " + err);
          return err;
        }

        effect_resist2levels.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_resist2levels.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_attack2levels_no_adjust.BeginArray', " + err);
        return err;
      }

      int num_effect_attack2levels_no_adjust = 0;
      err = reader.GetArraySize(ref num_effect_attack2levels_no_adjust);
      if (err != MetaIoError.None)
        return err;
      
      if (effect_attack2levels_no_adjust.Capacity < num_effect_attack2levels_no_adjust)
        effect_attack2levels_no_adjust.Capacity = num_effect_attack2levels_no_adjust;
      
      for (; num_effect_attack2levels_no_adjust > 0; --num_effect_attack2levels_no_adjust)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_attack2levels_no_adjust.[]', " + err);
          return err;
        }

        effect_attack2levels_no_adjust.Add(val);
      }

      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_attack2levels_no_adjust.EndArray', " + err);
        return err;
      }
      
      if ((err = reader.BeginArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_attack2levels.BeginArray', " + err);
        return err;
      }

      int num_effect_attack2levels = 0;
      err = reader.GetArraySize(ref num_effect_attack2levels);
      if (err != MetaIoError.None)
        return err;
      
      if (effect_attack2levels.Capacity < num_effect_attack2levels)
        effect_attack2levels.Capacity = num_effect_attack2levels;
      
      for (; num_effect_attack2levels > 0; --num_effect_attack2levels)
      {
        var val = 0U;
        if ((err = reader.ReadU32(ref val)) != MetaIoError.None)
        {
          MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_attack2levels.[]', " + err);
          return err;
        }

        effect_attack2levels.Add(val);
      }

      // Closes only the last table. The record array is closed by read after this method returns.
      if ((err = reader.EndArray()) != MetaIoError.None)
      {
        MetaHelper.LogError("Failed read 'ConfLocationLevelDifficulty.effect_attack2levels.EndArray', " + err);
        return err;
      }
    
      // None here means the base fields and all twenty values of this class were read.
      return err;
    }

    /// <summary>
    /// write announces this number as the length of the record array. This class writes twenty
    /// values of its own after the base fields, so the number has to change with writeFields
    /// whenever a field is added or removed.
    /// </summary>
    public override int getFieldsCount()
    {
      return 22;
    }
  }
}
