/*
 * Script_GetGuildBossParams extends ScriptBase with one ConfVarName field, var_level, and supplies
 * IMetaStruct's reset, copy, clone and read/write. Each operation handles the base part first and
 * then var_level. On write, the base fields and var_level go into one array. Reading must take
 * them back in that same order. A failure stops at the first non-Ok MetaIoError, and that error is
 * returned.
 */
namespace game
{
public class Script_GetGuildBossParams: ScriptBase, IMetaStruct
{
    public Script_GetGuildBossParams() {}
    /// <summary>
    /// Must equal the value CLASS_ID returns.
    /// </summary>
    public static uint STATIC_CLASS_ID = 261782964u;
    public ConfVarName var_level = new ConfVarName();

    /// <summary>
    /// Declared with new, so it hides the base member rather than overriding it; a call made
    /// through a ScriptBase reference runs the base version.
    /// </summary>
    public new uint CLASS_ID()
    {
        return 261782964u;
    }

    public new string CLASS_NAME()
    {
        return "Script_GetGuildBossParams";
    }

    public new void reset()
    {
        base.reset();
        // Recreating var_level when it is null lets the later copyFrom and read calls use it
        // without a null check.
        if(var_level == null)
        {
            var_level = new ConfVarName();
        }
        var_level.reset();
    }

    public override void copy(IMetaStruct other)
    {
        // The cast throws InvalidCastException when other is not a Script_GetGuildBossParams or a
        // subclass of it.
        copyFrom((Script_GetGuildBossParams)other);
    }

    public void copyFrom(Script_GetGuildBossParams other)
    {
        // reset runs first so var_level exists before it is copied into.
        reset();
        base.copyFrom(other);
        var_level.copyFrom(other.var_level);
    }

    public override IMetaStruct clone()
    {
        Script_GetGuildBossParams result = new Script_GetGuildBossParams();
        result.copy(this);
        return result;
    }

    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError error = writer.BeginArray(getFieldsCount());
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return writer.EndArray();
    }

    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError error = MetaIoError.Ok;

        error = base.writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = var_level.write(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;

        error = reader.BeginArray();
        if(error != MetaIoError.Ok)
        {
            // FieldNotFound at the start of the array is reported as VersionConflict; any other
            // error is returned unchanged.
            return error == MetaIoError.FieldNotFound ? MetaIoError.VersionConflict : error;
        }

        error = readFields(reader);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = reader.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;
        // Resetting first means a read that fails partway leaves default values in every field
        // after the failing one.
        reset();
        if((error = base.readFields(reader)) != MetaIoError.Ok)
        {
            return error;
        }

        if((error = var_level.read(reader)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'Script_GetGuildBossParams.var_level', " + error);
            return error;
        }

        return error;
    }

    public override int getFieldsCount()
    {
        return 1;
    }
}

}
