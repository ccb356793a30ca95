/*
 * Describes a location on top of ProtoBaseLocation: a prefab string with part and dependency
 * lists, an inline script, a ground type and four strings for ambient sound and background tracks.
 * All of these are serialised after the inherited entries, in declaration order. reset supplies
 * non-empty defaults for the ground type and the four strings. copyFrom and readFields each begin
 * with reset, so those defaults are in place before values from another instance or from the
 * stream are applied.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {

public class ProtoLocation: ProtoBaseLocation, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 51467013;
    public string prefab = string.Empty;
    public List<string> parts = new List<string>();
    public List<string> prefab_deps = new List<string>();
    public ConfScript script_inline = new ConfScript();
    /// <summary>
    /// Holds the enum's default value at construction; reset sets it to LAND.
    /// </summary>
    public EnumGroundType ground_type;
    /// <summary>
    /// These four strings start empty at construction and take their named defaults only when reset
    /// runs.
    /// </summary>
    public string ambient_sound = string.Empty;
    public string bg_music = string.Empty;
    public string bg_battle = string.Empty;
    public string bg_override = string.Empty;
    public new uint CLASS_ID() { return 51467013; }
    public new string CLASS_NAME() { return "ProtoLocation"; }

    public new void reset()
    {
        base.reset();
        prefab = string.Empty;
        if(parts != null) { parts.Clear(); }
        else { parts = new List<string>(); }
        if(prefab_deps != null) { prefab_deps.Clear(); }
        else { prefab_deps = new List<string>(); }
        // Unlike the lists, script_inline is reset without a null check, so this method expects it
        // to be non-null.
        script_inline.reset();
        ground_type = EnumGroundType.LAND;
        // copyFrom and readFields overwrite each of these, so the defaults survive only on an
        // instance that is reset and not filled afterwards.
        ambient_sound = "ambient";
        bg_music = "background_idle";
        bg_battle = "background_battle";
        bg_override = "background_override";
    }

    public override void copy(IMetaStruct other)
    {
        copyFrom((ProtoLocation)other);
    }

    public void copyFrom(ProtoLocation other)
    {
        reset();
        // reset has cleared every ProtoLocation field; base.copyFrom resets only its own levels,
        // because reset is non-virtual, before the lists and strings here are copied.
        base.copyFrom(other);

        prefab = other.prefab;
        // parts and prefab_deps get fresh copies of other's elements; a null list on other leaves
        // the emptied list here.
        for (int i = 0; other.parts != null && i < other.parts.Count; i ++)
        {
            parts.Add(other.parts[i]);
        }
        for (int i = 0; other.prefab_deps != null && i < other.prefab_deps.Count; i ++)
        {
            prefab_deps.Add(other.prefab_deps[i]);
        }
        script_inline.copyFrom(other.script_inline);
        ground_type = other.ground_type;
        ambient_sound = other.ambient_sound;
        bg_music = other.bg_music;
        bg_battle = other.bg_battle;
        bg_override = other.bg_override;
    }

    public override IMetaStruct clone()
    {
        ProtoLocation _new = new ProtoLocation();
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

    if((err = writer.WriteString(prefab)) != MetaIoError.NO_ERROR) { return err; }
    
    // Each list is written as an array counted from its current size, and a null list is sent as
    // an empty array.
    if((err = writer.BeginArray((parts != null)?(parts.Count):(0))) != MetaIoError.NO_ERROR) { return err; }
    for(int i = 0; parts != null && i < parts.Count; i ++) {
        
        if((err = writer.WriteString(parts[i])) != MetaIoError.NO_ERROR) { return err; }
    }
    if((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
    
    
    if((err = writer.BeginArray((prefab_deps != null)?(prefab_deps.Count):(0))) != MetaIoError.NO_ERROR) { return err; }
    for(int i = 0; prefab_deps != null && i < prefab_deps.Count; i ++) {
        
        if((err = writer.WriteString(prefab_deps[i])) != MetaIoError.NO_ERROR) { return err; }
    }
    if((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = script_inline.write(writer)) != MetaIoError.NO_ERROR) { return err; }
    
    // ground_type is sent as its int value and cast back on read with no range check, so an
    // unknown number survives a round trip.
    if((err = writer.WriteI32((int)ground_type)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteString(ambient_sound)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteString(bg_music)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteString(bg_battle)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteString(bg_override)) != MetaIoError.NO_ERROR) { return err; }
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
        // Resetting restores LAND and the string defaults before reading, so a read that fails
        // part way leaves every unread field at those defaults.
        reset();

    if((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }

    if((err = reader.ReadString(ref prefab)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.prefab', " + err); return err; }

    if((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.parts.BeginArray', " + err); return err; }
    {
        int meta_sze_5 = 0;
        err = reader.GetArraySize(ref meta_sze_5);
        if(err != MetaIoError.NO_ERROR) { return err; }
        // Each list is pre-sized to its reported count and filled by counting that number down to
        // zero.
        if(parts.Capacity < meta_sze_5) { parts.Capacity = meta_sze_5; }
        for(; meta_sze_5 > 0; meta_sze_5 --) {
            string meta_tmp_5 = string.Empty;
            if((err = reader.ReadString(ref meta_tmp_5)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.parts.[]', " + err); return err; }
            parts.Add(meta_tmp_5);
        }
    }
    if((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.parts.EndArray', " + err); return err; }

    if((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.prefab_deps.BeginArray', " + err); return err; }
    {
        int meta_sze_6 = 0;
        err = reader.GetArraySize(ref meta_sze_6);
        if(err != MetaIoError.NO_ERROR) { return err; }
        if(prefab_deps.Capacity < meta_sze_6) { prefab_deps.Capacity = meta_sze_6; }
        for(; meta_sze_6 > 0; meta_sze_6 --) {
            string meta_tmp_6 = string.Empty;
            if((err = reader.ReadString(ref meta_tmp_6)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.prefab_deps.[]', " + err); return err; }
            prefab_deps.Add(meta_tmp_6);
        }
    }
    if((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.prefab_deps.EndArray', " + err); return err; }

    if((err = script_inline.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.script_inline', " + err); return err; }
    
    {
        // The ground type is read into an int by ref and then cast, because a ref argument must
        // have exactly the parameter's type.
        int meta_tmp_7 = 0;
    if((err = reader.ReadI32(ref meta_tmp_7)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.ground_type', " + err); return err; }
        ground_type = (EnumGroundType)meta_tmp_7;
    }

    if((err = reader.ReadString(ref ambient_sound)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.ambient_sound', " + err); return err; }

    if((err = reader.ReadString(ref bg_music)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.bg_music', " + err); return err; }

    if((err = reader.ReadString(ref bg_battle)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.bg_battle', " + err); return err; }

    if((err = reader.ReadString(ref bg_override)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoLocation.bg_override', " + err); return err; }
    return err;
}

    public override int getFieldsCount()
    {
        // Six inherited entries plus prefab, parts, prefab_deps, script_inline, ground_type and
        // the four audio strings.
        return 15;
    }
}

} // namespace game
