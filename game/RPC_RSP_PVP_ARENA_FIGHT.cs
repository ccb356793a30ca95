//*** Common RPC for PvP arena
namespace game
{
  /// <summary>
  /// Response with two numbers, an unsigned status and a signed lose_outcome, serialized as a flat
  /// array of two values.
  /// </summary>
  public class RPC_RSP_PVP_ARENA_FIGHT: IMetaStruct
  {
    public uint							status					= 0;
    public int							lose_outcome			= 0;

    /// <summary>
    /// Must stay equal to the literal that CLASS_ID returns.
    /// </summary>
    public static uint STATIC_CLASS_ID = 233038725;
    public uint CLASS_ID()
    {
      return 233038725;
    }
    public string CLASS_NAME()
    {
      return "RPC_RSP_PVP_ARENA_FIGHT";
    }

    /// <summary>
    /// Zeroes both fields; copyFrom and readFields call it first.
    /// </summary>
    public void reset()
    {
      status = 0;
      lose_outcome = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom(other as RPC_RSP_PVP_ARENA_FIGHT);
    }
    public void copyFrom(RPC_RSP_PVP_ARENA_FIGHT other)
    {
      reset();
      status = other.status;
      lose_outcome = other.lose_outcome;
    }
    public virtual IMetaStruct clone()
    {
      var clone = new RPC_RSP_PVP_ARENA_FIGHT();
      clone.copy(this);
      return clone;
    }

    /// <summary>
    /// The array length is getFieldsCount, which is 2; an error at any step is returned at once.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer)
    {
      var err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.NO_ERROR)
        return err;
      if ((err = writeFields(writer)) != MetaIoError.NO_ERROR)
        return err;
      return writer.EndArray();
    }
    /// <summary>
    /// status is written with WriteU32 and lose_outcome with the signed WriteI32; readFields must
    /// use the matching ReadU32 and ReadI32 in the same order.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      if ((err = writer.WriteU32(status)) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.WriteI32(lose_outcome)) != MetaIoError.NO_ERROR)
        return err;
      return err;
    }

    /// <summary>
    /// MALFORMED when opening the array is returned as UNSUPPORTED_CLASS_VERSION; other errors are
    /// returned unchanged.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      err = reader.BeginArray();
      if (err != MetaIoError.NO_ERROR)
        return err != MetaIoError.MALFORMED ? err : MetaIoError.UNSUPPORTED_CLASS_VERSION;
      err = readFields(reader);
      if (err != MetaIoError.NO_ERROR)
        return err;
      err = reader.EndArray();
      if (err != MetaIoError.NO_ERROR)
        return err;
      return err;
    }
    /// <summary>
    /// If lose_outcome fails to read, status keeps the value just read, lose_outcome stays 0, and
    /// the field name is logged.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      reset();
      if ((err = reader.ReadU32(ref status)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_FIGHT.status', " + err); return err; }
      if ((err = reader.ReadI32(ref lose_outcome)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_FIGHT.lose_outcome', " + err); return err; }
      return err;
    }
    /// <summary>
    /// Matches the two values writeFields writes.
    /// </summary>
    public virtual int getFieldsCount() { return (int)2; }
  }
}
