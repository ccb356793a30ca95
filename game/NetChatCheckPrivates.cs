/*
 * Carries a single byte, mode, as a one-slot array. Writing wraps the byte in an array sized by
 * getFieldsCount. Reading opens that array, reads the byte and closes it, and a missing array is
 * reported as a parse error. copy and clone duplicate the byte into another instance.
 */
using System;
namespace game
{
  public class NetChatCheckPrivates : IMetaStruct
  {
    public System.Byte mode;

    public static uint STATIC_CLASS_ID = 96158093u;
    public uint CLASS_ID() {  return 96158093u; } 
    public string CLASS_NAME() {  return "NetChatCheckPrivates";} 

    public void reset()
    {
      mode = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      // The cast throws if other is another IMetaStruct type.
      copyFrom((NetChatCheckPrivates)other);
    }

    public void copyFrom(NetChatCheckPrivates other)
    {
      reset();
      mode = other.mode;
    }

    public virtual IMetaStruct clone()
    {
      var t =new NetChatCheckPrivates();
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
      if ((err = writer.WriteU8(mode)) != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      err = reader.BeginArray();
      // An IO_CHILD_MISSING from opening the array is returned as IO_PARSE_ERROR.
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
      // mode is zeroed before reading, so a failed read leaves it at 0.
      reset();
      if ((err = reader.ReadU8(ref mode)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatCheckPrivates.mode', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// One slot, for the single WriteU8 in writeFields.
    /// </summary>
    public virtual int getFieldsCount(){return 1;}  
  }

};
