using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data that compares a kill count with count using op; it has three own fields
/// after the base fields.
/// </summary>
public class Script_CompareKillsAmount : ScriptBase, IMetaStruct {
    public uint count;
    public EnumCompareOp op;
    public ConfTarget unit = default(ConfTarget);
    public Script_CompareKillsAmount() {
    }
    static public uint STATIC_CLASS_ID = 71145786u;
    public uint  CLASS_ID() { return 71145786u; }
    public string CLASS_NAME() { return "Script_CompareKillsAmount"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        unit.reset();
        // After reset, unit targets EnumTargetType.SELF by default.
        unit.type = EnumTargetType.SELF;
        count = 0u;
        op = EnumCompareOp.EQ;
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_CompareKillsAmount)other);
    }
    // makes flat copy
    public void copyFrom(Script_CompareKillsAmount other) {
        // reset restores the SELF default first, and copyFrom then replaces it with other's unit.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        unit.copyFrom(other.unit);
        count = other.count;
        op = other.op;
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_CompareKillsAmount n = new Script_CompareKillsAmount();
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
        // Script_CompareKillsAmount -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = unit.write(writer);
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteU32(count);
        if (error != MetaIoError.OK) { return error; }
        // op is written as its int value and read back with a cast that has no range check.
        error = writer.WriteI32((int)op);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // A missing opening array becomes STRUCT_SIZE_MISMATCH.
        if (error != MetaIoError.OK) { return (error == MetaIoError.NOT_FOUND) ? MetaIoError.STRUCT_SIZE_MISMATCH : error; }
        error = readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        error = reader.EndArray();
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    override public MetaIoError readFields(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        reset();
        // read fields from base class at first
        // Script_CompareKillsAmount -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = unit.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareKillsAmount.unit', " + error); return error; }
        error = reader.ReadU32(ref count);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareKillsAmount.count', " + error); return error; }
        int T_op = 0;
        error = reader.ReadI32(ref T_op);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareKillsAmount.op', " + error); return error; }
        // Any int value is accepted as an EnumCompareOp here.
        op = (EnumCompareOp)T_op;
        return error;
    }
    override public int getFieldsCount() { return 3; }
};
}
