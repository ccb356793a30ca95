/*
 * Holds a list of chat room entries and moves it between memory and a reader or writer. Writing
 * nests arrays: an outer one-slot array holds the rooms array, and each room writes itself as its
 * own four-slot array, so two rooms write as [[r0, r1]]. Reading undoes the same nesting in the
 * same order. Copying rebuilds the list one element at a time.
 */
using System;
using System.Collections.Generic;
namespace game
{
  public class DataChatLastRooms : IMetaStruct
  {
    /// <summary>
    /// reset and readFields recreate this list if it is null, writeFields writes a null list as an
    /// empty array, and copyFrom treats a null source list as empty.
    /// </summary>
    public List<DataChatRoom> rooms = new List<DataChatRoom>();

    public static uint STATIC_CLASS_ID = 252568145u;
    /// <summary>
    /// Returns the same literal as STATIC_CLASS_ID instead of reading that field, so editing one
    /// does not update the other.
    /// </summary>
    public uint CLASS_ID() {  return 252568145u; } 
    public string CLASS_NAME() {  return "DataChatLastRooms";} 

    public void reset()
    {
      if (rooms == null)rooms = new List<DataChatRoom>();
      rooms.Clear();
    }

    public virtual void copy(IMetaStruct other)
    {
      // The cast throws if other is not a DataChatLastRooms.
      copyFrom((DataChatLastRooms)other);
    }

    public void copyFrom(DataChatLastRooms other)
    {
      reset();
      // A null source list yields an empty list here, because reset has already cleared this one.
      for(int i = 0; other.rooms != null && i < other.rooms.Count; ++i) 
      {
        var t = new DataChatRoom();
        t.copyFrom(other.rooms[i]);
        rooms.Add(t);
      }
    }

    public virtual IMetaStruct clone()
    {
      var t =new DataChatLastRooms();
      t.copy(this);
      return t;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.Ok) return err;
      err = writeFields(writer);
      if(err != MetaIoError.Ok) return err;
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.Ok;
      if ((err = writer.BeginArray(rooms != null ? rooms.Count : 0)) != MetaIoError.Ok) return err;
      for(int i=0; rooms != null && i < rooms.Count; i++)
      {
        if ((err = rooms[i].write(writer)) != MetaIoError.Ok) return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      err = reader.BeginArray();
      // An IO_CHILD_MISSING while opening the outer array is returned as IO_PARSE_ERROR, so a
      // missing list is reported as a parse error.
      if (err != MetaIoError.Ok) return err == MetaIoError.IO_CHILD_MISSING ? MetaIoError.IO_PARSE_ERROR : err;
      err = readFields(reader);
      if (err != MetaIoError.Ok) return err;
      err = reader.EndArray();
      if (err != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      // Resets first, so a failed read leaves only the rooms read before the error.
      reset();
      if ((err = reader.BeginArray()) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'DataChatLastRooms.rooms.BeginArray', ",err));
        return err;
      }
      int array_size = 0;
      err = reader.GetArraySize(ref array_size);
      if (err != MetaIoError.Ok) return err;
      // Capacity is raised once from the count the reader reports, and only when it grows. A count
      // of zero or less skips this step and the loop, which leaves an empty list.
      if (rooms.Capacity < array_size) rooms.Capacity = array_size;
      while(array_size > 0)
      {
        var tmp = new DataChatRoom();
        if ((err = tmp.read(reader)) != MetaIoError.Ok) 
        {
          MetaHelper.LogError(System.String.Concat("Failed read 'DataChatLastRooms.rooms.[]', ",err));
          return err;
        }
        rooms.Add(tmp);
        array_size--;
      }
      if ((err = reader.EndArray()) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'DataChatLastRooms.rooms.EndArray', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// One slot, the rooms array written by writeFields. Change this count and writeFields
    /// together.
    /// </summary>
    public virtual int getFieldsCount(){return 1;}  
  }

};
