/*
 * Extends ProtoBaseLocation with a banner sprite, a star requirement, a cost and a one-byte flag,
 * serialised after the inherited entries in that order. reset gives the banner sprite a fixed
 * atlas and sprite name. copyFrom and readFields both begin with reset, so those names are in
 * place before any copied or read values are applied.
 */
using System.CodeDom.Compiler;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class ProtoGate: ProtoBaseLocation, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 89962692;
    public ConfAtlasItem banner_sprite = new ConfAtlasItem();
    public uint stars_required = 0;
    public uint cost = 0;
    /// <summary>
    /// Written and read as a single byte, so only values 0 to 255 pass through the stream.
    /// </summary>
    public byte in_development = 0;
    public new uint CLASS_ID() { return 89962692; }
    public new string CLASS_NAME() { return "ProtoGate"; }

    public new void reset()
    {
        base.reset();
        // The sprite is reset in place and then given the default atlas and sprite names; a newly
        // constructed ProtoGate does not get these names until reset runs.
        if(banner_sprite != null) { banner_sprite.reset(); }
        else { banner_sprite = new ConfAtlasItem(); }
        banner_sprite.atlas = "location_banners";
        banner_sprite.sprite = "banner";
        stars_required = 0;
        cost = 0;
        in_development = 0;
    }

    public override void copy(IMetaStruct other)
    {
        copyFrom((ProtoGate)other);
    }

    public void copyFrom(ProtoGate other)
    {
        reset();
        base.copyFrom(other);

        // other's sprite is copied into this instance's own ConfAtlasItem rather than shared.
        banner_sprite.copyFrom(other.banner_sprite);
        stars_required = other.stars_required;
        cost = other.cost;
        in_development = other.in_development;
    }

    public override IMetaStruct clone()
    {
        ProtoGate _new = new ProtoGate();
        _new.copy(this);
        return _new;
    }

    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NO_ERROR) { return err; }

        err = writeFields(writer);
        if (err != MetaIoError.NO_ERROR) { return err; }

        return writer.EndArray();
    }

    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.NO_ERROR;

    if((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }

    if((err = banner_sprite.write(writer)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteU32(stars_required)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteU32(cost)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteU8(in_development)) != MetaIoError.NO_ERROR) { return err; }
    return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.NO_ERROR;

        err = reader.BeginArray();
        if (err != MetaIoError.NO_ERROR) { return ((err == MetaIoError.EOF) ? (MetaIoError.EOA): err); }

        err = readFields(reader);
        if (err != MetaIoError.NO_ERROR) { return err; }

        err = reader.EndArray();
        if (err != MetaIoError.NO_ERROR) { return err; }

        return err;
    }

    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err = MetaIoError.NO_ERROR;
        // This full reset, banner defaults included, runs before base.readFields, whose own reset
        // calls reach only the base levels.
        reset();

    if((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }

    if((err = banner_sprite.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoGate.banner_sprite', " + err); return err; }

    if((err = reader.ReadU32(ref stars_required)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoGate.stars_required', " + err); return err; }

    if((err = reader.ReadU32(ref cost)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoGate.cost', " + err); return err; }

    if((err = reader.ReadU8(ref in_development)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoGate.in_development', " + err); return err; }
    return err;
}

    public override int getFieldsCount()
    {
        // Six inherited entries plus banner_sprite, stars_required, cost and in_development.
        return 10;
    }
}

} // namespace game
