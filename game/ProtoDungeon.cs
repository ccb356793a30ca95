/*
 * A regular dungeon prototype that adds a list of ConfDungeonDifficulty entries and a
 * stars_required value to ProtoBaseDungeon, serialized after the inherited fields. Its reset
 * overrides the virtual one in ProtoBaseDungeon, so base.copyFrom and base.readFields call back
 * into it and clear difficulty and stars_required. For that reason, copyFrom and readFields handle
 * the base first and only then fill these two fields. Each difficulty entry is a separate nested
 * struct, written and read through its own write and read as one element of the difficulty array.
 */
using System.Collections.Generic;
namespace game
{
public class ProtoDungeon : ProtoBaseDungeon , IMetaStruct
{
    public ProtoDungeon() {}
    public static uint STATIC_CLASS_ID = 144961808;
    public uint CLASS_ID() { return STATIC_CLASS_ID; } // 144961808
    public string CLASS_NAME() { return "ProtoDungeon"; }
    public List<ConfDungeonDifficulty> difficulty = new List<ConfDungeonDifficulty>();
    public uint stars_required;
    public override void reset()
    {
        // ProtoBaseDungeon's reset runs first, which restores auto_open to 1 and the default
        // banner before the difficulty list is emptied.
        base.reset();
        if (difficulty == null) difficulty = new List<ConfDungeonDifficulty>();
        difficulty.Clear();
        stars_required = 0u;
    }
    public override void copy(IMetaStruct other)
    {
        // The cast throws InvalidCastException if other is not a ProtoDungeon.
        copyFrom((ProtoDungeon)other);
    }
    public void copyFrom(ProtoDungeon other)
    {
        reset();
        // base.copyFrom calls reset again, which dispatches back here and empties difficulty. The
        // loop below must therefore stay after this call, or the copied entries would be erased.
        base.copyFrom(other);
        for (int lvl_index = 0;other.difficulty != null && lvl_index < other.difficulty.Count;++lvl_index)
        {
            // Each entry is copied into a newly created ConfDungeonDifficulty, so the list holds
            // new objects rather than other's. A null source list leaves difficulty empty.
            var lvl_item = new ConfDungeonDifficulty();
            lvl_item.copyFrom(other.difficulty[lvl_index]);
            difficulty.Add(lvl_item);
        }
        stars_required = other.stars_required;
    }
    public override IMetaStruct clone()
    {
        var that = new ProtoDungeon();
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
        // A null list is written as an empty array. Each element is written as a whole struct, and
        // stars_required follows after the closing EndArray.
        if (MetaIoError.Ok != (err = writer.BeginArray(difficulty!=null? difficulty.Count : 0))) { return err; }
        for (int lvl_index=0;difficulty!=null && lvl_index < difficulty.Count;++lvl_index)
        {
            if (MetaIoError.Ok != (err = difficulty[lvl_index].write(writer))) { return err; }
        }
        if (MetaIoError.Ok != (err = writer.EndArray())) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(stars_required))) { return err; }
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.Ok;
        err = reader.BeginArray();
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
        // The same ordering rule applies as in copyFrom: base.readFields resets this object
        // through the virtual reset, so difficulty and stars_required are read only after it
        // returns.
        if (MetaIoError.Ok != (err = base.readFields(reader))) { return err; }
        if (MetaIoError.Ok != (err = reader.BeginArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoDungeon.difficulty.BeginArray', " + err);
            return err;
        }
        int difficulty_arc = 0;
        if (MetaIoError.Ok != (err = reader.GetArraySize(ref difficulty_arc))) { return err; }
        // Capacity is grown to the announced size, and the loop then reads that many entries. A
        // size of 0 skips the loop and leaves the list empty.
        if (difficulty.Capacity < difficulty_arc) { difficulty.Capacity = difficulty_arc; }
        for (;difficulty_arc > 0; difficulty_arc--)
        {
            var difficulty_arc_value = new ConfDungeonDifficulty();
            // If an entry fails to read, the entries read so far stay in the list and
            // stars_required keeps its reset value of 0.
            if (MetaIoError.Ok != (err = difficulty_arc_value.read(reader)))
            {
                MetaHelper.LogError("Failed read 'ProtoDungeon.difficulty.[]', " + err);
                return err;
            }
            difficulty.Add(difficulty_arc_value);
        }
        if (MetaIoError.Ok != (err = reader.EndArray()))
        {
            MetaHelper.LogError("Failed read 'ProtoDungeon.difficulty.EndArray', " + err);
            return err;
        }
        // stars_required comes after the closing EndArray, matching its position in writeFields.
        if (MetaIoError.Ok != (err = reader.ReadU32(ref stars_required)))
        {
            MetaHelper.LogError("Failed read 'ProtoDungeon.stars_required', " + err);
            return err;
        }
        return err;
    }
    /// <summary>
    /// 13 is the 11 fields from ProtoBaseDungeon plus difficulty and stars_required.
    /// </summary>
    public override int getFieldsCount() {  return 13; }
}
} // end of namespace game
