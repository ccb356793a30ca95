/*
 * Holds nine content lists and handles resetting, deep-copying and serializing them. write opens
 * an outer array sized by getFieldsCount and calls writeFields, which emits one inner array per
 * list in field order. read opens the outer array and calls readFields, which resets the lists and
 * parses the inner arrays in the same order; then read closes the outer array. copy and clone both
 * go through copyFrom, which resets the target and then builds a new element for each source
 * element. writeFields and readFields must keep the same list order, and readFields and copyFrom
 * depend on reset leaving every list non-null.
 */
using System;
using System.Collections.Generic;

namespace game
{

  /// <summary>
  /// Record holding nine lists of content data, written as an outer array of nine inner arrays in
  /// field order. The last three lists are optional when read, so data written before they were
  /// added still loads.
  /// </summary>
  [LiMetaStruct]
  public class DataCollections : IMetaStruct
  {
    /// <summary>
    /// The declaration order is also the wire order. writeFields and readFields both handle the
    /// lists in this sequence, starting with migrations and ending with companions.
    /// </summary>
    public List<DataMigrate> migrations = new List<DataMigrate>();
    public List<DataItem> items = new List<DataItem>();
    public List<DataRegion> regions = new List<DataRegion>();
    public List<DataDungeon> dungeons = new List<DataDungeon>();
    public List<DataGate> gates = new List<DataGate>();
    public List<DataBooster> boosters = new List<DataBooster>();
    /// <summary>
    /// readFields parses the lists from here on as optional. The six lists above must all be
    /// present in the data.
    /// </summary>
    public List<DataInventoryInfo> inventories = new List<DataInventoryInfo>();
    public List<DataTreasureSearchDungeon> ts_dungeons = new List<DataTreasureSearchDungeon>();
    public List<DataCompanion> companions = new List<DataCompanion>();


    /// <summary>
    /// CLASS_ID returns the literal and does not read this field. Assigning a new value to
    /// STATIC_CLASS_ID therefore leaves what CLASS_ID returns unchanged.
    /// </summary>
    static public UInt32 STATIC_CLASS_ID = 16951302;
    public UInt32 CLASS_ID() {return 16951302;}
    public string CLASS_NAME() {return "DataCollections";}
    /// <summary>
    /// After reset every list is non-null and empty. Later code relies on this and calls Add and
    /// Capacity without null checks.
    /// </summary>
    public void reset()
    {
      // The null test must run first because any public field may have been set to null from
      // outside. Clear empties the existing list object, so other code that holds a reference to
      // it sees it emptied too.
      if(migrations == null) migrations = new List<DataMigrate>();
      migrations.Clear();

      if(items == null) items = new List<DataItem>();
      items.Clear();

      if(regions == null) regions = new List<DataRegion>();
      regions.Clear();

      if(dungeons == null) dungeons = new List<DataDungeon>();
      dungeons.Clear();

      if(gates == null) gates = new List<DataGate>();
      gates.Clear();

      if(boosters == null) boosters = new List<DataBooster>();
      boosters.Clear();

      if(inventories == null) inventories = new List<DataInventoryInfo>();
      inventories.Clear();

      if(ts_dungeons == null) ts_dungeons = new List<DataTreasureSearchDungeon>();
      ts_dungeons.Clear();

      if(companions == null) companions = new List<DataCompanion>();
      companions.Clear();

    }
    /// <summary>
    /// The cast throws InvalidCastException if other is a different IMetaStruct type. A null other
    /// reaches copyFrom, which calls reset on the target and then throws NullReferenceException on
    /// other.migrations, so the target is left empty.
    /// </summary>
    [LiMetaMethod]
    public virtual void copy(IMetaStruct other) {this.copyFrom((DataCollections)other);}
    /// <summary>
    /// If other is this same instance, reset empties the lists before the loops read them. Every
    /// loop then runs zero times and the object ends up empty instead of unchanged.
    /// </summary>
    public void copyFrom(DataCollections other)
    {
      // Each element is copied into a fresh instance, so the copy shares no element objects with
      // the source. A null source list gives an empty list here rather than a null one.
      reset();
      // The loop checks for a null source list on every pass and keeps index order. For example, a
      // source with three migrations gives three new DataMigrate objects, added in positions 0, 1
      // and 2.
      for(int __i=0; other.migrations != null && __i<other.migrations.Count; __i++) {
        DataMigrate __new = new DataMigrate();
        __new.copyFrom(other.migrations[__i]);
        migrations.Add(__new);
      }
      for(int __i=0; other.items != null && __i<other.items.Count; __i++) {
        DataItem __new = new DataItem();
        __new.copyFrom(other.items[__i]);
        items.Add(__new);
      }
      for(int __i=0; other.regions != null && __i<other.regions.Count; __i++) {
        DataRegion __new = new DataRegion();
        __new.copyFrom(other.regions[__i]);
        regions.Add(__new);
      }
      for(int __i=0; other.dungeons != null && __i<other.dungeons.Count; __i++) {
        DataDungeon __new = new DataDungeon();
        __new.copyFrom(other.dungeons[__i]);
        dungeons.Add(__new);
      }
      for(int __i=0; other.gates != null && __i<other.gates.Count; __i++) {
        DataGate __new = new DataGate();
        __new.copyFrom(other.gates[__i]);
        gates.Add(__new);
      }
      for(int __i=0; other.boosters != null && __i<other.boosters.Count; __i++) {
        DataBooster __new = new DataBooster();
        __new.copyFrom(other.boosters[__i]);
        boosters.Add(__new);
      }
      for(int __i=0; other.inventories != null && __i<other.inventories.Count; __i++) {
        DataInventoryInfo __new = new DataInventoryInfo();
        __new.copyFrom(other.inventories[__i]);
        inventories.Add(__new);
      }
      for(int __i=0; other.ts_dungeons != null && __i<other.ts_dungeons.Count; __i++) {
        DataTreasureSearchDungeon __new = new DataTreasureSearchDungeon();
        __new.copyFrom(other.ts_dungeons[__i]);
        ts_dungeons.Add(__new);
      }
      for(int __i=0; other.companions != null && __i<other.companions.Count; __i++) {
        DataCompanion __new = new DataCompanion();
        __new.copyFrom(other.companions[__i]);
        companions.Add(__new);
      }
    }
    /// <summary>
    /// Goes through copy and then copyFrom, so the clone's elements are separate objects from the
    /// originals. The result is typed as IMetaStruct, and callers cast it back to DataCollections.
    /// </summary>
    [LiMetaMethod]
    public virtual IMetaStruct clone() {var cloned = new DataCollections(); cloned.copy(this); return cloned;}
    [LiMetaMethod]
    public virtual MetaIoError write(IDataWriter writer) {
      // Each writer call's result is checked straight away. On a failure the method returns that
      // first failing code and skips the remaining calls, including EndArray.
      MetaIoError err = MetaIoError.OK;
      // getFieldsCount supplies the outer array's element count, which is 9 here. writeFields must
      // emit exactly that many inner arrays.
      err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.OK) return err;
      err = writeFields(writer);
      if(err != MetaIoError.OK) return err;
      return writer.EndArray();
    }
    [LiMetaMethod]
    public virtual MetaIoError writeFields(IDataWriter writer) {
      MetaIoError err = MetaIoError.OK;
      // A null list is written as an empty array, so the array count and order always match what
      // readFields expects.
      err = writer.BeginArray(migrations != null ? migrations.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; migrations != null && _c < migrations.Count; _c++) {
        // Only the list itself is null-checked. A null element inside a list throws
        // NullReferenceException here instead of returning an error code.
        err = migrations[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(items != null ? items.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; items != null && _c < items.Count; _c++) {
        err = items[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(regions != null ? regions.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; regions != null && _c < regions.Count; _c++) {
        err = regions[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(dungeons != null ? dungeons.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; dungeons != null && _c < dungeons.Count; _c++) {
        err = dungeons[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(gates != null ? gates.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; gates != null && _c < gates.Count; _c++) {
        err = gates[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(boosters != null ? boosters.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; boosters != null && _c < boosters.Count; _c++) {
        err = boosters[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(inventories != null ? inventories.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; inventories != null && _c < inventories.Count; _c++) {
        err = inventories[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(ts_dungeons != null ? ts_dungeons.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; ts_dungeons != null && _c < ts_dungeons.Count; _c++) {
        err = ts_dungeons[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      err = writer.BeginArray(companions != null ? companions.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; companions != null && _c < companions.Count; _c++) {
        err = companions[_c].write(writer);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      // Every earlier failure has already returned, so err is OK at this point.
      return err;
    }
    [LiMetaMethod]
    public virtual MetaIoError read(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      // Every failure, including one from readFields, is returned without extra logging here. The
      // field-level messages come from readFields.
      err = reader.BeginArray();
      // OUT_OF_RANGE from the outer BeginArray means the record itself is absent. It is passed on
      // as is: the code a parent's test for a missing optional field looks for.
      if(err != MetaIoError.OK) return err;
      err = readFields(reader);
      if(err != MetaIoError.OK) return err;
      // This also runs when readFields returned OK early because the optional lists were absent,
      // so the outer array still gets closed.
      err = reader.EndArray();
      if(err != MetaIoError.OK) return err;
      return err;
    }
    [LiMetaMethod]
    public virtual MetaIoError readFields(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      // Clearing first means the lists never keep entries from an earlier read. A read that fails
      // midway still leaves the lists that were already parsed in place.
      reset();
      // Each of the first six lists logs and returns any BeginArray failure, including
      // OUT_OF_RANGE. Data that ends before boosters is therefore a read error.
      err = reader.BeginArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.migrations.BeginArray', " + err); return err;}
      int migrations_size = 0;
      // GetArraySize writes the element count into the local variable. If it fails, the error is
      // returned without a log message, unlike a BeginArray failure.
      err = reader.GetArraySize(ref migrations_size);
      if(err != MetaIoError.OK) return err;
      // Capacity is only raised here, never lowered, so a list keeps its allocation across
      // repeated reads.
      if(migrations.Capacity < migrations_size) migrations.Capacity = migrations_size;
      // The count is decremented down to zero. A count of zero, or a negative count, skips the
      // loop, and a negative count also leaves Capacity unchanged. An element is added only after
      // its own read succeeds, so a failed element is never added, but the elements read before it
      // stay in the list.
      for(; migrations_size > 0; migrations_size--) {
        DataMigrate _tmp = new DataMigrate();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.migrations.[]', " + err); return err;}
        migrations.Add(_tmp);
      }
      // EndArray follows immediately after the counted elements. The next BeginArray therefore
      // starts the items array at the right position.
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.migrations.EndArray', " + err); return err;}
      err = reader.BeginArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.items.BeginArray', " + err); return err;}
      int items_size = 0;
      err = reader.GetArraySize(ref items_size);
      if(err != MetaIoError.OK) return err;
      if(items.Capacity < items_size) items.Capacity = items_size;
      for(; items_size > 0; items_size--) {
        DataItem _tmp = new DataItem();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.items.[]', " + err); return err;}
        items.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.items.EndArray', " + err); return err;}
      err = reader.BeginArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.regions.BeginArray', " + err); return err;}
      int regions_size = 0;
      err = reader.GetArraySize(ref regions_size);
      if(err != MetaIoError.OK) return err;
      if(regions.Capacity < regions_size) regions.Capacity = regions_size;
      for(; regions_size > 0; regions_size--) {
        DataRegion _tmp = new DataRegion();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.regions.[]', " + err); return err;}
        regions.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.regions.EndArray', " + err); return err;}
      err = reader.BeginArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.dungeons.BeginArray', " + err); return err;}
      int dungeons_size = 0;
      err = reader.GetArraySize(ref dungeons_size);
      if(err != MetaIoError.OK) return err;
      if(dungeons.Capacity < dungeons_size) dungeons.Capacity = dungeons_size;
      for(; dungeons_size > 0; dungeons_size--) {
        DataDungeon _tmp = new DataDungeon();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.dungeons.[]', " + err); return err;}
        dungeons.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.dungeons.EndArray', " + err); return err;}
      err = reader.BeginArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.gates.BeginArray', " + err); return err;}
      int gates_size = 0;
      err = reader.GetArraySize(ref gates_size);
      if(err != MetaIoError.OK) return err;
      if(gates.Capacity < gates_size) gates.Capacity = gates_size;
      for(; gates_size > 0; gates_size--) {
        DataGate _tmp = new DataGate();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.gates.[]', " + err); return err;}
        gates.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.gates.EndArray', " + err); return err;}
      err = reader.BeginArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.boosters.BeginArray', " + err); return err;}
      int boosters_size = 0;
      err = reader.GetArraySize(ref boosters_size);
      if(err != MetaIoError.OK) return err;
      if(boosters.Capacity < boosters_size) boosters.Capacity = boosters_size;
      for(; boosters_size > 0; boosters_size--) {
        DataBooster _tmp = new DataBooster();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.boosters.[]', " + err); return err;}
        boosters.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.boosters.EndArray', " + err); return err;}
      // From inventories on, a missing array ends the read with OK and leaves this and the later
      // lists empty. The earlier six lists have no such fallback and must be present.
      err = reader.BeginArray();
      if(err != MetaIoError.OK) {
        // OUT_OF_RANGE here means the enclosing array has no more elements, which is how data from
        // older writers ends. Any other error is still treated as a failure.
        if(err == MetaIoError.OUT_OF_RANGE) {MetaHelper.LogWarn("Missing optional field'DataCollections.inventories.BeginArray'"); return MetaIoError.OK;}
        MetaHelper.LogError("Failed read 'DataCollections.inventories.BeginArray', " + err); return err;
      }
      int inventories_size = 0;
      err = reader.GetArraySize(ref inventories_size);
      // The optional fallback covers only a missing BeginArray. Once the inventories array has
      // been opened, a failing size, element or EndArray is returned as an error.
      if(err != MetaIoError.OK) return err;
      if(inventories.Capacity < inventories_size) inventories.Capacity = inventories_size;
      for(; inventories_size > 0; inventories_size--) {
        DataInventoryInfo _tmp = new DataInventoryInfo();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.inventories.[]', " + err); return err;}
        inventories.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.inventories.EndArray', " + err); return err;}
      // The same fallback applies one list later. For example, with seven inner arrays present,
      // inventories is parsed, this BeginArray gets OUT_OF_RANGE, and the method returns OK with
      // ts_dungeons and companions empty.
      err = reader.BeginArray();
      if(err != MetaIoError.OK) {
        if(err == MetaIoError.OUT_OF_RANGE) {MetaHelper.LogWarn("Missing optional field'DataCollections.ts_dungeons.BeginArray'"); return MetaIoError.OK;}
        MetaHelper.LogError("Failed read 'DataCollections.ts_dungeons.BeginArray', " + err); return err;
      }
      int ts_dungeons_size = 0;
      err = reader.GetArraySize(ref ts_dungeons_size);
      if(err != MetaIoError.OK) return err;
      if(ts_dungeons.Capacity < ts_dungeons_size) ts_dungeons.Capacity = ts_dungeons_size;
      for(; ts_dungeons_size > 0; ts_dungeons_size--) {
        DataTreasureSearchDungeon _tmp = new DataTreasureSearchDungeon();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.ts_dungeons.[]', " + err); return err;}
        ts_dungeons.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.ts_dungeons.EndArray', " + err); return err;}
      // With eight inner arrays, every list except companions is parsed. This BeginArray then gets
      // OUT_OF_RANGE, a warning is logged, and the method returns OK with companions left empty
      // after reset.
      err = reader.BeginArray();
      if(err != MetaIoError.OK) {
        if(err == MetaIoError.OUT_OF_RANGE) {MetaHelper.LogWarn("Missing optional field'DataCollections.companions.BeginArray'"); return MetaIoError.OK;}
        MetaHelper.LogError("Failed read 'DataCollections.companions.BeginArray', " + err); return err;
      }
      int companions_size = 0;
      err = reader.GetArraySize(ref companions_size);
      if(err != MetaIoError.OK) return err;
      if(companions.Capacity < companions_size) companions.Capacity = companions_size;
      for(; companions_size > 0; companions_size--) {
        DataCompanion _tmp = new DataCompanion();
        err = _tmp.read(reader);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataCollections.companions.[]', " + err); return err;}
        companions.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataCollections.companions.EndArray', " + err); return err;}
      // At this point all nine lists have been read and every failure has already returned, so err
      // is OK.
      return err;
    }
    /// Add +1 to count fields for recursive call to parent
    /// Example: return base.getFieldsCount() + 5;
    /// This need for correct deserialize with optional fields and backward compatible with old client versions
    public virtual int getFieldsCount()
    {
      // Must equal the number of arrays writeFields emits, which is nine. A new field needs this
      // raised and must be appended after companions and read as optional, or older data stops
      // parsing.
      return 9;
    }
  }
}
