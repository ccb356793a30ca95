/*
 * Pairs a chat room id with that room's message history. It writes a two-slot array: first the
 * id's own array, then an array of messages, each a six-slot array. A room with three messages
 * writes as [[type, id, id2], [m0, m1, m2]]. Reading follows the same path: the id, then the
 * element count from the reader, then that many messages. reset, copyFrom and readFields each
 * clear the id and the history before filling them, and copying makes a new NetChatMsg for each
 * entry.
 */
using System;
using System.Collections.Generic;
namespace game
{
  public class NetChatRoomInfo : IMetaStruct
  {
    /// <summary>
    /// A struct field, so calls on room modify this instance's id in place.
    /// </summary>
    public NetChatRoomId room = new NetChatRoomId();
    /// <summary>
    /// A null history is tolerated: reset recreates it, writeFields writes it as empty, and
    /// copyFrom treats a null source as empty.
    /// </summary>
    public List<NetChatMsg> history = new List<NetChatMsg>();

    public static uint STATIC_CLASS_ID = 82509794u;
    public uint CLASS_ID() {  return 82509794u; } 
    public string CLASS_NAME() {  return "NetChatRoomInfo";} 

    public void reset()
    {
      room.reset();
      if (history == null)history = new List<NetChatMsg>();
      history.Clear();
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((NetChatRoomInfo)other);
    }

    public void copyFrom(NetChatRoomInfo other)
    {
      reset();
      room.copyFrom(other.room);
      for(int i = 0; other.history != null && i < other.history.Count; ++i) 
      {
        var t = new NetChatMsg();
        t.copyFrom(other.history[i]);
        // Each message is copied into a new object, so the two histories share no NetChatMsg
        // references.
        history.Add(t);
      }
    }

    public virtual IMetaStruct clone()
    {
      var t =new NetChatRoomInfo();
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
      if ((err = room.write(writer)) != MetaIoError.Ok) return err;
      // This array's length is the message count, while the outer array's length is the field
      // count.
      if ((err = writer.BeginArray(history != null ? history.Count : 0)) != MetaIoError.Ok) return err;
      for(int i=0; history != null && i < history.Count; i++)
      {
        if ((err = history[i].write(writer)) != MetaIoError.Ok) return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      err = reader.BeginArray();
      // A missing outer array is returned as IO_PARSE_ERROR.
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
      // Clears the id and history first, so if a message fails, history keeps only the messages
      // read before it.
      reset();
      if ((err = room.read(reader)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomInfo.room', ",err));
        return err;
      }
      if ((err = reader.BeginArray()) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomInfo.history.BeginArray', ",err));
        return err;
      }
      int array_size = 0;
      // The count from the reader drives the loop, which reads exactly that many messages before
      // it expects the array end.
      err = reader.GetArraySize(ref array_size);
      if (err != MetaIoError.Ok) return err;
      // Grows capacity once to the announced count, so the Add calls below do not reallocate.
      if (history.Capacity < array_size) history.Capacity = array_size;
      while(array_size > 0)
      {
        var tmp = new NetChatMsg();
        if ((err = tmp.read(reader)) != MetaIoError.Ok) 
        {
          MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomInfo.history.[]', ",err));
          return err;
        }
        history.Add(tmp);
        array_size--;
      }
      if ((err = reader.EndArray()) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomInfo.history.EndArray', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// Two slots: room and history.
    /// </summary>
    public virtual int getFieldsCount(){return 2;}  
  }

};
