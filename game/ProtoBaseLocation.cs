/*
 * Adds a single map_id string to ProtoBase and handles it after the ProtoBase part in reset, copy,
 * write and read, so the serialised form is the whole ProtoBase layout followed by map_id in one
 * array.
 */
using System.CodeDom.Compiler;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class ProtoBaseLocation: ProtoBase, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 59408406;
    public string map_id = string.Empty;
    public new uint CLASS_ID() { return 59408406; }
    public new string CLASS_NAME() { return "ProtoBaseLocation"; }

    /// <summary>
    /// ProtoBase.reset alone would leave map_id untouched, so it is emptied here after the base
    /// chain.
    /// </summary>
    public new void reset()
    {
        base.reset();
        map_id = string.Empty;
    }

    public override void copy(IMetaStruct other)
    {
        copyFrom((ProtoBaseLocation)other);
    }

    public void copyFrom(ProtoBaseLocation other)
    {
        reset();
        // reset has already cleared map_id and the base fields; base.copyFrom resets only up to
        // ProtoBase because reset is non-virtual, and map_id is copied last.
        base.copyFrom(other);

        map_id = other.map_id;
    }

    public override IMetaStruct clone()
    {
        ProtoBaseLocation _new = new ProtoBaseLocation();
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

    if((err = writer.WriteString(map_id)) != MetaIoError.NO_ERROR) { return err; }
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
        reset();

    // map_id is already empty before base.readFields runs, so if a base entry fails, it holds no
    // value left from before.
    if((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }

    if((err = reader.ReadString(ref map_id)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBaseLocation.map_id', " + err); return err; }
    return err;
}

    public override int getFieldsCount()
    {
        // ProtoBase count plus one for the map_id entry added in writeFields.
        return 6;
    }
}

} // namespace game
