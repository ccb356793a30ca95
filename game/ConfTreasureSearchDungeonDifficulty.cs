/*
 * Holds one difficulty tier of a treasure-search dungeon: a play cost, a room count, a lockbox
 * value and a level, serialized as a four-element array in that fixed order. reset restores zero
 * defaults, and copyFrom and readFields both run it first, so they overwrite every field rather
 * than merge into old values. write wraps writeFields in BeginArray and EndArray, and read mirrors
 * this around readFields. The field order in writeFields and readFields must stay identical, or
 * values land in the wrong fields.
 */
namespace game
{
public class ConfTreasureSearchDungeonDifficulty : IMetaStruct
{
    public ConfTreasureSearchDungeonDifficulty() {}
    /// <summary>
    /// CLASS_ID reads this static field, so every instance reports the same value.
    /// </summary>
    public static uint STATIC_CLASS_ID = 212313886;
    public uint CLASS_ID() { return STATIC_CLASS_ID; } // 212313886
    public string CLASS_NAME() { return "ConfTreasureSearchDungeonDifficulty"; }
    public ConfStockPrice play_cost = new ConfStockPrice();
    public uint rooms_count;
    public uint lockbox;
    public uint level;
    public void reset()
    {
        // play_cost is re-created if it was set to null, so the reset call and later copy or read
        // calls never dereference null. Its own reset is followed by explicit zeroing of stock and
        // amount.
        if (play_cost == null) play_cost = new ConfStockPrice();
        play_cost.reset();
        play_cost.stock=0u; play_cost.amount=0u;
        rooms_count = 0u;
        lockbox = 0u;
        level = 0u;
    }
    public virtual void copy(IMetaStruct other)
    {
        // The cast throws InvalidCastException when other is a different struct type; a null other
        // passes the cast and then fails inside copyFrom.
        copyFrom((ConfTreasureSearchDungeonDifficulty)other);
    }
    public void copyFrom(ConfTreasureSearchDungeonDifficulty other)
    {
        reset();
        // The cost is copied into this object's existing play_cost instance, so the two objects do
        // not share the nested cost.
        play_cost.copyFrom(other.play_cost);
        rooms_count = other.rooms_count;
        lockbox = other.lockbox;
        level = other.level;
    }
    public virtual IMetaStruct clone()
    {
        var that = new ConfTreasureSearchDungeonDifficulty();
        that.copy(this);
        return that;
    }
    public virtual MetaIoError write(IDataWriter writer)
    {
        // Each step returns at the first error, and in that case EndArray is never reached.
        MetaIoError err = writer.BeginArray(getFieldsCount());
        if (MetaIoError.Ok != err) { return err; }
        err = writeFields(writer);
        if (MetaIoError.Ok != err) { return err; }
        return writer.EndArray();
    }
    public virtual MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.Ok;
        if (MetaIoError.Ok != (err = play_cost.write(writer))) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(rooms_count))) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(lockbox))) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(level))) { return err; }
        return err;
    }
    public virtual MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.Ok;
        err = reader.BeginArray();
        // A null node where this struct was expected is reported as BadStructMarshal; any other
        // error is passed through unchanged.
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
        // If a read fails part way, the fields after the failing one keep their reset value of
        // zero.
        reset();
        if (MetaIoError.Ok != (err = play_cost.read(reader)))
        {
            MetaHelper.LogError("Failed read 'ConfTreasureSearchDungeonDifficulty.play_cost', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref rooms_count)))
        {
            MetaHelper.LogError("Failed read 'ConfTreasureSearchDungeonDifficulty.rooms_count', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref lockbox)))
        {
            MetaHelper.LogError("Failed read 'ConfTreasureSearchDungeonDifficulty.lockbox', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref level)))
        {
            MetaHelper.LogError("Failed read 'ConfTreasureSearchDungeonDifficulty.level', " + err);
            return err;
        }
        return err;
    }
    public virtual int getFieldsCount() {  return 4; }
}
} // end of namespace game
