/*
 * A treasure-search dungeon prototype that adds to ProtoBaseDungeon a list of
 * ConfTreasureSearchLevel entries, an availible_after value and a list of
 * ConfTreasureSearchDungeonDifficulty tiers. These are written after the inherited fields in the
 * order levels, availible_after, difficulty. Its reset overrides the virtual one in
 * ProtoBaseDungeon, so base.copyFrom and base.readFields clear these three fields through it, and
 * copyFrom and readFields therefore fill them only after the base call returns. Both lists hold
 * nested structs that are copied into new instances and serialized through their own write and
 * read.
 */
using System.Collections.Generic;
namespace game
{
public class ProtoTreasureSearchDungeon : ProtoBaseDungeon , IMetaStruct
{
    public ProtoTreasureSearchDungeon() {}
    public static uint STATIC_CLASS_ID = 201658121;
    public uint CLASS_ID() { return STATIC_CLASS_ID; } // 201658121
    public string CLASS_NAME() { return "ProtoTreasureSearchDungeon"; }
    /// <summary>
    /// Each entry is a struct around a list of uints, so this is a list of lists. With two entries
    /// {1, 2} and {3}, the stream holds BeginArray(2), then [[1, 2]] and [[3]], then EndArray.
    /// </summary>
    public List<ConfTreasureSearchLevel> levels = new List<ConfTreasureSearchLevel>();
    public uint availible_after;
    /// <summary>
    /// Each tier is serialized as a four-element array of play cost, rooms count, lockbox and
    /// level.
    /// </summary>
    public List<ConfTreasureSearchDungeonDifficulty> difficulty = new List<ConfTreasureSearchDungeonDifficulty>();
    public override void reset()
    {
        base.reset();
        // Null lists are re-created before Clear, so later Add calls never dereference null.
        if (levels == null) levels = new List<ConfTreasureSearchLevel>();
        levels.Clear();
        availible_after = 0u;
        if (difficulty == null) difficulty = new List<ConfTreasureSearchDungeonDifficulty>();
        difficulty.Clear();
    }
    public override void copy(IMetaStruct other)
    {
        // The cast throws InvalidCastException if other is not a ProtoTreasureSearchDungeon.
        copyFrom((ProtoTreasureSearchDungeon)other);
    }
    public void copyFrom(ProtoTreasureSearchDungeon other)
    {
        reset();
        // base.copyFrom runs reset again through virtual dispatch and clears levels,
        // availible_after and difficulty, so everything below must stay after this call.
        base.copyFrom(other);
        for (int lvl_index = 0;other.levels != null && lvl_index < other.levels.Count;++lvl_index)
        {
            var lvl_item = new ConfTreasureSearchLevel();
            // Each level list is copied into a fresh ConfTreasureSearchLevel, so later edits to
            // other's level lists do not show up here. A null source list leaves levels empty.
            lvl_item.copyFrom(other.levels[lvl_index]);
            levels.Add(lvl_item);
        }
        availible_after = other.availible_after;
        for (int lvl_index = 0;other.difficulty != null && lvl_index < other.difficulty.Count;++lvl_index)
        {
            var lvl_item = new ConfTreasureSearchDungeonDifficulty();
            // Each tier gets a new instance, and that instance's copyFrom copies play_cost into
            // its own cost object.
            lvl_item.copyFrom(other.difficulty[lvl_index]);
            difficulty.Add(lvl_item);
        }
    }
    public override IMetaStruct clone()
    {
        var that = new ProtoTreasureSearchDungeon();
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
        // Null lists are written as empty arrays, so after a write and re-read both lists are
        // non-null.
        if (MetaIoError.Ok != (err = writer.BeginArray(levels!=null? levels.Count : 0))) { return err; }
        for (int lvl_index=0;levels!=null && lvl_index < levels.Count;++lvl_index)
        {
            if (MetaIoError.Ok != (err = levels[lvl_index].write(writer))) { return err; }
        }
        if (MetaIoError.Ok != (err = writer.EndArray())) { return err; }
        // availible_after sits between the two arrays in the stream, so readFields must read it
        // between them too.
        if (MetaIoError.Ok != (err = writer.WriteU32(availible_after))) { return err; }
        if (MetaIoError.Ok != (err = writer.BeginArray(difficulty!=null? difficulty.Count : 0))) { return err; }
        for (int lvl_index=0;difficulty!=null && lvl_index < difficulty.Count;++lvl_index)
        {
            if (MetaIoError.Ok != (err = difficulty[lvl_index].write(writer))) { return err; }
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
        // base.readFields clears this object's added fields through the virtual reset, so the
        // three fields below are read only after it returns.
        if (MetaIoError.Ok != (err = base.readFields(reader))) { return err; }
        if (MetaIoError.Ok != (err = reader.BeginArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoTreasureSearchDungeon.levels.BeginArray', " + err);
            return err;
        }
        int levels_arc = 0;
        if (MetaIoError.Ok != (err = reader.GetArraySize(ref levels_arc))) { return err; }
        // Room is reserved for the announced count, and the loop then reads exactly that many
        // level entries. Each read consumes one element that itself wraps an inner array of uints.
        if (levels.Capacity < levels_arc) { levels.Capacity = levels_arc; }
        for (;levels_arc > 0; levels_arc--)
        {
            var levels_arc_value = new ConfTreasureSearchLevel();
            if (MetaIoError.Ok != (err = levels_arc_value.read(reader)))
            {
                MetaHelper.LogError("Failed read 'ProtoTreasureSearchDungeon.levels.[]', " + err);
                return err;
            }
            levels.Add(levels_arc_value);
        }
        if (MetaIoError.Ok != (err = reader.EndArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoTreasureSearchDungeon.levels.EndArray', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref availible_after)))
        {
            MetaHelper.LogError("Failed read 'ProtoTreasureSearchDungeon.availible_after', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.BeginArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoTreasureSearchDungeon.difficulty.BeginArray', " + err);
            return err;
        }
        int difficulty_arc = 0;
        if (MetaIoError.Ok != (err = reader.GetArraySize(ref difficulty_arc))) { return err; }
        // The same count-then-read pattern as for levels: a size of 2 reads two tiers, each
        // through its own read.
        if (difficulty.Capacity < difficulty_arc) { difficulty.Capacity = difficulty_arc; }
        for (;difficulty_arc > 0; difficulty_arc--)
        {
            var difficulty_arc_value = new ConfTreasureSearchDungeonDifficulty();
            // If a tier fails to read, levels and availible_after already hold their read values,
            // the tiers read so far remain in the list, and the rest are absent.
            if (MetaIoError.Ok != (err = difficulty_arc_value.read(reader)))
            {
                MetaHelper.LogError("Failed read 'ProtoTreasureSearchDungeon.difficulty.[]', " + err);
                return err;
            }
            difficulty.Add(difficulty_arc_value);
        }
        if (MetaIoError.Ok != (err = reader.EndArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoTreasureSearchDungeon.difficulty.EndArray', " + err);
            return err;
        }
        return err;
    }
    /// <summary>
    /// 14 is the 11 fields from ProtoBaseDungeon plus levels, availible_after and difficulty.
    /// </summary>
    public override int getFieldsCount() {  return 14; }
}
} // end of namespace game
