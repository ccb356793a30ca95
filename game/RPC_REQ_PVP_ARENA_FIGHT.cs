//*** Common RPC for PvP arena
namespace game
{
  /// <summary>
  /// Request holding a ticket string, two unsigned ids and a one-byte flag; it serializes as one
  /// flat array of four values in declaration order, with no nested arrays.
  /// </summary>
  public class RPC_REQ_PVP_ARENA_FIGHT: IMetaStruct
  {
    public string							ticket					= string.Empty;
    public uint							opponent_id				= 0;
    public uint							opponent_order			= 0;
    public byte							debug_force				= 0;

    /// <summary>
    /// CLASS_ID returns this same literal, so the two values must be changed together.
    /// </summary>
    public static uint STATIC_CLASS_ID = 177915995;
    public uint CLASS_ID()
    {
      return 177915995;
    }
    public string CLASS_NAME()
    {
      return "RPC_REQ_PVP_ARENA_FIGHT";
    }

    /// <summary>
    /// Restores the initializer values; copyFrom and readFields call it first so no value from an
    /// earlier use survives.
    /// </summary>
    public void reset()
    {
      ticket = string.Empty;
      opponent_id = 0;
      opponent_order = 0;
      debug_force = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom(other as RPC_REQ_PVP_ARENA_FIGHT);
    }
    /// <summary>
    /// Copies all four fields one by one; the ticket string reference is shared, which is harmless
    /// because C# strings are immutable.
    /// </summary>
    public void copyFrom(RPC_REQ_PVP_ARENA_FIGHT other)
    {
      reset();
      ticket = other.ticket;
      opponent_id = other.opponent_id;
      opponent_order = other.opponent_order;
      debug_force = other.debug_force;
    }
    public virtual IMetaStruct clone()
    {
      var clone = new RPC_REQ_PVP_ARENA_FIGHT();
      clone.copy(this);
      return clone;
    }

    /// <summary>
    /// The array length comes from getFieldsCount, which is 4; the first step that returns an error
    /// stops the write and that error is passed back.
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
    /// Wire order and widths are ticket as string, opponent_id and opponent_order as U32, and
    /// debug_force as U8; readFields must use the same order and types.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      if ((err = writer.WriteString(ticket)) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.WriteU32(opponent_id)) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.WriteU32(opponent_order)) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.WriteU8(debug_force)) != MetaIoError.NO_ERROR)
        return err;
      return err;
    }

    /// <summary>
    /// A MALFORMED result when opening the array is reported as UNSUPPORTED_CLASS_VERSION; every
    /// other error, including errors from readFields and EndArray, passes through unchanged.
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
    /// Reads in the order writeFields wrote. If opponent_order fails, for example, ticket and
    /// opponent_id already hold the new values, debug_force stays at its reset value of 0, and the
    /// failing field name is logged.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      reset();
      if ((err = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_FIGHT.ticket', " + err); return err; }
      if ((err = reader.ReadU32(ref opponent_id)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_FIGHT.opponent_id', " + err); return err; }
      if ((err = reader.ReadU32(ref opponent_order)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_FIGHT.opponent_order', " + err); return err; }
      if ((err = reader.ReadU8(ref debug_force)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_FIGHT.debug_force', " + err); return err; }
      return err;
    }
    /// <summary>
    /// Must match the four values writeFields emits.
    /// </summary>
    public virtual int getFieldsCount() { return (int)4; }
  }
}
