/*
 * Three nested records describe downloadable content: a ConfDlcSummary holds ConfDlcGroup objects,
 * each group holds ConfDlcItem objects, and each item holds two strings, three numbers and a list
 * of strings. Every type writes itself as an array whose element count comes from getFieldsCount,
 * followed by its fields in a fixed order. It reads them back in that same order after reset has
 * cleared it. The first failing reader or writer call ends the walk, and its error is returned up
 * through every enclosing read or write. copyFrom builds new child objects at each level, so a
 * copy shares no lists with its source.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace game
{
  /**
   * Meta class template
   * domain: 'autogen'
  */
  public class ConfDlcItem : IMetaStruct
  {
    public string dlc = String.Empty;
    public string path = String.Empty;
    public Int32 crc;
    public Int32 version;
    public UInt32 size;
    /// <summary>
    /// reset and readFields allocate this list when it is null, so after either call it is never
    /// null; writeFields and copyFrom still accept null and treat it as an empty list.
    /// </summary>
    public List<string> roots = new List<string>();
    /// <summary>
    /// For a pack of scripts, the packs its scripts load (DlcTask downloads them too). This
    /// version's bundle does not stream it, so it stays null.
    /// </summary>
    [NonSerialized] public DlcScript script;

    /// <summary>
    /// CLASS_ID returns its own literal instead of reading this field, so the two agree only while
    /// both numbers stay the same.
    /// </summary>
    public static UInt32 STATIC_CLASS_ID = (UInt32)157918239;

    public ConfDlcItem()
    {}

    public UInt32 CLASS_ID() {
      return (UInt32)157918239;
    }

    public string CLASS_NAME() {
      return "ConfDlcItem";
    }

    /// <summary>
    /// Restores the values the field initializers give, except that roots keeps its list object and
    /// is only cleared, so its capacity carries over into the next readFields; script is not
    /// touched here.
    /// </summary>
    public void reset() {
      dlc = String.Empty;
      path = String.Empty;
      crc = (Int32)0;
      version = (Int32)0;
      size = (UInt32)0;
      if (roots == null) {
        roots = new List<string>();
      }
      roots.Clear();
    }

    public virtual void copy(IMetaStruct other) {
      // The cast throws InvalidCastException when other is not a ConfDlcItem, and copyFrom throws
      // NullReferenceException when other is null.
      copyFrom((ConfDlcItem)other);
    }

    public void copyFrom(ConfDlcItem other) {
      // Resetting first makes roots end up holding only other's entries instead of having them
      // appended to the old ones.
      reset();
      dlc = other.dlc;
      path = other.path;
      crc = other.crc;
      version = other.version;
      size = other.size;
      // Entries are added to this object's own list, so later changes to either list do not reach
      // the other; a null other.roots leaves roots empty. script is not copied, so a copy keeps it
      // null.
      for (var it = 0; other.roots != null && it < other.roots.Count; ++it) {
        roots.Add(other.roots[it]);
      }
    }

    /// <summary>
    /// A new instance is filled through copy, so it holds the same field values and its own roots
    /// list.
    /// </summary>
    public virtual IMetaStruct clone() {
      var copy = new ConfDlcItem();
      copy.copy(this);
      return copy;
    }

    /// <summary>
    /// EndArray is reached only when every field was written; on any earlier error the outer array
    /// is left open and that error is returned.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
      var ioError = writer.BeginArray(getFieldsCount());
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      ioError = writeFields(writer);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      return writer.EndArray();
    }

    /// <summary>
    /// The write order here (dlc, path, crc, version, size, roots) must match the read order in
    /// readFields, because fields are matched by position and not by name.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
      MetaIoError ioError = MetaIoError.Ok;
      Int32 amount;
      // Field 'dlc'
      if ((ioError = writer.WriteString(dlc)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'path'
      if ((ioError = writer.WriteString(path)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'crc'
      if ((ioError = writer.WriteI32(crc)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'version'
      if ((ioError = writer.WriteI32(version)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'size'
      if ((ioError = writer.WriteU32(size)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'roots'
      amount = (roots != null) ? roots.Count : 0;
      // A null roots list is written as an empty array with amount 0; three roots give
      // BeginArray(3) followed by three strings and EndArray.
      if ((ioError = writer.BeginArray(amount)) != MetaIoError.Ok) {
        return ioError;
      }
      for (var it = 0; roots != null && it < roots.Count; ++it) {
        if ((ioError = writer.WriteString(roots[it])) != MetaIoError.Ok) {
          return ioError;
        }
      }
      if ((ioError = writer.EndArray()) != MetaIoError.Ok) {
        return ioError;
      }
      return ioError;
    }

    public virtual MetaIoError read(IDataReader reader) {
      MetaIoError ioError = MetaIoError.Ok;
      ioError = reader.BeginArray();
      if (ioError != MetaIoError.Ok) {
        // When no array starts at this position, NotFound is reported as IncompatibleStructure;
        // every other error is passed through unchanged.
        return (ioError == MetaIoError.NotFound) ? MetaIoError.IncompatibleStructure : ioError;
      }
      ioError = readFields(reader);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      ioError = reader.EndArray();
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      return ioError;
    }

    public virtual MetaIoError readFields(IDataReader reader) {
      MetaIoError ioError = MetaIoError.Ok;
      // Resetting first means that a failed read leaves the fields read so far plus defaults for
      // the rest, and roots never keeps entries from an earlier read.
      reset();
      // Field 'dlc'
      if ((ioError = reader.ReadString(ref dlc)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcItem.dlc', " + ioError);
        return ioError;
      }
      // Field 'path'
      if ((ioError = reader.ReadString(ref path)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcItem.path', " + ioError);
        return ioError;
      }
      // Field 'crc'
      if ((ioError = reader.ReadI32(ref crc)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcItem.crc', " + ioError);
        return ioError;
      }
      // Field 'version'
      if ((ioError = reader.ReadI32(ref version)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcItem.version', " + ioError);
        return ioError;
      }
      // Field 'size'
      if ((ioError = reader.ReadU32(ref size)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcItem.size', " + ioError);
        return ioError;
      }
      // Field 'roots'
      if ((ioError = reader.BeginArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcItem.roots.BeginArray', " + ioError);
        return ioError;
      }
      var rootsSize = 0;
      // The count is the element count announced by the array opened just above, and it drives the
      // loop below.
      ioError = reader.GetArraySize(ref rootsSize);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      // Capacity is only raised, never lowered; for a count of 10 and a cleared list with capacity
      // 4, it grows once to 10 instead of several times during the adds.
      if (roots.Capacity < rootsSize) {
        roots.Capacity = rootsSize;
      }
      // Counts down from the announced size; a size of zero or below reads no elements and goes
      // straight to EndArray.
      for (; rootsSize > 0; --rootsSize) {
        var elem = string.Empty;
        if ((ioError = reader.ReadString(ref elem)) != MetaIoError.Ok) {
          MetaHelper.LogError("Failed read 'ConfDlcItem.roots.[]', " + ioError);
          return ioError;
        }
        roots.Add(elem);
      }
      if ((ioError = reader.EndArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcItem.roots.EndArray', " + ioError);
        return ioError;
      }
      return ioError;
    }

    /// <summary>
    /// Six elements: the five single fields plus the roots array, which counts as one element.
    /// </summary>
    public virtual int getFieldsCount() {
      return 6;
    }

  } // ConfDlcItem

  /**
   * Meta class template
   * domain: 'autogen'
  */
  public class ConfDlcGroup : IMetaStruct
  {
    public string type = String.Empty;
    /// <summary>
    /// Each entry is written as its own nested array through ConfDlcItem.write, inside the array
    /// for this field.
    /// </summary>
    public List<ConfDlcItem> items = new List<ConfDlcItem>();

    public static UInt32 STATIC_CLASS_ID = (UInt32)181470930;

    public ConfDlcGroup()
    {}

    public UInt32 CLASS_ID() {
      return (UInt32)181470930;
    }

    public string CLASS_NAME() {
      return "ConfDlcGroup";
    }

    public void reset() {
      type = String.Empty;
      if (items == null) {
        items = new List<ConfDlcItem>();
      }
      items.Clear();
    }

    public virtual void copy(IMetaStruct other) {
      copyFrom((ConfDlcGroup)other);
    }

    /// <summary>
    /// Each source item is copied into a new ConfDlcItem, so the groups share no item objects.
    /// </summary>
    public void copyFrom(ConfDlcGroup other) {
      reset();
      type = other.type;
      for (var it = 0; other.items != null && it < other.items.Count; ++it) {
        var elem = new ConfDlcItem();
        elem.copyFrom(other.items[it]);
        items.Add(elem);
      }
    }

    public virtual IMetaStruct clone() {
      var copy = new ConfDlcGroup();
      copy.copy(this);
      return copy;
    }

    public virtual MetaIoError write(IDataWriter writer) {
      var ioError = writer.BeginArray(getFieldsCount());
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      ioError = writeFields(writer);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer) {
      MetaIoError ioError = MetaIoError.Ok;
      Int32 amount;
      // Field 'type'
      if ((ioError = writer.WriteString(type)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'items'
      amount = (items != null) ? items.Count : 0;
      // A null items list is written as an empty array, the same way ConfDlcItem handles null
      // roots.
      if ((ioError = writer.BeginArray(amount)) != MetaIoError.Ok) {
        return ioError;
      }
      for (var it = 0; items != null && it < items.Count; ++it) {
        if ((ioError = items[it].write(writer)) != MetaIoError.Ok) {
          return ioError;
        }
      }
      if ((ioError = writer.EndArray()) != MetaIoError.Ok) {
        return ioError;
      }
      return ioError;
    }

    public virtual MetaIoError read(IDataReader reader) {
      MetaIoError ioError = MetaIoError.Ok;
      ioError = reader.BeginArray();
      if (ioError != MetaIoError.Ok) {
        return (ioError == MetaIoError.NotFound) ? MetaIoError.IncompatibleStructure : ioError;
      }
      ioError = readFields(reader);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      ioError = reader.EndArray();
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      return ioError;
    }

    public virtual MetaIoError readFields(IDataReader reader) {
      MetaIoError ioError = MetaIoError.Ok;
      // Clears type and items so that entries from an earlier read are not kept.
      reset();
      // Field 'type'
      if ((ioError = reader.ReadString(ref type)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcGroup.type', " + ioError);
        return ioError;
      }
      // Field 'items'
      if ((ioError = reader.BeginArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcGroup.items.BeginArray', " + ioError);
        return ioError;
      }
      var itemsSize = 0;
      ioError = reader.GetArraySize(ref itemsSize);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      if (items.Capacity < itemsSize) {
        items.Capacity = itemsSize;
      }
      for (; itemsSize > 0; --itemsSize) {
        var elem = new ConfDlcItem();
        // Each element goes through read and not readFields, because every item was written with
        // its own wrapping array; a missing wrapper is reported as IncompatibleStructure.
        if ((ioError = elem.read(reader)) != MetaIoError.Ok) {
          MetaHelper.LogError("Failed read 'ConfDlcGroup.items.[]', " + ioError);
          return ioError;
        }
        items.Add(elem);
      }
      if ((ioError = reader.EndArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcGroup.items.EndArray', " + ioError);
        return ioError;
      }
      return ioError;
    }

    /// <summary>
    /// Two elements: type and the items array.
    /// </summary>
    public virtual int getFieldsCount() {
      return 2;
    }

  } // ConfDlcGroup

  /**
   * Meta class template
   * domain: 'autogen'
  */
  public class ConfDlcSummary : ConfBase, IMetaStruct
  {
    public List<ConfDlcGroup> groups = new List<ConfDlcGroup>();

    /// <summary>
    /// new hides the ConfBase member of the same name, so code reaching this type through a
    /// ConfBase reference sees the base value.
    /// </summary>
    public new static UInt32 STATIC_CLASS_ID = (UInt32)58307928;

    public ConfDlcSummary()
    {}

    /// <summary>
    /// Because this is new and not override, a call through a ConfBase reference runs the base
    /// CLASS_ID, not this one.
    /// </summary>
    public new UInt32 CLASS_ID() {
      return (UInt32)58307928;
    }

    public new string CLASS_NAME() {
      return "ConfDlcSummary";
    }

    /// <summary>
    /// The base fields are reset first, then groups is cleared; readFields and copyFrom reach this
    /// method directly, so the hiding does not skip it there.
    /// </summary>
    public new void reset() {
      base.reset();
      if (groups == null) {
        groups = new List<ConfDlcGroup>();
      }
      groups.Clear();
    }

    public override void copy(IMetaStruct other) {
      copyFrom((ConfDlcSummary)other);
    }

    /// <summary>
    /// reset runs before base.copyFrom so that groups is already empty when the new copies are
    /// appended.
    /// </summary>
    public void copyFrom(ConfDlcSummary other) {
      reset();
      base.copyFrom(other);
      for (var it = 0; other.groups != null && it < other.groups.Count; ++it) {
        var elem = new ConfDlcGroup();
        elem.copyFrom(other.groups[it]);
        groups.Add(elem);
      }
    }

    public override IMetaStruct clone() {
      var copy = new ConfDlcSummary();
      copy.copy(this);
      return copy;
    }

    public override MetaIoError write(IDataWriter writer) {
      var ioError = writer.BeginArray(getFieldsCount());
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      ioError = writeFields(writer);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      return writer.EndArray();
    }

    public override MetaIoError writeFields(IDataWriter writer) {
      MetaIoError ioError = MetaIoError.Ok;
      Int32 amount;
      // Base fields come first and groups last; readFields reads in the same order, so the two
      // sequences must change together.
      if ((ioError = base.writeFields(writer)) != MetaIoError.Ok) {
        return ioError;
      }
      // Field 'groups'
      amount = (groups != null) ? groups.Count : 0;
      if ((ioError = writer.BeginArray(amount)) != MetaIoError.Ok) {
        return ioError;
      }
      for (var it = 0; groups != null && it < groups.Count; ++it) {
        if ((ioError = groups[it].write(writer)) != MetaIoError.Ok) {
          return ioError;
        }
      }
      if ((ioError = writer.EndArray()) != MetaIoError.Ok) {
        return ioError;
      }
      return ioError;
    }

    public override MetaIoError read(IDataReader reader) {
      MetaIoError ioError = MetaIoError.Ok;
      ioError = reader.BeginArray();
      if (ioError != MetaIoError.Ok) {
        return (ioError == MetaIoError.NotFound) ? MetaIoError.IncompatibleStructure : ioError;
      }
      ioError = readFields(reader);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      ioError = reader.EndArray();
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      return ioError;
    }

    public override MetaIoError readFields(IDataReader reader) {
      MetaIoError ioError = MetaIoError.Ok;
      // This reset, already including base.reset, runs before base.readFields reads the base
      // fields.
      reset();
      if ((ioError = base.readFields(reader)) != MetaIoError.Ok) {
        return ioError;
      }
      // Field 'groups'
      if ((ioError = reader.BeginArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcSummary.groups.BeginArray', " + ioError);
        return ioError;
      }
      var groupsSize = 0;
      ioError = reader.GetArraySize(ref groupsSize);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      if (groups.Capacity < groupsSize) {
        groups.Capacity = groupsSize;
      }
      for (; groupsSize > 0; --groupsSize) {
        var elem = new ConfDlcGroup();
        // Each group is read with its own wrapping array, and its items are read inside it, so a
        // failure deep in one item stops the whole summary read.
        if ((ioError = elem.read(reader)) != MetaIoError.Ok) {
          MetaHelper.LogError("Failed read 'ConfDlcSummary.groups.[]', " + ioError);
          return ioError;
        }
        groups.Add(elem);
      }
      if ((ioError = reader.EndArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfDlcSummary.groups.EndArray', " + ioError);
        return ioError;
      }
      return ioError;
    }

    /// <summary>
    /// Three elements: the fields written by base.writeFields plus the groups array.
    /// </summary>
    public override int getFieldsCount() {
      return 3;
    }

  } // ConfDlcSummary

} // end of namespace

// auto-generated
