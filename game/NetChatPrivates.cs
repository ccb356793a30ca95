/*
 * Wraps a list of chat messages so they can be sent and copied as one unit. On the wire it is an
 * outer one-slot array holding an array of messages, each message its own six-slot array, so two
 * messages write as [[m0, m1]]. Reading opens both arrays, takes the element count from the
 * reader, reads that many messages and closes both arrays. Copying builds a new NetChatMsg for
 * each element, so the two lists share no message objects.
 */
using System;
using System.Collections.Generic;
namespace game
{
  public class NetChatPrivates : IMetaStruct
  {
    public List<NetChatMsg> items = new List<NetChatMsg>();

    public static uint STATIC_CLASS_ID = 179629796u;
    public uint CLASS_ID() {  return 179629796u; } 
    public string CLASS_NAME() {  return "NetChatPrivates";} 

    public void reset()
    {
      // Recreates a null list so that the later Add calls in copyFrom and readFields have a
      // target.
      if (items == null)items = new List<NetChatMsg>();
      items.Clear();
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((NetChatPrivates)other);
    }

    public void copyFrom(NetChatPrivates other)
    {
      reset();
      for(int i = 0; other.items != null && i < other.items.Count; ++i) 
      {
        var t = new NetChatMsg();
        // NetChatMsg is a class, so each element is copied into a new object. Sharing references
        // would make edits on one side show on the other.
        t.copyFrom(other.items[i]);
        items.Add(t);
      }
    }

    public virtual IMetaStruct clone()
    {
      var t =new NetChatPrivates();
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
      // A null list is written as an empty array, which reads back as an empty, non-null list.
      if ((err = writer.BeginArray(items != null ? items.Count : 0)) != MetaIoError.Ok) return err;
      for(int i=0; items != null && i < items.Count; i++)
      {
        if ((err = items[i].write(writer)) != MetaIoError.Ok) return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError read(IDataReader reader)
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

    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      reset();
      if ((err = reader.BeginArray()) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatPrivates.items.BeginArray', ",err));
        return err;
      }
      int array_size = 0;
      // The reader supplies the element count. The loop below reads exactly that many messages
      // before it expects the array end.
      err = reader.GetArraySize(ref array_size);
      if (err != MetaIoError.Ok) return err;
      // Capacity is raised only when it grows. A count of 0 skips this step and the loop, which
      // leaves an empty list.
      if (items.Capacity < array_size) items.Capacity = array_size;
      while(array_size > 0)
      {
        var tmp = new NetChatMsg();
        // One failed element stops the read, and the messages already added stay in items.
        if ((err = tmp.read(reader)) != MetaIoError.Ok) 
        {
          MetaHelper.LogError(System.String.Concat("Failed read 'NetChatPrivates.items.[]', ",err));
          return err;
        }
        items.Add(tmp);
        array_size--;
      }
      if ((err = reader.EndArray()) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatPrivates.items.EndArray', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// One slot, the items array.
    /// </summary>
    public virtual int getFieldsCount(){return 1;}  
  }

};
