/*
 * Defines the request and response messages for a set of remote calls: saving gold logs, syncing
 * walls, saving a gplus value, restoring a game by player id and querying online players. Each
 * message implements IMetaStruct in the same way. write and read wrap each message in one array,
 * and writeFields and readFields fill its body field by field in declaration order. Lists and the
 * DataWorld member delegate to their element types' own write, read and copyFrom, so the encoded
 * form is a tree of nested arrays. reset returns every field to its default and runs first in both
 * copyFrom and readFields, so neither keeps stale data; reads stop at the first failing field and
 * return its error.
 */
using System.Collections.Generic;

namespace game
{
  // game.RPC_REQ_SAVE_GOLD_LOG
  public class RPC_REQ_SAVE_GOLD_LOG : IMetaStruct
  {
    /// <summary>
    /// STATIC_CLASS_ID holds the same number that CLASS_ID returns as a literal. Because this field
    /// is a mutable static, assigning to it does not change what CLASS_ID reports, so the two must
    /// be kept in step by hand.
    /// </summary>
    public static uint STATIC_CLASS_ID = 79009293;
    /// <summary>
    /// ticket is the first value written and read in the body, so its position ahead of items is
    /// part of the encoded layout.
    /// </summary>
    public string ticket = string.Empty;
    /// <summary>
    /// Starts as an empty list rather than null. reset recreates it when it is null, and
    /// writeFields encodes a null list as an empty array of size 0.
    /// </summary>
    public List<game.DataGoldLog> items = new List<game.DataGoldLog>();

    public uint CLASS_ID() { return 79009293; }

    public string CLASS_NAME() { return "RPC_REQ_SAVE_GOLD_LOG"; }

    /// <summary>
    /// When the list exists it is cleared, not replaced, so any other holder of the same list
    /// reference also sees it emptied.
    /// </summary>
    public void reset()
    {
      ticket = string.Empty;
      if (items == null)
      {
        items = new List<game.DataGoldLog>();
      }
      items.Clear();
    }

    /// <summary>
    /// The cast throws InvalidCastException when other is a different IMetaStruct type. A null
    /// other passes the cast and then fails in copyFrom at the first access to its fields.
    /// </summary>
    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_REQ_SAVE_GOLD_LOG)(other));
    }

    /// <summary>
    /// Deep copy: each DataGoldLog is a new object filled through its own copyFrom, so later edits
    /// to other's entries do not reach this instance. The ticket string is shared, which is
    /// harmless because strings are immutable. A null other.items ends the loop at once and leaves
    /// this list empty.
    /// </summary>
    public void copyFrom(RPC_REQ_SAVE_GOLD_LOG other)
    {
      // Resetting first stops copied entries from piling onto existing ones. Copying a 2-entry
      // source into an instance that already holds 3 entries leaves 2, not 5.
      reset();
      ticket = other.ticket;
      for (int i = 0; other.items !=  null && i < other.items.Count; ++i) {
        var copy_field = new game.DataGoldLog();
        copy_field.copyFrom(other.items[i]);
        items.Add(copy_field);
      }
    }

    /// <summary>
    /// Goes through the virtual copy, so the new instance receives the same deep copy that copyFrom
    /// makes.
    /// </summary>
    public virtual IMetaStruct clone()
    {
      var result = new RPC_REQ_SAVE_GOLD_LOG();
      result.copy(this);
      return result;
    }

    /// <summary>
    /// Declares an outer array of getFieldsCount elements (2 here). The first writer error is
    /// returned unchanged, and no EndArray is written after a failure.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    /// <summary>
    /// With 3 items the body is: the ticket string, BeginArray(3), three nested arrays from
    /// DataGoldLog.write, then EndArray. Both the count and the loop read items.Count, so the list
    /// must not change while this runs.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
      // The null check matches the loop condition below, so a null list becomes a valid empty
      // array instead of an exception.
      if ((error = writer.BeginArray(items != null ? items.Count : 0)) != MetaIoError.NONE) return error;
      for (int i = 0; items != null && i < items.Count; ++i) {
        if ((error = items[i].write(writer)) != MetaIoError.NONE) return error;
      }
      if ((error = writer.EndArray()) != MetaIoError.NONE) return error;
      return error;
    }
    
    /// <summary>
    /// A missing outer array (NOT_FOUND) is returned as TYPE_MISMATCH because a struct was expected
    /// at this position; other errors pass through unchanged. Failures of the outer BeginArray and
    /// EndArray are not logged here, whereas readFields logs its per-field failures.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    /// <summary>
    /// Resets first. After a failure, the fields not yet read keep their defaults, and items holds
    /// only the entries decoded before the failing one.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GOLD_LOG.ticket', " + error); return error; }
      if ((error = reader.BeginArray()) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GOLD_LOG.items.BeginArray', " + error); return error; }
      int array_size_items = 0;
      // The size the reader reports for the opened array sets how many DataGoldLog entries are
      // decoded. A failure here is returned without a log message, unlike the other steps.
      error = reader.GetArraySize(ref array_size_items);
      if (error != MetaIoError.NONE) return error;
      // Counts down from the reported size. With size 3 the loop reads entries while the counter
      // is 3, 2 and 1, then stops at 0; a size of 0 reads nothing.
      while (array_size_items > 0) {
        var new_val = new DataGoldLog();
        // DataGoldLog.read consumes that element's whole nested array before the next iteration
        // starts.
        if ((error = new_val.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GOLD_LOG.items.[]', " + error); return error; }
        items.Add(new_val);
        --array_size_items;
      }
      if ((error = reader.EndArray()) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GOLD_LOG.items.EndArray', " + error); return error; }
      return error;
    }

    /// <summary>
    /// Must equal the number of top-level writes in writeFields (ticket and the items array),
    /// because write declares it as the length of the outer array.
    /// </summary>
    public virtual int getFieldsCount()
    {
     return 2;
    }
  }

  // game.RPC_RSP_SAVE_GOLD_LOG
  public class RPC_RSP_SAVE_GOLD_LOG : IMetaStruct
  {
    /// <summary>
    /// Mutable static copy of the literal in CLASS_ID; changing one does not change the other.
    /// </summary>
    public static uint STATIC_CLASS_ID = 150477471;
    /// <summary>
    /// Carried as a plain unsigned number with WriteU32/ReadU32, unlike the EnumRpcError field of
    /// RPC_RSP_RESTORE_GAME_BY_PLR_ID, which is encoded as a signed 32-bit value.
    /// </summary>
    public uint error;

    public uint CLASS_ID() { return 150477471; }

    public string CLASS_NAME() { return "RPC_RSP_SAVE_GOLD_LOG"; }

    public void reset()
    {
      error = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_RSP_SAVE_GOLD_LOG)(other));
    }

    public void copyFrom(RPC_RSP_SAVE_GOLD_LOG other)
    {
      reset();
      error = other.error;
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_RSP_SAVE_GOLD_LOG();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      // this.error is required because the local variable named error hides the field inside this
      // method.
      if ((error = writer.WriteU32(this.error)) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      // Same hiding rule: ref this.error fills the field, and the local error receives the
      // reader's status.
      if ((error = reader.ReadU32(ref this.error)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_GOLD_LOG.error', " + error); return error; }
      return error;
    }

    public virtual int getFieldsCount()
    {
     return 1;
    }
  }

  // game.RPC_REQ_SYNC_WALL
  public class RPC_REQ_SYNC_WALL : IMetaStruct
  {
    /// <summary>
    /// Mutable static copy of the literal in CLASS_ID; keep both equal.
    /// </summary>
    public static uint STATIC_CLASS_ID = 127189247;
    public string ticket = string.Empty;
    /// <summary>
    /// Handled like items in RPC_REQ_SAVE_GOLD_LOG: reset restores it when null and clears it
    /// otherwise, and a null list is written as an empty array.
    /// </summary>
    public List<game.DataWall> outgoing = new List<game.DataWall>();

    public uint CLASS_ID() { return 127189247; }

    public string CLASS_NAME() { return "RPC_REQ_SYNC_WALL"; }

    public void reset()
    {
      ticket = string.Empty;
      if (outgoing == null)
      {
        outgoing = new List<game.DataWall>();
      }
      outgoing.Clear();
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_REQ_SYNC_WALL)(other));
    }

    /// <summary>
    /// Deep copies each DataWall through DataWall.copyFrom into new objects appended after reset,
    /// so the two messages never share wall instances.
    /// </summary>
    public void copyFrom(RPC_REQ_SYNC_WALL other)
    {
      reset();
      ticket = other.ticket;
      for (int i = 0; other.outgoing !=  null && i < other.outgoing.Count; ++i) {
        var copy_field = new game.DataWall();
        copy_field.copyFrom(other.outgoing[i]);
        outgoing.Add(copy_field);
      }
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_REQ_SYNC_WALL();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    /// <summary>
    /// Layout: ticket string, then one nested array holding each DataWall's own array. For example,
    /// 2 walls give BeginArray(2), two wall arrays, EndArray.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
      // The count written here must match the number of elements the loop emits; the reader relies
      // on it to know how many walls to decode.
      if ((error = writer.BeginArray(outgoing != null ? outgoing.Count : 0)) != MetaIoError.NONE) return error;
      for (int i = 0; outgoing != null && i < outgoing.Count; ++i) {
        if ((error = outgoing[i].write(writer)) != MetaIoError.NONE) return error;
      }
      if ((error = writer.EndArray()) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    /// <summary>
    /// Reads ticket, then the wall list. A failure partway through leaves outgoing holding only the
    /// walls decoded before it.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SYNC_WALL.ticket', " + error); return error; }
      if ((error = reader.BeginArray()) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SYNC_WALL.outgoing.BeginArray', " + error); return error; }
      int array_size_outgoing = 0;
      error = reader.GetArraySize(ref array_size_outgoing);
      if (error != MetaIoError.NONE) return error;
      // Decrements from the reported size, so exactly that many DataWall.read calls run unless one
      // of them fails first.
      while (array_size_outgoing > 0) {
        var new_val = new DataWall();
        if ((error = new_val.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SYNC_WALL.outgoing.[]', " + error); return error; }
        outgoing.Add(new_val);
        --array_size_outgoing;
      }
      if ((error = reader.EndArray()) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SYNC_WALL.outgoing.EndArray', " + error); return error; }
      return error;
    }

    public virtual int getFieldsCount()
    {
     return 2;
    }
  }

  // game.RPC_RSP_SYNC_WALL
  public class RPC_RSP_SYNC_WALL : IMetaStruct
  {
    public static uint STATIC_CLASS_ID = 88037155;
    /// <summary>
    /// The only field, so the outer array written by write holds exactly one element and
    /// getFieldsCount returns 1.
    /// </summary>
    public List<game.DataWall> incoming = new List<game.DataWall>();

    public uint CLASS_ID() { return 88037155; }

    public string CLASS_NAME() { return "RPC_RSP_SYNC_WALL"; }

    public void reset()
    {
      // Recreated when null so that readFields and copyFrom can always append to it.
      if (incoming == null)
      {
        incoming = new List<game.DataWall>();
      }
      incoming.Clear();
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_RSP_SYNC_WALL)(other));
    }

    /// <summary>
    /// Copies every wall into a new DataWall; a null other.incoming leaves this list empty after
    /// reset.
    /// </summary>
    public void copyFrom(RPC_RSP_SYNC_WALL other)
    {
      reset();
      for (int i = 0; other.incoming !=  null && i < other.incoming.Count; ++i) {
        var copy_field = new game.DataWall();
        copy_field.copyFrom(other.incoming[i]);
        incoming.Add(copy_field);
      }
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_RSP_SYNC_WALL();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    /// <summary>
    /// No scalar comes before the list. Two walls are written as BeginArray(1) from write,
    /// BeginArray(2), two wall arrays, EndArray, EndArray.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      if ((error = writer.BeginArray(incoming != null ? incoming.Count : 0)) != MetaIoError.NONE) return error;
      for (int i = 0; incoming != null && i < incoming.Count; ++i) {
        if ((error = incoming[i].write(writer)) != MetaIoError.NONE) return error;
      }
      if ((error = writer.EndArray()) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    /// <summary>
    /// No string is read first. The nested wall array is the first thing expected inside the outer
    /// array.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      if ((error = reader.BeginArray()) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_SYNC_WALL.incoming.BeginArray', " + error); return error; }
      int array_size_incoming = 0;
      error = reader.GetArraySize(ref array_size_incoming);
      if (error != MetaIoError.NONE) return error;
      // Same countdown as the request: reported size N means N DataWall reads, each appended once
      // it succeeds.
      while (array_size_incoming > 0) {
        var new_val = new DataWall();
        if ((error = new_val.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_SYNC_WALL.incoming.[]', " + error); return error; }
        incoming.Add(new_val);
        --array_size_incoming;
      }
      // An EndArray failure is logged, but the walls already appended stay in incoming.
      if ((error = reader.EndArray()) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_SYNC_WALL.incoming.EndArray', " + error); return error; }
      return error;
    }

    public virtual int getFieldsCount()
    {
     return 1;
    }
  }

  // game.RPC_REQ_SAVE_GPLUS
  public class RPC_REQ_SAVE_GPLUS : IMetaStruct
  {
    public static uint STATIC_CLASS_ID = 93742371;
    public string ticket = string.Empty;
    public string gplus = string.Empty;
    /// <summary>
    /// force is an unsigned number, not a bool, and is carried as U32 after the two strings.
    /// </summary>
    public uint force;

    public uint CLASS_ID() { return 93742371; }

    public string CLASS_NAME() { return "RPC_REQ_SAVE_GPLUS"; }

    /// <summary>
    /// Returns both strings to empty and force to 0, which are the values left in any field that
    /// readFields did not reach.
    /// </summary>
    public void reset()
    {
      ticket = string.Empty;
      gplus = string.Empty;
      force = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_REQ_SAVE_GPLUS)(other));
    }

    public void copyFrom(RPC_REQ_SAVE_GPLUS other)
    {
      reset();
      ticket = other.ticket;
      gplus = other.gplus;
      force = other.force;
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_REQ_SAVE_GPLUS();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    /// <summary>
    /// The order is ticket, gplus, force, and readFields reads in the same order. Reordering one
    /// side alone would decode each value into the wrong field.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteString(gplus)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteU32(force)) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    /// <summary>
    /// All three fields are required. A NOT_FOUND on any of them is logged as an error and
    /// returned, unlike the optional last fields of the final two messages.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GPLUS.ticket', " + error); return error; }
      if ((error = reader.ReadString(ref gplus)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GPLUS.gplus', " + error); return error; }
      if ((error = reader.ReadU32(ref force)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GPLUS.force', " + error); return error; }
      return error;
    }

    public virtual int getFieldsCount()
    {
     return 3;
    }
  }

  // game.RPC_RSP_SAVE_GPLUS
  public class RPC_RSP_SAVE_GPLUS : IMetaStruct
  {
    public static uint STATIC_CLASS_ID = 181489739;
    public uint error;
    /// <summary>
    /// Read immediately after error, as the second U32 in the body.
    /// </summary>
    public uint old_player_id;

    public uint CLASS_ID() { return 181489739; }

    public string CLASS_NAME() { return "RPC_RSP_SAVE_GPLUS"; }

    public void reset()
    {
      error = 0;
      old_player_id = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_RSP_SAVE_GPLUS)(other));
    }

    /// <summary>
    /// Both members are plain numbers, so assignment alone makes an independent copy.
    /// </summary>
    public void copyFrom(RPC_RSP_SAVE_GPLUS other)
    {
      reset();
      error = other.error;
      old_player_id = other.old_player_id;
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_RSP_SAVE_GPLUS();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      // this.error names the field, because the local status variable has the same name.
      if ((error = writer.WriteU32(this.error)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteU32(old_player_id)) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      // ref this.error fills the field; the local error only holds the reader's status for this
      // step.
      if ((error = reader.ReadU32(ref this.error)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_GPLUS.error', " + error); return error; }
      if ((error = reader.ReadU32(ref old_player_id)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_GPLUS.old_player_id', " + error); return error; }
      return error;
    }

    public virtual int getFieldsCount()
    {
     return 2;
    }
  }

  // game.RPC_REQ_RESTORE_GAME_BY_PLR_ID
  public class RPC_REQ_RESTORE_GAME_BY_PLR_ID : IMetaStruct
  {
    public static uint STATIC_CLASS_ID = 258109983;
    public string ticket = string.Empty;
    /// <summary>
    /// An unsigned id written after ticket; it is 0 after reset and stays 0 when reading fails
    /// before it.
    /// </summary>
    public uint restore_plr_id;

    public uint CLASS_ID() { return 258109983; }

    public string CLASS_NAME() { return "RPC_REQ_RESTORE_GAME_BY_PLR_ID"; }

    public void reset()
    {
      ticket = string.Empty;
      restore_plr_id = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_REQ_RESTORE_GAME_BY_PLR_ID)(other));
    }

    public void copyFrom(RPC_REQ_RESTORE_GAME_BY_PLR_ID other)
    {
      reset();
      ticket = other.ticket;
      restore_plr_id = other.restore_plr_id;
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_REQ_RESTORE_GAME_BY_PLR_ID();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteU32(restore_plr_id)) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    /// <summary>
    /// Both fields are required. Failing to read ticket returns before restore_plr_id is touched,
    /// so it keeps the 0 from reset.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_RESTORE_GAME_BY_PLR_ID.ticket', " + error); return error; }
      if ((error = reader.ReadU32(ref restore_plr_id)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_RESTORE_GAME_BY_PLR_ID.restore_plr_id', " + error); return error; }
      return error;
    }

    public virtual int getFieldsCount()
    {
     return 2;
    }
  }

  // game.RPC_RSP_RESTORE_GAME_BY_PLR_ID
  public class RPC_RSP_RESTORE_GAME_BY_PLR_ID : IMetaStruct
  {
    public static uint STATIC_CLASS_ID = 227237104;
    /// <summary>
    /// Stored as EnumRpcError in memory and encoded as its int value through WriteI32/ReadI32.
    /// </summary>
    public EnumRpcError error;
    /// <summary>
    /// Owned instance created up front. reset reuses it through world.reset and allocates a new one
    /// only when it is null, so world is non-null whenever copyFrom or readFields touch it.
    /// </summary>
    public game.DataWorld world = new game.DataWorld();
    public uint version;
    /// <summary>
    /// The last field, and optional when reading: if it is absent, it stays the empty string set by
    /// reset.
    /// </summary>
    public string ext_id = string.Empty;

    public uint CLASS_ID() { return 227237104; }

    public string CLASS_NAME() { return "RPC_RSP_RESTORE_GAME_BY_PLR_ID"; }

    /// <summary>
    /// Sets error to SUCCESS. If a read fails at the error field, the instance therefore still
    /// reports SUCCESS even though read returned a failure, so check the returned MetaIoError
    /// before trusting error.
    /// </summary>
    public void reset()
    {
      error = EnumRpcError.SUCCESS;
      if (world == null)
      {
        world = new game.DataWorld();
      }
      world.reset();
      version = 0;
      ext_id = string.Empty;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_RSP_RESTORE_GAME_BY_PLR_ID)(other));
    }

    /// <summary>
    /// world is filled in place through DataWorld.copyFrom instead of sharing other's object. The
    /// other three fields are values or immutable strings.
    /// </summary>
    public void copyFrom(RPC_RSP_RESTORE_GAME_BY_PLR_ID other)
    {
      reset();
      error = other.error;
      world.copyFrom(other.world);
      version = other.version;
      ext_id = other.ext_id;
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_RSP_RESTORE_GAME_BY_PLR_ID();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      // The enum goes out as a signed 32-bit int. The world structure follows as its own nested
      // array, written between the scalar fields.
      if ((error = writer.WriteI32(((int)this.error))) != MetaIoError.NONE) return error;
      if ((error = world.write(writer)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteU32(version)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteString(ext_id)) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      // A separate int is needed because ReadI32 takes an int by ref, and C# does not let an enum
      // field be passed for an int ref parameter.
      int error_raw = 0;
      if ((error = reader.ReadI32(ref error_raw)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_RESTORE_GAME_BY_PLR_ID.error', " + error); return error; }
      // Casting an int to an enum in C# never fails, so a number that matches no named
      // EnumRpcError member is stored as it is.
      this.error = (EnumRpcError)(error_raw);
      // DataWorld.read consumes the whole nested world array, so version and ext_id are read only
      // after it ends.
      if ((error = world.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_RESTORE_GAME_BY_PLR_ID.world', " + error); return error; }
      if ((error = reader.ReadU32(ref version)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_RSP_RESTORE_GAME_BY_PLR_ID.version', " + error); return error; }
      // When the reader reports NOT_FOUND for ext_id, a warning is logged, ext_id keeps the empty
      // string and NONE is returned, so read goes on to EndArray. Any other error is logged and
      // returned.
      if ((error = reader.ReadString(ref ext_id)) != MetaIoError.NONE) {
        if (error == MetaIoError.NOT_FOUND) { MetaHelper.LogWarn("Missing optional field'RPC_RSP_RESTORE_GAME_BY_PLR_ID.ext_id'"); return MetaIoError.NONE; }
        MetaHelper.LogError("Failed read 'RPC_RSP_RESTORE_GAME_BY_PLR_ID.ext_id', " + error); return error;
      }
      return error;
    }

    /// <summary>
    /// Still 4, even though ext_id may be missing when read: write always emits all four fields.
    /// </summary>
    public virtual int getFieldsCount()
    {
     return 4;
    }
  }

  // game.RPC_REQ_GET_ONLINE_PLAYERS_INFO
  public class RPC_REQ_GET_ONLINE_PLAYERS_INFO : IMetaStruct
  {
    /// <summary>
    /// Mutable static copy of the literal in CLASS_ID; changing it does not change CLASS_ID.
    /// </summary>
    public static uint STATIC_CLASS_ID = 256296484;
    public string ticket = string.Empty;
    /// <summary>
    /// limit and rating are both carried as U32 after ticket. rating is optional on read and
    /// defaults to 0.
    /// </summary>
    public uint limit;
    public uint rating;

    public uint CLASS_ID() { return 256296484; }

    public string CLASS_NAME() { return "RPC_REQ_GET_ONLINE_PLAYERS_INFO"; }

    public void reset()
    {
      ticket = string.Empty;
      limit = 0;
      rating = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
      copyFrom((RPC_REQ_GET_ONLINE_PLAYERS_INFO)(other));
    }

    public void copyFrom(RPC_REQ_GET_ONLINE_PLAYERS_INFO other)
    {
      reset();
      ticket = other.ticket;
      limit = other.limit;
      rating = other.rating;
    }

    public virtual IMetaStruct clone()
    {
      var result = new RPC_REQ_GET_ONLINE_PLAYERS_INFO();
      result.copy(this);
      return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError error = writer.BeginArray(getFieldsCount());
      if (error != MetaIoError.NONE) return error;
      error = writeFields(writer);
      if (error != MetaIoError.NONE) return error;
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NONE;
      if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteU32(limit)) != MetaIoError.NONE) return error;
      if ((error = writer.WriteU32(rating)) != MetaIoError.NONE) return error;
      return error;
    }
    
    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      error = reader.BeginArray();
      if (error != MetaIoError.NONE) return error == MetaIoError.NOT_FOUND ? MetaIoError.TYPE_MISMATCH : error;
      error = readFields(reader);
      if (error != MetaIoError.NONE) return error;
      error = reader.EndArray();
      if (error != MetaIoError.NONE) return error;
      return error;
    }

    /// <summary>
    /// ticket and limit are required. rating, the last field, is the only one where a NOT_FOUND is
    /// accepted.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError error = MetaIoError.NONE;
      reset();
      if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_GET_ONLINE_PLAYERS_INFO.ticket', " + error); return error; }
      if ((error = reader.ReadU32(ref limit)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'RPC_REQ_GET_ONLINE_PLAYERS_INFO.limit', " + error); return error; }
      // When rating is NOT_FOUND, a warning is logged, rating stays 0 from reset and NONE is
      // returned. Any other failure is logged as an error and returned.
      if ((error = reader.ReadU32(ref rating)) != MetaIoError.NONE) {
        if (error == MetaIoError.NOT_FOUND) { MetaHelper.LogWarn("Missing optional field'RPC_REQ_GET_ONLINE_PLAYERS_INFO.rating'"); return MetaIoError.NONE; }
        MetaHelper.LogError("Failed read 'RPC_REQ_GET_ONLINE_PLAYERS_INFO.rating', " + error); return error;
      }
      return error;
    }

    /// <summary>
    /// Three top-level values, matching the three writes in writeFields; write always sends rating,
    /// even though readFields tolerates its absence.
    /// </summary>
    public virtual int getFieldsCount()
    {
     return 3;
    }
  }
}
