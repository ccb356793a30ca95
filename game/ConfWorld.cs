/*
 * Extends ConfBase with an ordered list of unsigned region values and serializes it after the base
 * fields, inside a single three-element array. reset, copyFrom and readFields all let ConfBase
 * handle its part first and then rebuild regions, so the list is always handled last. The count
 * passed to BeginArray in write covers both the inherited values and the regions array. readFields
 * must consume values in the same order that writeFields emits them.
 */
using System.Collections.Generic;
namespace game
{
public class ConfWorld : ConfBase , IMetaStruct
{
    public ConfWorld() {}
    public static uint STATIC_CLASS_ID = 7179230;
    public uint CLASS_ID() { return STATIC_CLASS_ID; } // 7179230
    public string CLASS_NAME() { return "ConfWorld"; }
    public List<uint> regions = new List<uint>();
    /// <summary>
    /// This method is declared new, not override. It hides ConfBase.reset, so a call through a
    /// ConfBase-typed reference does not clear regions.
    /// </summary>
    public new void reset()
    {
        base.reset();
        if (regions == null) regions = new List<uint>();
        regions.Clear();
    }
    public override void copy(IMetaStruct other)
    {
        // The cast throws InvalidCastException if other is not a ConfWorld.
        copyFrom((ConfWorld)other);
    }
    public void copyFrom(ConfWorld other)
    {
        reset();
        base.copyFrom(other);
        // reset already emptied regions, so this loop rebuilds the list from other's values. A
        // null source list leaves regions empty.
        for (int lvl_index = 0;other.regions != null && lvl_index < other.regions.Count;++lvl_index)
        {
            regions.Add(other.regions[lvl_index]);
        }
    }
    public override IMetaStruct clone()
    {
        var that = new ConfWorld();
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
        // A null regions list is written as an empty array, placed after everything
        // base.writeFields emitted.
        if (MetaIoError.Ok != (err = writer.BeginArray(regions!=null? regions.Count : 0))) { return err; }
        for (int lvl_index=0;regions!=null && lvl_index < regions.Count;++lvl_index)
        {
            if (MetaIoError.Ok != (err = writer.WriteU32(regions[lvl_index]))) { return err; }
        }
        if (MetaIoError.Ok != (err = writer.EndArray())) { return err; }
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
        // Base fields come first in the stream. A failure there returns before regions is touched,
        // which leaves regions empty from reset.
        if (MetaIoError.Ok != (err = base.readFields(reader))) { return err; }
        if (MetaIoError.Ok != (err = reader.BeginArray()))
        {
            MetaHelper.LogError("Failed read 'ConfWorld.regions.BeginArray', " + err);
            return err;
        }
        int regions_arc = 0;
        if (MetaIoError.Ok != (err = reader.GetArraySize(ref regions_arc))) { return err; }
        // Capacity is grown to the announced size, and the loop then reads exactly that many
        // uints. For example, a size of 2 makes two ReadU32 calls, and their values are appended
        // in order.
        if (regions.Capacity < regions_arc) { regions.Capacity = regions_arc; }
        for (;regions_arc > 0; regions_arc--)
        {
            var regions_arc_value = 0u;
            if (MetaIoError.Ok != (err = reader.ReadU32(ref regions_arc_value)))
            {
                MetaHelper.LogError("Failed read 'ConfWorld.regions.[]', " + err);
                return err;
            }
            regions.Add(regions_arc_value);
        }
        if (MetaIoError.Ok != (err = reader.EndArray()))
        {
            MetaHelper.LogError("Failed read 'ConfWorld.regions.EndArray', " + err);
            return err;
        }
        return err;
    }
    /// <summary>
    /// The writer is told three elements up front. writeFields emits the ConfBase fields and then
    /// regions into that same array, so this number must change if either class gains or loses a
    /// field.
    /// </summary>
    public override int getFieldsCount() {  return 3; }
}
} // end of namespace game
