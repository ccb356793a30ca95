/*
 * Represents one chat message: a type byte, a room id, a sender nick and pid, the message text and
 * a time value. It is written as a six-slot array whose slots follow the field order, with the
 * room id nested as its own three-slot array. NetChatPrivates and NetChatRoomInfo hold it as list
 * elements, deep-copy each one and read each one through read. A change to this slot layout
 * therefore changes both of those wire forms.
 */
using System;
namespace game
{
  public class NetChatMsg : IMetaStruct
  {
    public System.Byte type;
    /// <summary>
    /// room is a struct field, so reset, copyFrom and read called on it change this instance's id
    /// in place. Copying it into a local first would change only that local.
    /// </summary>
    public NetChatRoomId room = new NetChatRoomId();
    /// <summary>
    /// The strings start empty rather than null, and reset restores that.
    /// </summary>
    public System.String nick = System.String.Empty;
    public System.UInt32 pid;
    public System.String msg = System.String.Empty;
    public System.UInt32 time;

    public static uint STATIC_CLASS_ID = 64638812u;
    public uint CLASS_ID() {  return 64638812u; } 
    public string CLASS_NAME() {  return "NetChatMsg";} 

    public void reset()
    {
      type = 0;
      room.reset();
      nick = System.String.Empty;
      pid = 0;
      msg = System.String.Empty;
      time = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((NetChatMsg)other);
    }

    public void copyFrom(NetChatMsg other)
    {
      reset();
      type = other.type;
      // room is a value type, so copying it shares no reference with other.
      room.copyFrom(other.room);
      nick = other.nick;
      pid = other.pid;
      msg = other.msg;
      time = other.time;
    }

    public virtual IMetaStruct clone()
    {
      var t =new NetChatMsg();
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
      // Six slots in the order type, room, nick, pid, msg, time. readFields reads them in that
      // order and getFieldsCount reports six.
      if ((err = writer.WriteU8(type)) != MetaIoError.Ok) return err;
      if ((err = room.write(writer)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteString(nick)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteU32(pid)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteString(msg)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteU32(time)) != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      err = reader.BeginArray();
      // A missing message array is returned as IO_PARSE_ERROR instead of IO_CHILD_MISSING.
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
      // Resets first, so on failure the fields after the failed slot keep their reset values. For
      // example, a bad nick leaves type and room read, but pid, msg and time at zero or empty.
      reset();
      if ((err = reader.ReadU8(ref type)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatMsg.type', ",err));
        return err;
      }
      if ((err = room.read(reader)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatMsg.room', ",err));
        return err;
      }
      if ((err = reader.ReadString(ref nick)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatMsg.nick', ",err));
        return err;
      }
      if ((err = reader.ReadU32(ref pid)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatMsg.pid', ",err));
        return err;
      }
      if ((err = reader.ReadString(ref msg)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatMsg.msg', ",err));
        return err;
      }
      if ((err = reader.ReadU32(ref time)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatMsg.time', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// Must equal the six writes in writeFields.
    /// </summary>
    public virtual int getFieldsCount(){return 6;}  
  }

};
