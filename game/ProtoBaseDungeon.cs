/*
 * Extends ProtoBaseLocation with dungeon display and loot settings: an auto-open flag that
 * defaults to 1, hidden and never-show flags, a loot config value and a banner sprite. These
 * fields are serialized after the inherited ones, within one array. reset is virtual here, so when
 * copyFrom or readFields call it on a ProtoDungeon or ProtoTreasureSearchDungeon, the subclass's
 * reset runs and clears the subclass fields too. This is why those subclasses fill their own
 * fields only after calling into this class.
 */
namespace game
{
public class ProtoBaseDungeon : ProtoBaseLocation , IMetaStruct
{
    public ProtoBaseDungeon() {}
    public static uint STATIC_CLASS_ID = 217403749;
    public uint CLASS_ID() { return STATIC_CLASS_ID; } // 217403749
    public string CLASS_NAME() { return "ProtoBaseDungeon"; }
    /// <summary>
    /// The default is 1 rather than 0, and reset restores 1, so a fresh or reset object carries 1
    /// unless the data sets it otherwise.
    /// </summary>
    public uint auto_open = 1;
    public uint hidden;
    public uint never_show;
    public uint loot_config;
    public ConfAtlasItem banner_sprite = new ConfAtlasItem();
    /// <summary>
    /// new virtual hides ProtoBaseLocation.reset and starts a fresh virtual chain. Calls through a
    /// ProtoBaseLocation reference run only the base version, while calls through this type or its
    /// subclasses reach their overrides.
    /// </summary>
    public new virtual void reset()
    {
        base.reset();
        auto_open = 1u;
        hidden = 0u;
        never_show = 0u;
        loot_config = 0u;
        if (banner_sprite == null) banner_sprite = new ConfAtlasItem();
        banner_sprite.reset();
        // After the sprite is reset, its atlas and sprite names are set to the default banner, so
        // a reset dungeon holds that banner reference instead of blank names.
        banner_sprite.atlas = "location_banners"; banner_sprite.sprite = "banner";
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((ProtoBaseDungeon)other);
    }
    public void copyFrom(ProtoBaseDungeon other)
    {
        // Because reset is virtual, on a subclass this call runs the most-derived override. It
        // happens before base.copyFrom, so the inherited fields are copied into a cleared object.
        reset();
        base.copyFrom(other);
        auto_open = other.auto_open;
        hidden = other.hidden;
        never_show = other.never_show;
        loot_config = other.loot_config;
        // The sprite is copied into this object's own ConfAtlasItem instance, so it is not shared
        // with other.
        banner_sprite.copyFrom(other.banner_sprite);
    }
    public override IMetaStruct clone()
    {
        var that = new ProtoBaseDungeon();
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
        if (MetaIoError.Ok != (err = writer.WriteU32(hidden))) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(never_show))) { return err; }
        if (MetaIoError.Ok != (err = writer.WriteU32(loot_config))) { return err; }
        if (MetaIoError.Ok != (err = banner_sprite.write(writer))) { return err; }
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
        if (MetaIoError.Ok != (err = base.readFields(reader))) { return err; }
        // The dungeon fields follow the inherited ones in the stream, in the same order that
        // writeFields emits them. If a read fails, the remaining fields keep their reset defaults.
        if (MetaIoError.Ok != (err = reader.ReadU32(ref auto_open)))
        {
            MetaHelper.LogError("Failed read 'ProtoBaseDungeon.auto_open', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref hidden)))
        {
            MetaHelper.LogError("Failed read 'ProtoBaseDungeon.hidden', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref never_show)))
        {
            MetaHelper.LogError("Failed read 'ProtoBaseDungeon.never_show', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = reader.ReadU32(ref loot_config)))
        {
            MetaHelper.LogError("Failed read 'ProtoBaseDungeon.loot_config', " + err);
            return err;
        }
        if (MetaIoError.Ok != (err = banner_sprite.read(reader)))
        {
            MetaHelper.LogError("Failed read 'ProtoBaseDungeon.banner_sprite', " + err);
            return err;
        }
        return err;
    }
    /// <summary>
    /// 11 is the total including the inherited fields: the 5 fields declared here plus 6 from
    /// ProtoBaseLocation. It must change whenever either class gains or loses a field.
    /// </summary>
    public override int getFieldsCount() {  return 11; }
}
} // end of namespace game
