/*
 * Extends ProtoBase with region data: an auto-open flag that defaults to 1, an ordered list of
 * unsigned location values and a locked_by_gate value, serialized after the inherited fields in
 * that order. copyFrom and readFields first run reset, which restores these defaults. They then
 * handle the base part and fill these fields last. write places everything in one array whose
 * announced size comes from getFieldsCount, and readFields consumes values in the same order that
 * writeFields emits them.
 */
using System.Collections.Generic;
namespace game
{
public class ProtoWorldRegion : ProtoBase , IMetaStruct
{
    public ProtoWorldRegion() {}
    public static uint STATIC_CLASS_ID = 242729552;
    public uint CLASS_ID() { return STATIC_CLASS_ID; } // 242729552
    public string CLASS_NAME() { return "ProtoWorldRegion"; }
    /// <summary>
    /// The default is 1 rather than 0, and reset restores 1, so a fresh region carries 1 unless the
    /// data sets otherwise.
    /// </summary>
    public uint auto_open = 1;
    public List<uint> locations = new List<uint>();
    public uint locked_by_gate;
    /// <summary>
    /// This method is declared new, not override. A call through a ProtoBase-typed reference runs
    /// only ProtoBase.reset and leaves auto_open, locations and locked_by_gate untouched.
    /// </summary>
    public new void reset()
    {
        base.reset();
        auto_open = 1u;
        if (locations == null) locations = new List<uint>();
        locations.Clear();
        locked_by_gate = 0u;
    }
    public override void copy(IMetaStruct other)
    {
        // The cast throws InvalidCastException if other is not a ProtoWorldRegion.
        copyFrom((ProtoWorldRegion)other);
    }
    public void copyFrom(ProtoWorldRegion other)
    {
        reset();
        base.copyFrom(other);
        auto_open = other.auto_open;
        // Location values are copied one by one into the list that reset emptied. A null source
        // list leaves locations empty.
        for (int lvl_index = 0;other.locations != null && lvl_index < other.locations.Count;++lvl_index)
        {
            locations.Add(other.locations[lvl_index]);
        }
        locked_by_gate = other.locked_by_gate;
    }
    public override IMetaStruct clone()
    {
        var that = new ProtoWorldRegion();
        that.copy(this);
        return that;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err = writer.BeginArray(getFieldsCount());
        if (MetaIoError.Ok != err) { return err; }
        err = writeFields(writer);
        if (MetaIoError.Ok != err) { return err; }
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.Ok;
        if (MetaIoError.Ok != (err = base.writeFields(writer))) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(auto_open))) { return err; }
        // A null locations list is written as an empty array, so it reads back as an empty list.
        // locked_by_gate follows after the array is closed.
        if (MetaIoError.Ok != (err = writer.BeginArray(locations!=null? locations.Count : 0))) { return err; }
        for (int lvl_index=0;locations!=null && lvl_index < locations.Count;++lvl_index)
        {
            if (MetaIoError.Ok != (err = writer.WriteU32(locations[lvl_index]))) { return err; }
        }
        if (MetaIoError.Ok != (err = writer.EndArray())) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(locked_by_gate))) { return err; }
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.Ok;
        err = reader.BeginArray();
        // A null node in place of this struct is reported as BadStructMarshal.
        if (MetaIoError.Ok != err) { return (MetaIoError.NullNode == err)? MetaIoError.BadStructMarshal : err ; }
        err = readFields(reader);
        if (MetaIoError.Ok != err) { return err; }
        err = reader.EndArray();
        if (MetaIoError.Ok != err) { return err; }
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err = MetaIoError.Ok;
        reset();
        // Inherited fields come first in the stream. If they fail, the region fields keep their
        // reset defaults, including an auto_open of 1.
        if (MetaIoError.Ok != (err = base.readFields(reader))) { return err; }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref auto_open)))
        {
            MetaHelper.LogError("Failed read 'ProtoWorldRegion.auto_open', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.BeginArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoWorldRegion.locations.BeginArray', " + err);
            return err;
        }
        int locations_arc = 0;
        if (MetaIoError.Ok != (err = reader.GetArraySize(ref locations_arc))) { return err; }
        // Capacity is grown to the announced count, and that many uints are then read in order.
        // For example, a size of 3 with values 10, 11 and 12 yields locations {10, 11, 12}.
        if (locations.Capacity < locations_arc) { locations.Capacity = locations_arc; }
        for (;locations_arc > 0; locations_arc--)
        {
            var locations_arc_value = 0u;
            if (MetaIoError.Ok != (err = reader.ReadU32(ref locations_arc_value)))
            {
                MetaHelper.LogError("Failed read 'ProtoWorldRegion.locations.[]', " + err);
                return err;
            }
            locations.Add(locations_arc_value);
        }
        if (MetaIoError.Ok != (err = reader.EndArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoWorldRegion.locations.EndArray', " + err);
            return err;
        }
        // locked_by_gate follows the closing EndArray, so it is read only after the locations
        // array has been fully consumed.
        if (MetaIoError.Ok != (err = reader.ReadU32(ref locked_by_gate)))
        {
            MetaHelper.LogError("Failed read 'ProtoWorldRegion.locked_by_gate', " + err);
            return err;
        }
        return err;
    }
    /// <summary>
    /// The writer is told seven elements up front. This count covers the fields
    /// ProtoBase.writeFields emits plus auto_open, locations and locked_by_gate, and it must change
    /// when either class gains or loses a field.
    /// </summary>
    public override int getFieldsCount() {  return 7; }
}
} // end of namespace game
