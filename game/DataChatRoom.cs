/*
 * Describes one chat room entry as a value type: its room id, a label, a time value and a
 * new-message flag. It writes these as a four-slot array in a fixed order and reads them back in
 * the same order, with the room id nested as its own array. The last slot may be absent on read,
 * and the entry then keeps the zero set by reset.
 */
using System;
namespace game
{
  public struct DataChatRoom : IMetaStruct
  {
    public NetChatRoomId id;
    public System.String label;
    public System.UInt32 time;
    public System.Byte has_new;

    public static uint STATIC_CLASS_ID = 235458520u;
    public uint CLASS_ID() {  return 235458520u; } 
    public string CLASS_NAME() {  return "DataChatRoom";} 

    public void reset()
    {
      id.reset();
      label = System.String.Empty;
      time = 0;
      has_new = 0;
    }

    public void copy(IMetaStruct other)
    {
      // An unboxing cast, which throws if other is not a boxed DataChatRoom.
      copyFrom((DataChatRoom)other);
    }

    public void copyFrom(DataChatRoom other)
    {
      reset();
      id.copyFrom(other.id);
      // Strings are immutable, so sharing the reference gives a full copy.
      label = other.label;
      time = other.time;
      has_new = other.has_new;
    }

    public IMetaStruct clone()
    {
      var t =new DataChatRoom();
      // Passing this boxes a copy of the struct. t is changed and then boxed again on return, so
      // the result is separate from the original.
      t.copy(this);
      return t;
    }

    public MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.Ok) return err;
      err = writeFields(writer);
      if(err != MetaIoError.Ok) return err;
      return writer.EndArray();
    }

    public MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.Ok;
      // readFields reads the slots in this same order: id, label, time, has_new. Reordering either
      // side breaks round-trips.
      if ((err = id.write(writer)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteString(label)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteU32(time)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteU8(has_new)) != MetaIoError.Ok) return err;
      return err;
    }

    public MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      err = reader.BeginArray();
      if (err != MetaIoError.Ok) return err == MetaIoError.IO_CHILD_MISSING ? MetaIoError.IO_PARSE_ERROR : err;
      err = readFields(reader);
      if (err != MetaIoError.Ok) return err;
      err = reader.EndArray();
      if (err != MetaIoError.Ok) return err;
      return err;
    }

    public MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      // Resets first, so any field that is not read stays at its default rather than keeping an
      // old value.
      reset();
      if ((err = id.read(reader)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'DataChatRoom.id', ",err));
        return err;
      }
      if ((err = reader.ReadString(ref label)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'DataChatRoom.label', ",err));
        return err;
      }
      if ((err = reader.ReadU32(ref time)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'DataChatRoom.time', ",err));
        return err;
      }
      if ((err = reader.ReadU8(ref has_new)) != MetaIoError.Ok) 
      {
       // Only has_new is optional. An absent slot returns Ok with has_new left at 0 from reset,
       // while any other error still fails the read.
       if(err == MetaIoError.IO_CHILD_MISSING)
       {
         MetaHelper.LogWarn("Missing optional field'DataChatRoom.has_new'");
         return MetaIoError.Ok;  // treat as optional
       }
       MetaHelper.LogError(System.String.Concat("Failed read 'DataChatRoom.has_new', ",err));
       return err;
      }
      return err;
    }

    public int getFieldsCount(){return 4;}  
  }

};
