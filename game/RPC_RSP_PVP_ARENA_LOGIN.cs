/*
 * Response holding nine lists: arena state, defence and retreat outcomes, and the defence players,
 * companions, their equipment and their boosters, together with the reset, deep-copy and
 * serialization logic for them. write emits an outer array that contains nine inner arrays, each
 * opened with its element count, and read consumes the same layout in the same order. The list
 * order in writeFields and readFields must therefore match. reset is the shared starting point:
 * copyFrom and readFields both call it, and it replaces any null list with an empty one before Add
 * is used. Each element is copied, written or read by its own type's methods.
 */
using System.Collections.Generic;

//*** Common RPC for PvP arena
namespace game
{
  /// <summary>
  /// Nine list fields, each serialized as its own nested array; the declaration order here is the
  /// wire order used by writeFields and readFields.
  /// </summary>
  public class RPC_RSP_PVP_ARENA_LOGIN: IMetaStruct
  {
    /// <summary>
    /// The lists start empty rather than null, but the code still tolerates null: reset re-creates
    /// a null list, and writeFields writes a null list as an empty array.
    /// </summary>
    public List<DataPvpArenaState>		state					= new List<DataPvpArenaState>();
    public List<DataPvpOutcome>		    defences				= new List<DataPvpOutcome>();
    public List<DataPvpOutcome>		    retreats				= new List<DataPvpOutcome>();

    /// <summary>
    /// defence_players and defence_companions share the DataCompanion element type, as the two
    /// equipment lists share DataItem and the two booster lists share DataBooster; only their
    /// position in the stream tells the lists of each pair apart.
    /// </summary>
    public List<DataCompanion>          defence_players         = new List<DataCompanion>();
    public List<DataCompanion>          defence_companions      = new List<DataCompanion>();
    public List<DataItem>               defence_equip_players   = new List<DataItem>();
    public List<DataItem>               defence_equip_companions = new List<DataItem>();
    public List<DataBooster>            defence_boosters_players = new List<DataBooster>();
    public List<DataBooster>            defence_boosters_companions = new List<DataBooster>();

    /// <summary>
    /// CLASS_ID returns this same literal, so the two values must be kept equal.
    /// </summary>
    public static uint STATIC_CLASS_ID = 104950979;
    public uint CLASS_ID()
    {
      return 104950979;
    }
    public string CLASS_NAME()
    {
      return "RPC_RSP_PVP_ARENA_LOGIN";
    }

    /// <summary>
    /// Clears each list in place, creating it first if it is null; after this call every list is
    /// non-null and empty, which copyFrom and readFields rely on before calling Add. Because the
    /// lists are cleared rather than replaced, any other holder of the same list reference also
    /// sees it emptied.
    /// </summary>
    public void reset()
    {
      if (state == null)
        state = new List<DataPvpArenaState>();
      state.Clear();
      if (defences == null)
        defences = new List<DataPvpOutcome>();
      defences.Clear();
      if (retreats == null)
        retreats = new List<DataPvpOutcome>();
      retreats.Clear();
      if (defence_players == null)
        defence_players = new List<DataCompanion>();
      defence_players.Clear();
      if (defence_companions == null)
        defence_companions = new List<DataCompanion>();
      defence_companions.Clear();
      if (defence_equip_players == null)
        defence_equip_players = new List<DataItem>();
      defence_equip_players.Clear();
      if (defence_equip_companions == null)
        defence_equip_companions = new List<DataItem>();
      defence_equip_companions.Clear();
      if (defence_boosters_players == null)
        defence_boosters_players = new List<DataBooster>();
      defence_boosters_players.Clear();
      if (defence_boosters_companions == null)
        defence_boosters_companions = new List<DataBooster>();
      defence_boosters_companions.Clear();
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom(other as RPC_RSP_PVP_ARENA_LOGIN);
    }
    /// <summary>
    /// Deep copy: each element is a fresh instance filled by its own copyFrom, so later edits to
    /// the elements of other do not appear here. A null list in other yields an empty list here,
    /// because each loop checks for null before reading Count.
    /// </summary>
    public void copyFrom(RPC_RSP_PVP_ARENA_LOGIN other)
    {
      reset();
      {
        // Example: if other.state has 3 entries, i runs through 0, 1 and 2 and three new entries
        // are added; if other.state is null, the loop ends at once and the list stays empty from
        // reset.
        for (int i = 0; other.state != null && i < other.state.Count; i++)
        {
          DataPvpArenaState entry = new DataPvpArenaState();
          entry.copyFrom(other.state[i]);
          state.Add(entry);
        }
      }
      {
        for (int i = 0; other.defences != null && i < other.defences.Count; i++)
        {
          DataPvpOutcome entry = new DataPvpOutcome();
          entry.copyFrom(other.defences[i]);
          defences.Add(entry);
        }
      }
      {
        for (int i = 0; other.retreats != null && i < other.retreats.Count; i++)
        {
          DataPvpOutcome entry = new DataPvpOutcome();
          entry.copyFrom(other.retreats[i]);
          retreats.Add(entry);
        }
      }
      {
        for (int i = 0; other.defence_players != null && i < other.defence_players.Count; i++)
        {
          DataCompanion entry = new DataCompanion();
          entry.copyFrom(other.defence_players[i]);
          defence_players.Add(entry);
        }
      }
      {
        for (int i = 0; other.defence_companions != null && i < other.defence_companions.Count; i++)
        {
          DataCompanion entry = new DataCompanion();
          entry.copyFrom(other.defence_companions[i]);
          defence_companions.Add(entry);
        }
      }
      {
        for (int i = 0; other.defence_equip_players != null && i < other.defence_equip_players.Count; i++)
        {
          DataItem entry = new DataItem();
          entry.copyFrom(other.defence_equip_players[i]);
          defence_equip_players.Add(entry);
        }
      }
      {
        for (int i = 0; other.defence_equip_companions != null && i < other.defence_equip_companions.Count; i++)
        {
          DataItem entry = new DataItem();
          entry.copyFrom(other.defence_equip_companions[i]);
          defence_equip_companions.Add(entry);
        }
      }
      {
        for (int i = 0; other.defence_boosters_players != null && i < other.defence_boosters_players.Count; i++)
        {
          DataBooster entry = new DataBooster();
          entry.copyFrom(other.defence_boosters_players[i]);
          defence_boosters_players.Add(entry);
        }
      }
      {
        for (int i = 0; other.defence_boosters_companions != null && i < other.defence_boosters_companions.Count; i++)
        {
          DataBooster entry = new DataBooster();
          entry.copyFrom(other.defence_boosters_companions[i]);
          defence_boosters_companions.Add(entry);
        }
      }
    }
    /// <summary>
    /// Builds a new instance and routes through copy, so the result is an independent deep copy of
    /// every list.
    /// </summary>
    public virtual IMetaStruct clone()
    {
      var clone = new RPC_RSP_PVP_ARENA_LOGIN();
      clone.copy(this);
      return clone;
    }

    /// <summary>
    /// The outer array is declared with getFieldsCount, which is 9, and holds the nine inner arrays
    /// written by writeFields.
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
    /// For each list this writes BeginArray with its count, calls each element's own write, then
    /// writes EndArray. The first result other than NO_ERROR is returned at once, leaving the
    /// writer partway through the structure.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      // A null list is written as count 0 with no elements, the same as an empty list, so a reader
      // cannot tell the two apart.
      if ((err = writer.BeginArray(state != null ? state.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; state != null && i < state.Count; i++)
      {
        if ((err = state[i].write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      // The second inner array is defences; each DataPvpOutcome is written by its own write.
      if ((err = writer.BeginArray(defences != null ? defences.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; defences != null && i < defences.Count; i++)
      {
        var entry = defences[i];
        if ((err = entry.write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      // retreats uses the same element type as defences; only its third position separates the two
      // lists.
      if ((err = writer.BeginArray(retreats != null ? retreats.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; retreats != null && i < retreats.Count; i++)
      {
        if ((err = retreats[i].write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      // The fourth to ninth arrays follow in this order: defence_players, defence_companions,
      // defence_equip_players, defence_equip_companions, defence_boosters_players,
      // defence_boosters_companions. readFields reads them in exactly the same order.
      if ((err = writer.BeginArray(defence_players != null ? defence_players.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; defence_players != null && i < defence_players.Count; i++)
      {
        var entry = defence_players[i];
        if ((err = entry.write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.BeginArray(defence_companions != null ? defence_companions.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; defence_companions != null && i < defence_companions.Count; i++)
      {
        if ((err = defence_companions[i].write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.BeginArray(defence_equip_players != null ? defence_equip_players.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; defence_equip_players != null && i < defence_equip_players.Count; i++)
      {
        var entry = defence_equip_players[i];
        if ((err = entry.write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.BeginArray(defence_equip_companions != null ? defence_equip_companions.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; defence_equip_companions != null && i < defence_equip_companions.Count; i++)
      {
        if ((err = defence_equip_companions[i].write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.BeginArray(defence_boosters_players != null ? defence_boosters_players.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; defence_boosters_players != null && i < defence_boosters_players.Count; i++)
      {
        var entry = defence_boosters_players[i];
        if ((err = entry.write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      if ((err = writer.BeginArray(defence_boosters_companions != null ? defence_boosters_companions.Count : 0)) != MetaIoError.NO_ERROR)
        return err;
      for (int i = 0; defence_boosters_companions != null && i < defence_boosters_companions.Count; i++)
      {
        if ((err = defence_boosters_companions[i].write(writer)) != MetaIoError.NO_ERROR)
          return err;
      }
      // This closes the ninth inner array; write adds the outer EndArray after this method
      // returns.
      if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
        return err;
      return err;
    }

    /// <summary>
    /// A MALFORMED result when opening the outer array is returned as UNSUPPORTED_CLASS_VERSION.
    /// Any other error, and any error from readFields or the closing EndArray, is returned
    /// unchanged.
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
    /// Reads the nine inner arrays in the order writeFields wrote them. Each block opens the array,
    /// asks for its size, reads that many elements and then closes it. Every failure except one
    /// from GetArraySize logs the field name and stage before returning.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.NO_ERROR;
      // reset runs first, so entries are appended to empty lists and nothing from an earlier read
      // or copy remains.
      reset();
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.state.BeginArray', " + err); return err; }
      {
        int count = 0;
        // The element count comes from the stream; a GetArraySize error returns without a log
        // line, unlike the other failures here.
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        // Counts down to zero: a size of 2 runs the body twice, and a size of 0 or below reads no
        // elements.
        for (; count > 0; count--)
        {
          DataPvpArenaState entry = new DataPvpArenaState();
          // When an element fails, the entries read so far stay in the list and all later lists
          // stay empty, so a partly filled object remains after the error.
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.state.[]', " + err); return err; }
          state.Add(entry);
        }
      }
      // EndArray closes state before defences is opened; each of the nine blocks follows this same
      // open, size, read and close pattern.
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.state.EndArray', " + err); return err; }
      // Both defences and the following retreats block read DataPvpOutcome entries.
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defences.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataPvpOutcome entry = new DataPvpOutcome();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defences.[]', " + err); return err; }
          defences.Add(entry);
        }
      }
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defences.EndArray', " + err); return err; }
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.retreats.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataPvpOutcome entry = new DataPvpOutcome();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.retreats.[]', " + err); return err; }
          retreats.Add(entry);
        }
      }
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.retreats.EndArray', " + err); return err; }
      // defence_players elements are read as DataCompanion, the same type used for
      // defence_companions.
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_players.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataCompanion entry = new DataCompanion();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_players.[]', " + err); return err; }
          defence_players.Add(entry);
        }
      }
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_players.EndArray', " + err); return err; }
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_companions.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataCompanion entry = new DataCompanion();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_companions.[]', " + err); return err; }
          defence_companions.Add(entry);
        }
      }
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_companions.EndArray', " + err); return err; }
      // The equipment lists read DataItem entries, first for players and then for companions.
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_equip_players.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataItem entry = new DataItem();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_equip_players.[]', " + err); return err; }
          defence_equip_players.Add(entry);
        }
      }
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_equip_players.EndArray', " + err); return err; }
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_equip_companions.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataItem entry = new DataItem();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_equip_companions.[]', " + err); return err; }
          defence_equip_companions.Add(entry);
        }
      }
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_equip_companions.EndArray', " + err); return err; }
      // The booster lists read DataBooster entries, players before companions.
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_boosters_players.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataBooster entry = new DataBooster();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_boosters_players.[]', " + err); return err; }
          defence_boosters_players.Add(entry);
        }
      }
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_boosters_players.EndArray', " + err); return err; }
      if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_boosters_companions.BeginArray', " + err); return err; }
      {
        int count = 0;
        err = reader.GetArraySize(ref count);
        if (err != MetaIoError.NO_ERROR)
          return err;
        for (; count > 0; count--)
        {
          DataBooster entry = new DataBooster();
          if ((err = entry.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_boosters_companions.[]', " + err); return err; }
          defence_boosters_companions.Add(entry);
        }
      }
      // This closes the ninth inner array; read consumes the outer EndArray after this method
      // returns.
      if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_LOGIN.defence_boosters_companions.EndArray', " + err); return err; }
      return err;
    }
    /// <summary>
    /// Must equal the number of inner arrays writeFields emits, which is nine; write passes this
    /// value to the outer BeginArray.
    /// </summary>
    public virtual int getFieldsCount() { return (int)9; }
  }
}
