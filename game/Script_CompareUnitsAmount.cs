/*
 * Holds the settings of a script step that works with a unit count: a matcher, a position, radius
 * and sector floats, a list of denied status effects, a uint flag, a count and a comparison
 * operator. The class resets, copies and serializes these settings in a binary array format.
 * writeFields and readFields handle the base class fields first and then the own fields in one
 * fixed order: matcher, pos, radius, sector, the list, only_can_be_target, count, op. Both orders
 * must stay identical. copyFrom and readFields call reset first, so the list is always emptied
 * before it is refilled.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_CompareUnitsAmount : ScriptBase, IMetaStruct {
    public uint only_can_be_target;
    public uint count;
    public EnumCompareOp op;
    public ConfMatcher matcher = default(ConfMatcher);
    public ConfPosition pos = default(ConfPosition);
    /// <summary>
    /// radius and sector are ObscuredFloat, so reads go through plain float temporaries, because a
    /// ref parameter of type float cannot take this field directly.
    /// </summary>
    public ObscuredFloat radius = 0.0f;
    public ObscuredFloat sector = 0.0f;
    public List<EnumStatusEffect> denied_status_effects = new List<EnumStatusEffect>();
    public Script_CompareUnitsAmount() {
    }
    static public uint STATIC_CLASS_ID = 262668895u;
    public uint  CLASS_ID() { return 262668895u; }
    public string CLASS_NAME() { return "Script_CompareUnitsAmount"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        matcher.reset();
        pos.reset();
        pos.type = EnumPositionType.CURRENT;
        radius = 0.0f;
        sector = 0.0f;
        // The list is recreated if it was nulled, so the Add calls in copyFrom and the Capacity
        // access in readFields never meet a null list.
        if (denied_status_effects == null) { denied_status_effects = new List<EnumStatusEffect>(); }
        denied_status_effects.Clear();
        only_can_be_target = 0u;
        count = 0u;
        op = EnumCompareOp.EQ;
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_CompareUnitsAmount)other);
    }
    // makes flat copy
    public void copyFrom(Script_CompareUnitsAmount other) {
        // Resetting first empties the list; without it, the Add loop below would append to entries
        // left over from an earlier state.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        matcher.copyFrom(other.matcher);
        pos.copyFrom(other.pos);
        radius = other.radius;
        sector = other.sector;
        // A null source list leaves this list empty rather than failing; the elements are enum
        // values, so copying them one by one shares no references.
        for (int i = 0; (other.denied_status_effects != null) && i < other.denied_status_effects.Count; i++) {
            denied_status_effects.Add(other.denied_status_effects[i]);
        }
        only_can_be_target = other.only_can_be_target;
        count = other.count;
        op = other.op;
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_CompareUnitsAmount n = new Script_CompareUnitsAmount();
        n.copy(this);
        return n;
    }
    // writes struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError write(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        // The declared array size comes from getFieldsCount, which is 8 here.
        error = writer.BeginArray(getFieldsCount());
        if (error != MetaIoError.OK) { return error; }
        error = writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        return writer.EndArray();
    }
    override public MetaIoError writeFields(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        // write fields from base class at first
        // Script_CompareUnitsAmount -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.write(writer);
        if (error != MetaIoError.OK) { return error; }
        error = pos.write(writer);
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteFloat(radius);
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteFloat(sector);
        if (error != MetaIoError.OK) { return error; }
        // A null list is written as an array of size 0, so a reader rebuilds it as an empty list.
        error = writer.BeginArray((denied_status_effects != null) ? denied_status_effects.Count : 0);
        if (error != MetaIoError.OK) { return error; }
        for (int i = 0; (denied_status_effects != null) && i < denied_status_effects.Count; i++) {
        // Each status effect is stored as its underlying int value.
        error = writer.WriteI32((int)denied_status_effects[i]);
        if (error != MetaIoError.OK) { return error; }
        }
        error = writer.EndArray();
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteU32(only_can_be_target);
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteU32(count);
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteI32((int)op);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // A missing array start is reported as STRUCT_SIZE_MISMATCH; any other error code is
        // passed through unchanged.
        if (error != MetaIoError.OK) { return (error == MetaIoError.NOT_FOUND) ? MetaIoError.STRUCT_SIZE_MISMATCH : error; }
        error = readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        error = reader.EndArray();
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    override public MetaIoError readFields(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        // Resetting first means that if reading stops on an error, fields already read keep their
        // new values and the later ones stay at their defaults.
        reset();
        // read fields from base class at first
        // Script_CompareUnitsAmount -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.matcher', " + error); return error; }
        error = pos.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.pos', " + error); return error; }
        float T_radius = 0.0f;
        error = reader.ReadFloat(ref T_radius);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.radius', " + error); return error; }
        radius = T_radius;
        float T_sector = 0.0f;
        error = reader.ReadFloat(ref T_sector);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.sector', " + error); return error; }
        sector = T_sector;
        error = reader.BeginArray();
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.denied_status_effects.BeginArray', " + error); return error; }
        int T_denied_status_effects_Count = 0;
        error = reader.GetArraySize(ref T_denied_status_effects_Count);
        if (error != MetaIoError.OK) { return error; }
        // Capacity is raised once to the stored count so the Add calls do not regrow the list. For
        // example, a count of 3 with capacity 0 sets capacity to 3. A count of 0 leaves capacity
        // unchanged and skips the loop.
        if (denied_status_effects.Capacity < T_denied_status_effects_Count) { denied_status_effects.Capacity = T_denied_status_effects_Count; }
        // The loop counts the stored size down to zero and reads one int per element.
        for (; T_denied_status_effects_Count > 0; T_denied_status_effects_Count--) {
        EnumStatusEffect tmp_denied_status_effects = EnumStatusEffect.NONE;
        int T_denied_status_effects = 0;
        error = reader.ReadI32(ref T_denied_status_effects);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.denied_status_effects.[]', " + error); return error; }
        // The cast does not check the range, so an int that matches no EnumStatusEffect name is
        // kept as that raw number.
        tmp_denied_status_effects = (EnumStatusEffect)T_denied_status_effects;
        denied_status_effects.Add(tmp_denied_status_effects);
        }
        error = reader.EndArray();
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.denied_status_effects.EndArray', " + error); return error; }
        error = reader.ReadU32(ref only_can_be_target);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.only_can_be_target', " + error); return error; }
        error = reader.ReadU32(ref count);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.count', " + error); return error; }
        int T_op = 0;
        error = reader.ReadI32(ref T_op);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CompareUnitsAmount.op', " + error); return error; }
        // op is cast from the stored int in the same way, with no range check.
        op = (EnumCompareOp)T_op;
        return error;
    }
    /// <summary>
    /// This counts only the own fields: matcher, pos, radius, sector, denied_status_effects,
    /// only_can_be_target, count and op.
    /// </summary>
    override public int getFieldsCount() { return 8; }
};
}
