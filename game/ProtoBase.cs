/*
 * Extends ConfBase with a list of tags and a name held two ways, as one string in _name and as a
 * list of strings in __name. writeFields and readFields first call the ConfBase versions and then
 * handle tags, _name and __name in that order. Because they call base.writeFields rather than
 * base.write, the base entries come first in the same array instead of a nested one. reset and
 * copyFrom chain to ConfBase in the same way, handling the base part before this class's own
 * fields.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {

public class ProtoBase: ConfBase, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 230940209;
    public List<EnumTag> tags = new List<EnumTag>();
    public string _name = string.Empty;
    public List<string> __name = new List<string>();
    /// <summary>
    /// The getter passes a non-empty _name through MetaHelper.L_T and otherwise falls back to
    /// MetaHelper.L_FromList over __name; the setter only writes _name, so assigning an empty
    /// string makes reads use the list again.
    /// </summary>
    public string name {
        get {
            return (_name.Length > 0 )?(MetaHelper.L_T(_name)):(MetaHelper.L_FromList(__name));
        }
        set {
            _name = value;
        }
    }
    /// <summary>
    /// Declared new rather than override, so code holding a ConfBase-typed reference still gets
    /// ConfBase's result.
    /// </summary>
    public new uint CLASS_ID() { return 230940209; }
    public new string CLASS_NAME() { return "ProtoBase"; }

    /// <summary>
    /// reset hides the base method with new and is not virtual, so calling it through a
    /// ProtoBase-typed reference resets only the ProtoBase and ConfBase fields, even when the
    /// object is a subclass.
    /// </summary>
    public new void reset()
    {
        base.reset();
        if(tags != null) { tags.Clear(); }
        else { tags = new List<EnumTag>(); }
        _name = string.Empty;
        if(__name != null) { __name.Clear(); }
        else { __name = new List<string>(); }
    }

    public override void copy(IMetaStruct other)
    {
        copyFrom((ProtoBase)other);
    }

    public void copyFrom(ProtoBase other)
    {
        // Because reset is non-virtual, when a subclass's copyFrom calls this method, this reset
        // clears only ProtoBase and ConfBase fields and leaves the subclass fields its caller
        // already reset.
        reset();
        base.copyFrom(other);

        // Tags and name entries are copied one by one into this instance's own lists, so the two
        // objects share no list; a null list on other copies as empty.
        for (int i = 0; other.tags != null && i < other.tags.Count; i ++)
        {
            tags.Add(other.tags[i]);
        }
        _name = other._name;
        for (int i = 0; other.__name != null && i < other.__name.Count; i ++)
        {
            __name.Add(other.__name[i]);
        }
    }

    public override IMetaStruct clone()
    {
        ProtoBase _new = new ProtoBase();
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

    if((err = writer.BeginArray((tags != null)?(tags.Count):(0))) != MetaIoError.NO_ERROR) { return err; }
    for(int i = 0; tags != null && i < tags.Count; i ++) {
        
        // Tags go out as their int value, and readFields casts them back without checking that the
        // number is a defined EnumTag member.
        if((err = writer.WriteI32((int)tags[i])) != MetaIoError.NO_ERROR) { return err; }
    }
    if((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteString(_name)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.BeginArray((__name != null)?(__name.Count):(0))) != MetaIoError.NO_ERROR) { return err; }
    for(int i = 0; __name != null && i < __name.Count; i ++) {
        
        if((err = writer.WriteString(__name[i])) != MetaIoError.NO_ERROR) { return err; }
    }
    if((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
    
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
        // The whole ProtoBase part is put back to defaults before base.readFields starts, so a
        // failure leaves only the entries read so far filled in.
        reset();

    if((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }

    if((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBase.tags.BeginArray', " + err); return err; }
    {
        int meta_sze_2 = 0;
        err = reader.GetArraySize(ref meta_sze_2);
        if(err != MetaIoError.NO_ERROR) { return err; }
        // Pre-sizes tags for the reported count; the loop then reads one int per element and
        // appends it in stream order.
        if(tags.Capacity < meta_sze_2) { tags.Capacity = meta_sze_2; }
        for(; meta_sze_2 > 0; meta_sze_2 --) {
            EnumTag meta_tmp_2 = EnumTag.NONE;
            int meta_tmp_3 = 0;
            if((err = reader.ReadI32(ref meta_tmp_3)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBase.tags.[]', " + err); return err; }
            meta_tmp_2 = (EnumTag)meta_tmp_3;
            tags.Add(meta_tmp_2);
        }
    }
    if((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBase.tags.EndArray', " + err); return err; }

    if((err = reader.ReadString(ref _name)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBase._name', " + err); return err; }

    if((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBase.__name.BeginArray', " + err); return err; }
    {
        int meta_sze_3 = 0;
        err = reader.GetArraySize(ref meta_sze_3);
        if(err != MetaIoError.NO_ERROR) { return err; }
        if(__name.Capacity < meta_sze_3) { __name.Capacity = meta_sze_3; }
        for(; meta_sze_3 > 0; meta_sze_3 --) {
            string meta_tmp_4 = string.Empty;
            if((err = reader.ReadString(ref meta_tmp_4)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBase.__name.[]', " + err); return err; }
            __name.Add(meta_tmp_4);
        }
    }
    if((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ProtoBase.__name.EndArray', " + err); return err; }
    return err;
}

    public override int getFieldsCount()
    {
        // Must equal the entries emitted by writeFields, three of which (tags, _name, __name) are
        // added by this class after the base entries.
        return 5;
    }
}

} // namespace game
