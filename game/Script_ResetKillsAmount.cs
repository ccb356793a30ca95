using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data holding a single target unit, serialized after the base class fields.
/// </summary>
public class Script_ResetKillsAmount : ScriptBase, IMetaStruct {
    public ConfTarget unit = default(ConfTarget);
    public Script_ResetKillsAmount() {
    }
    static public uint STATIC_CLASS_ID = 174583351u;
    public uint  CLASS_ID() { return 174583351u; }
    public string CLASS_NAME() { return "Script_ResetKillsAmount"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        unit.reset();
        // unit defaults to EnumTargetType.SELF after reset.
        unit.type = EnumTargetType.SELF;
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_ResetKillsAmount)other);
    }
    // makes flat copy
    public void copyFrom(Script_ResetKillsAmount other) {
        // Resetting first restores SELF, and the copy that follows then overwrites unit.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        unit.copyFrom(other.unit);
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_ResetKillsAmount n = new Script_ResetKillsAmount();
        n.copy(this);
        return n;
    }
    // writes struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError write(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        error = writer.BeginArray(getFieldsCount());
        if (error != MetaIoError.OK) { return error; }
        error = writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        return writer.EndArray();
    }
    override public MetaIoError writeFields(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        // write fields from base class at first
        // Script_ResetKillsAmount -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = unit.write(writer);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // A missing opening array is reported as STRUCT_SIZE_MISMATCH.
        if (error != MetaIoError.OK) { return (error == MetaIoError.NOT_FOUND) ? MetaIoError.STRUCT_SIZE_MISMATCH : error; }
        error = readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        error = reader.EndArray();
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    override public MetaIoError readFields(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        // Resetting first means a failed read leaves unit at its SELF default instead of holding
        // old data.
        reset();
        // read fields from base class at first
        // Script_ResetKillsAmount -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = unit.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ResetKillsAmount.unit', " + error); return error; }
        return error;
    }
    /// <summary>
    /// This must stay equal to the one own field written in writeFields.
    /// </summary>
    override public int getFieldsCount() { return 1; }
};
}
