/*
 * A reward record nests further rewards in two lists, one_of and all, each holding ConfReward
 * objects to any depth. Six unsigned numbers come first, with non-zero defaults for p, p_max,
 * amount and times that reset restores. Writing, reading and copying all walk the tree
 * recursively. Each nested reward writes and reads its own wrapping array, and copyFrom builds a
 * new object for every one, so a copy shares no lists or children with its source.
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
  public class ConfReward : IMetaStruct
  {
    /// <summary>
    /// These initializers and reset give the same values (p and p_max 100, amount and times 1, the
    /// rest 0), so a new object and a reset one look alike.
    /// </summary>
    public UInt32 p = 100;
    public UInt32 p_max = 100;
    public UInt32 proto_id;
    public UInt32 amount = 1;
    public UInt32 amount2;
    public UInt32 times = 1;
    public List<ConfReward> one_of = new List<ConfReward>();
    public List<ConfReward> all = new List<ConfReward>();

    public static UInt32 STATIC_CLASS_ID = (UInt32)6653744;

    public ConfReward()
    {}

    public UInt32 CLASS_ID() {
      return (UInt32)6653744;
    }

    public string CLASS_NAME() {
      return "ConfReward";
    }

    /// <summary>
    /// Both lists keep their list objects and are only cleared, so their capacity carries over into
    /// the next readFields.
    /// </summary>
    public void reset() {
      p = (UInt32)100;
      p_max = (UInt32)100;
      proto_id = (UInt32)0;
      amount = (UInt32)1;
      amount2 = (UInt32)0;
      times = (UInt32)1;
      if (one_of == null) {
        one_of = new List<ConfReward>();
      }
      one_of.Clear();
      if (all == null) {
        all = new List<ConfReward>();
      }
      all.Clear();
    }

    public virtual void copy(IMetaStruct other) {
      copyFrom((ConfReward)other);
    }

    /// <summary>
    /// Recurses through every nested reward, so the call depth equals the nesting depth; a reward
    /// with two one_of children, each with one all child, makes five new objects.
    /// </summary>
    public void copyFrom(ConfReward other) {
      reset();
      p = other.p;
      p_max = other.p_max;
      proto_id = other.proto_id;
      amount = other.amount;
      amount2 = other.amount2;
      times = other.times;
      for (var it = 0; other.one_of != null && it < other.one_of.Count; ++it) {
        var elem = new ConfReward();
        elem.copyFrom(other.one_of[it]);
        one_of.Add(elem);
      }
      for (var it = 0; other.all != null && it < other.all.Count; ++it) {
        var elem = new ConfReward();
        elem.copyFrom(other.all[it]);
        all.Add(elem);
      }
    }

    public virtual IMetaStruct clone() {
      var copy = new ConfReward();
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
      // One counter is reused for both list fields, since each value is consumed by BeginArray
      // before the next list is counted.
      Int32 count;
      // Field 'p'
      if ((ioError = writer.WriteU32(p)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'p_max'
      if ((ioError = writer.WriteU32(p_max)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'proto_id'
      if ((ioError = writer.WriteU32(proto_id)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'amount'
      if ((ioError = writer.WriteU32(amount)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'amount2'
      if ((ioError = writer.WriteU32(amount2)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'times'
      if ((ioError = writer.WriteU32(times)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'one_of'
      count = (one_of != null) ? one_of.Count : 0;
      // A null one_of list is written as an empty array; each child then writes its own wrapping
      // array, with its own nested lists inside.
      if ((ioError = writer.BeginArray(count)) != MetaIoError.Ok) {
        return ioError;
      }
      for (var it = 0; one_of != null && it < one_of.Count; ++it) {
        if ((ioError = one_of[it].write(writer)) != MetaIoError.Ok) {
          return ioError;
        }
      }
      if ((ioError = writer.EndArray()) != MetaIoError.Ok) {
        return ioError;
      }
      // Field 'all'
      count = (all != null) ? all.Count : 0;
      // The all list follows one_of directly, so readFields must also read one_of completely
      // before it starts on all.
      if ((ioError = writer.BeginArray(count)) != MetaIoError.Ok) {
        return ioError;
      }
      for (var it = 0; all != null && it < all.Count; ++it) {
        if ((ioError = all[it].write(writer)) != MetaIoError.Ok) {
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
        // A missing array at this position becomes IncompatibleStructure; a nested child reports
        // the same through its own read.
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
      // Every scalar is overwritten by the reads below, so reset matters mainly for emptying both
      // lists and for the values that stay after a failed read.
      reset();
      // Field 'p'
      if ((ioError = reader.ReadU32(ref p)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.p', " + ioError);
        return ioError;
      }
      // Field 'p_max'
      if ((ioError = reader.ReadU32(ref p_max)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.p_max', " + ioError);
        return ioError;
      }
      // Field 'proto_id'
      if ((ioError = reader.ReadU32(ref proto_id)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.proto_id', " + ioError);
        return ioError;
      }
      // Field 'amount'
      if ((ioError = reader.ReadU32(ref amount)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.amount', " + ioError);
        return ioError;
      }
      // Field 'amount2'
      if ((ioError = reader.ReadU32(ref amount2)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.amount2', " + ioError);
        return ioError;
      }
      // Field 'times'
      if ((ioError = reader.ReadU32(ref times)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.times', " + ioError);
        return ioError;
      }
      // Field 'one_of'
      if ((ioError = reader.BeginArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.one_of.BeginArray', " + ioError);
        return ioError;
      }
      var oneOfSize = 0;
      ioError = reader.GetArraySize(ref oneOfSize);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      // Capacity is only raised to the announced count, never lowered.
      if (one_of.Capacity < oneOfSize) {
        one_of.Capacity = oneOfSize;
      }
      for (; oneOfSize > 0; --oneOfSize) {
        var elem = new ConfReward();
        // A failure in a child at any depth returns up through every parent, and each parent keeps
        // the children it had already added.
        if ((ioError = elem.read(reader)) != MetaIoError.Ok) {
          MetaHelper.LogError("Failed read 'ConfReward.one_of.[]', " + ioError);
          return ioError;
        }
        one_of.Add(elem);
      }
      if ((ioError = reader.EndArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.one_of.EndArray', " + ioError);
        return ioError;
      }
      // Field 'all'
      if ((ioError = reader.BeginArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.all.BeginArray', " + ioError);
        return ioError;
      }
      var allSize = 0;
      ioError = reader.GetArraySize(ref allSize);
      if (ioError != MetaIoError.Ok) {
        return ioError;
      }
      if (all.Capacity < allSize) {
        all.Capacity = allSize;
      }
      for (; allSize > 0; --allSize) {
        var elem = new ConfReward();
        if ((ioError = elem.read(reader)) != MetaIoError.Ok) {
          MetaHelper.LogError("Failed read 'ConfReward.all.[]', " + ioError);
          return ioError;
        }
        all.Add(elem);
      }
      if ((ioError = reader.EndArray()) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfReward.all.EndArray', " + ioError);
        return ioError;
      }
      return ioError;
    }

    /// <summary>
    /// Eight elements: six numbers plus the two list arrays.
    /// </summary>
    public virtual int getFieldsCount() {
      return 8;
    }

  } // ConfReward

} // end of namespace

// auto-generated
