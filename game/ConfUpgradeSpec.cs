/*
 * A flat record of three unsigned numbers, time, cost and boost_cost. It writes itself as a
 * three-element array in that order and reads the numbers back in the same order. reset zeroes all
 * three values, and copyFrom copies them. The first failing reader or writer call ends the
 * operation with its error.
 */
using System;
using System.Runtime.CompilerServices;

namespace game
{
  /**
   * Meta class template
   * domain: 'autogen'
  */
  public class ConfUpgradeSpec : IMetaStruct
  {
    public UInt32 time;
    public UInt32 cost;
    public UInt32 boost_cost;

    public static UInt32 STATIC_CLASS_ID = (UInt32)46083448;

    public ConfUpgradeSpec()
    {}

    public UInt32 CLASS_ID() {
      return (UInt32)46083448;
    }

    public string CLASS_NAME() {
      return "ConfUpgradeSpec";
    }

    public void reset() {
      time = (UInt32)0;
      cost = (UInt32)0;
      boost_cost = (UInt32)0;
    }

    /// <summary>
    /// The cast throws InvalidCastException when other is a different type, and a null other makes
    /// copyFrom throw NullReferenceException.
    /// </summary>
    public virtual void copy(IMetaStruct other) {
      copyFrom((ConfUpgradeSpec)other);
    }

    public void copyFrom(ConfUpgradeSpec other) {
      reset();
      time = other.time;
      cost = other.cost;
      boost_cost = other.boost_cost;
    }

    public virtual IMetaStruct clone() {
      var copy = new ConfUpgradeSpec();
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

    /// <summary>
    /// Field order here must match readFields, because values are matched only by position.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
      MetaIoError ioError = MetaIoError.Ok;
      // Field 'time'
      if ((ioError = writer.WriteU32(time)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'cost'
      if ((ioError = writer.WriteU32(cost)) != MetaIoError.Ok) {
        return ioError;
      }

      // Field 'boost_cost'
      if ((ioError = writer.WriteU32(boost_cost)) != MetaIoError.Ok) {
        return ioError;
      }
      return ioError;
    }

    public virtual MetaIoError read(IDataReader reader) {
      MetaIoError ioError = MetaIoError.Ok;
      ioError = reader.BeginArray();
      if (ioError != MetaIoError.Ok) {
        // A missing array becomes IncompatibleStructure; other errors pass through unchanged.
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
      // After a failed read, the numbers not yet read stay at zero.
      reset();
      // Field 'time'
      if ((ioError = reader.ReadU32(ref time)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfUpgradeSpec.time', " + ioError);
        return ioError;
      }
      // Field 'cost'
      if ((ioError = reader.ReadU32(ref cost)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfUpgradeSpec.cost', " + ioError);
        return ioError;
      }
      // Field 'boost_cost'
      if ((ioError = reader.ReadU32(ref boost_cost)) != MetaIoError.Ok) {
        MetaHelper.LogError("Failed read 'ConfUpgradeSpec.boost_cost', " + ioError);
        return ioError;
      }
      return ioError;
    }

    /// <summary>
    /// The three numbers, matching the three writes in writeFields.
    /// </summary>
    public virtual int getFieldsCount() {
      return 3;
    }

  } // ConfUpgradeSpec

} // end of namespace

// auto-generated
