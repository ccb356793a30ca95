//*** Common RPC for PvP arena
namespace game
{
  /// <summary>
  /// Request holding a ticket, an opponent id and a won byte; it serializes as a flat array of
  /// three values in declaration order.
  /// </summary>
  public class RPC_REQ_PVP_ARENA_FIGHT_END: IMetaStruct
  {
    public string							ticket					= string.Empty;
    public uint							opponent_id				= 0;
    public byte							won						= 0;

    /// <summary>
    /// CLASS_ID returns this same literal, so the two must stay equal.
    /// </summary>
    public static uint STATIC_CLASS_ID = 86154424;
    public uint CLASS_ID()
    {
      return 86154424;
    }
    public string CLASS_NAME()
    {
      return "RPC_REQ_PVP_ARENA_FIGHT_END";
    }

    /// <summary>
    /// Returns every field to its initializer value; copyFrom and readFields both start from here.
    /// </summary>
    public void reset()
    {
      ticket = string.Empty;
      opponent_id = 0;
      won = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom(other as RPC_REQ_PVP_ARENA_FIGHT_END);
    }
    /// <summary>
    /// Copies the three fields; sharing the ticket reference is harmless because strings are
    /// immutable.
    /// </summary>
    public void copyFrom(RPC_REQ_PVP_ARENA_FIGHT_END other)
    {
      reset();
      ticket = other.ticket;
      opponent_id = other.opponent_id;
      won = other.won;
    }
    public virtual IMetaStruct clone()
    {
      var clone = new RPC_REQ_PVP_ARENA_FIGHT_END();
      clone.copy(this);
      return clone;
    }

    /// <summary>
    /// The outer array length is getFieldsCount, which is 3; the error from the first failing step
    /// is returned and the remaining steps are skipped.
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
    /// Order and widths are string, U32 and U8; readFields reads the same sequence.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      if ((err = writer.WriteString(ticket)) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.WriteU32(opponent_id)) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.WriteU8(won)) != MetaIoError.NO_ERROR)
        return err;
      return err;
    }

    /// <summary>
    /// MALFORMED from BeginArray becomes UNSUPPORTED_CLASS_VERSION; every other error is returned
    /// as it is.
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
    /// A failure on won leaves ticket and opponent_id filled and won at 0, after the field name is
    /// logged.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      reset();
      if ((err = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_FIGHT_END.ticket', " + err); return err; }
      if ((err = reader.ReadU32(ref opponent_id)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_FIGHT_END.opponent_id', " + err); return err; }
      if ((err = reader.ReadU8(ref won)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_FIGHT_END.won', " + err); return err; }
      return err;
    }
    /// <summary>
    /// Equals the three values writeFields writes.
    /// </summary>
    public virtual int getFieldsCount() { return (int)3; }
  }
}
