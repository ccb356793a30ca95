/*
 * Wraps a single list of unsigned level numbers as a one-field struct, so it serializes as an
 * array that holds one inner array. For example, levels {4, 7} is written as BeginArray(1),
 * BeginArray(2), 4, 7, EndArray, EndArray. reset empties the list in place and runs first in
 * copyFrom and readFields, so both replace the contents rather than append to them. read and write
 * handle the outer array, while readFields and writeFields handle the inner one.
 */
using System.Collections.Generic;
namespace game
{
public class ConfTreasureSearchLevel : IMetaStruct
{
    public ConfTreasureSearchLevel() {}
    public static uint STATIC_CLASS_ID = 205660599;
    public uint CLASS_ID() { return STATIC_CLASS_ID; } // 205660599
    public string CLASS_NAME() { return "ConfTreasureSearchLevel"; }
    public List<uint> levels = new List<uint>();
    public void reset()
    {
        // The list is re-created if it was nulled, so Clear and the later Add calls never
        // dereference null.
        if (levels == null) levels = new List<uint>();
        levels.Clear();
    }
    public virtual void copy(IMetaStruct other)
    {
        copyFrom((ConfTreasureSearchLevel)other);
    }
    public void copyFrom(ConfTreasureSearchLevel other)
    {
        reset();
        // Values are copied one by one into the list that reset just emptied; a null source list
        // leaves this list empty.
        for (int lvl_index = 0;other.levels != null && lvl_index < other.levels.Count;++lvl_index)
        {
            levels.Add(other.levels[lvl_index]);
        }
    }
    public virtual IMetaStruct clone()
    {
        var that = new ConfTreasureSearchLevel();
        that.copy(this);
        return that;
    }
    public virtual MetaIoError write(IDataWriter writer)
    {
        MetaIoError err = writer.BeginArray(getFieldsCount());
        if (MetaIoError.Ok != err) { return err; }
        err = writeFields(writer);
        if (MetaIoError.Ok != err) { return err; }
        return writer.EndArray();
    }
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.Ok;
        // A null list is written as an empty array, so it reads back as an empty list rather than
        // null.
        if (MetaIoError.Ok != (err = writer.BeginArray(levels!=null? levels.Count : 0))) { return err; }
        for (int lvl_index=0;levels!=null && lvl_index < levels.Count;++lvl_index)
        {
            if (MetaIoError.Ok != (err = writer.WriteU32(levels[lvl_index]))) { return err; }
        }
        if (MetaIoError.Ok != (err = writer.EndArray())) { return err; }
        return err;
    }
    public virtual MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.Ok;
        err = reader.BeginArray();
        // A null node in place of this struct becomes BadStructMarshal; other errors pass through.
        if (MetaIoError.Ok != err) { return (MetaIoError.NullNode == err)? MetaIoError.BadStructMarshal : err ; }
        err = readFields(reader);
        if (MetaIoError.Ok != err) { return err; }
        err = reader.EndArray();
        if (MetaIoError.Ok != err) { return err; }
        return err;
    }
    public virtual MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err = MetaIoError.Ok;
        reset();
        if (MetaIoError.Ok != (err = reader.BeginArray()))
        {
            MetaHelper.LogError("Failed read 'ConfTreasureSearchLevel.levels.BeginArray', " + err);
            return err;
        }
        int levels_arc = 0;
        if (MetaIoError.Ok != (err = reader.GetArraySize(ref levels_arc))) { return err; }
        // Capacity is reserved for the announced count up front. The loop then counts levels_arc
        // down to zero and reads one uint per pass, so a size of 3 appends exactly three values in
        // stream order.
        if (levels.Capacity < levels_arc) { levels.Capacity = levels_arc; }
        for (;levels_arc > 0; levels_arc--)
        {
            var levels_arc_value = 0u;
            if (MetaIoError.Ok != (err = reader.ReadU32(ref levels_arc_value)))
            {
                // On a failed element, the values read before it stay in the list.
                MetaHelper.LogError("Failed read 'ConfTreasureSearchLevel.levels.[]', " + err);
                return err;
            }
            levels.Add(levels_arc_value);
        }
        if (MetaIoError.Ok != (err = reader.EndArray()))
        {
            MetaHelper.LogError("Failed read 'ConfTreasureSearchLevel.levels.EndArray', " + err);
            return err;
        }
        return err;
    }
    public virtual int getFieldsCount() {  return 1; }
}
} // end of namespace game
