/*
 * Lists removed record ids together with one class_id, and serializes them as an outer array
 * holding class_id and a nested array of ids. writeFields writes the nested array's length before
 * its elements, and readFields reads that length back with GetArraySize to know how many ReadU32
 * calls to make. reset guarantees ids is a non-null list, which copyFrom and readFields rely on
 * before calling Add.
 */
using System;
using System.Collections.Generic;

namespace game
{

  [LiMetaStruct]
  public struct DataRemovedIds : IMetaStruct
  {
    public UInt32 class_id;
    public List<UInt32> ids;


    static public UInt32 STATIC_CLASS_ID = 249799842;
    public UInt32 CLASS_ID() {return 249799842;}
    public string CLASS_NAME() {return "DataRemovedIds";}
    public void reset()
    {
      class_id = 0;
      // Allocates only when null and otherwise clears in place, so the list object is reused; a
      // struct copy that shares this reference is emptied as well.
      if(ids == null) ids = new List<UInt32>();
      ids.Clear();

    }
    [LiMetaMethod]
    public void copy(IMetaStruct other) {this.copyFrom((DataRemovedIds)other);}
    public void copyFrom(DataRemovedIds other)
    {
      reset();
      class_id = other.class_id;
      // A null other.ids copies as an empty list, since the null check ends the loop at once.
      for(int __i=0; other.ids != null && __i<other.ids.Count; __i++) {
        ids.Add(other.ids[__i]);
      }
    }
    [LiMetaMethod]
    public IMetaStruct clone() {var cloned = new DataRemovedIds(); cloned.copy(this); return cloned;}
    [LiMetaMethod]
    public MetaIoError write(IDataWriter writer) {
      MetaIoError err = MetaIoError.OK;
      err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.OK) return err;
      err = writeFields(writer);
      if(err != MetaIoError.OK) return err;
      return writer.EndArray();
    }
    [LiMetaMethod]
    public MetaIoError writeFields(IDataWriter writer) {
      MetaIoError err = MetaIoError.OK;
      err = writer.WriteU32(class_id);
      if(err != MetaIoError.OK) return err;
      // A null ids is written as an empty nested array, so readers see a count of 0 rather than a
      // missing value.
      err = writer.BeginArray(ids != null ? ids.Count : 0);
      if(err != MetaIoError.OK) return err;
      for(int _c=0; ids != null && _c < ids.Count; _c++) {
        err = writer.WriteU32(ids[_c]);
        if(err != MetaIoError.OK) return err;
      }
      err = writer.EndArray();
      if(err != MetaIoError.OK) return err;
      return err;
    }
    [LiMetaMethod]
    public MetaIoError read(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      err = reader.BeginArray();
      if(err != MetaIoError.OK) return err == MetaIoError.OUT_OF_RANGE ? MetaIoError.CANT_READ : err;
      err = readFields(reader);
      if(err != MetaIoError.OK) return err;
      err = reader.EndArray();
      if(err != MetaIoError.OK) return err;
      return err;
    }
    [LiMetaMethod]
    public MetaIoError readFields(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      reset();
      err = reader.ReadU32(ref class_id);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataRemovedIds.class_id', " + err); return err;}
      err = reader.BeginArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataRemovedIds.ids.BeginArray', " + err); return err;}
      int ids_size = 0;
      err = reader.GetArraySize(ref ids_size);
      if(err != MetaIoError.OK) return err;
      // Grows capacity once to the announced size so the Adds below do not reallocate; a smaller
      // size leaves capacity as it is.
      if(ids.Capacity < ids_size) ids.Capacity = ids_size;
      // Counts down from the announced size: for 3, ids_size goes 3, 2, 1 and three values are
      // appended.
      for(; ids_size > 0; ids_size--) {
        UInt32 _tmp = new UInt32();
        err = reader.ReadU32(ref _tmp);
        if(err != MetaIoError.OK) {MetaHelper.LogError("Failed read 'DataRemovedIds.ids.[]', " + err); return err;}
        ids.Add(_tmp);
      }
      err = reader.EndArray();
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataRemovedIds.ids.EndArray', " + err); return err;}
      return err;
    }
    /// Add +1 to count fields for recursive call to parent
    /// Example: return base.getFieldsCount() + 5;
    /// This need for correct deserialize with optional fields and backward compatible with old client versions
    public int getFieldsCount()
    {
      return 2;
    }
  }
}
