/*
 * Holds a ConfVarName and a float time_threshold on top of the ScriptBase data, and handles
 * copying and serializing them. writeFields emits the base fields, then var, then time_threshold,
 * and readFields resets the object and reads them back in that order. reset recreates var if it
 * has been set to null, so copyFrom and readFields can use it after their reset call.
 * time_threshold defaults to 1 in both the initializer and reset.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UpdateNavPathFromVar : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 23478083u;
        public uint CLASS_ID()
        {
            return 23478083u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UpdateNavPathFromVar";
        }
        
        /// <summary>
        /// A public field, so outside code can replace or null it. reset is the step that recreates
        /// it in that case.
        /// </summary>
        public ConfVarName var = new ConfVarName();
        
        public ObscuredFloat time_threshold = (ObscuredFloat)1f;
        
        public void reset()
        {
            base.reset();         
            // Without this, var.reset() below would throw NullReferenceException after var had
            // been set to null.
            if (var == null)
                var = new ConfVarName();
            var.reset();
            time_threshold = (ObscuredFloat)1f;
        }
        
        public override void copy( IMetaStruct other)
        {
            copyFrom((Script_UpdateNavPathFromVar)other);
        }

        public void copyFrom(Script_UpdateNavPathFromVar other)
        {
            reset();
            base.copyFrom(other);         
            // var is filled through its own copyFrom, so this instance keeps its own ConfVarName
            // object. time_threshold is assigned after it.
            var.copyFrom(other.var);
            time_threshold = other.time_threshold;
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UpdateNavPathFromVar();
            meta.copy(this);
            return meta;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NO_ERROR)
                return err;

            err = writeFields(writer);
            if (err != MetaIoError.NO_ERROR)
                return err;

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;
            if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
                return err;
            // var
            if ((err = var.write(writer)) != MetaIoError.NO_ERROR)
                return err;            

            // time_threshold
            if ((err = writer.WriteFloat((float)time_threshold)) != MetaIoError.NO_ERROR)
                return err;
            
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = reader.BeginArray();
            if (err != MetaIoError.NO_ERROR)
            {
                // BeginArray returning ARRAY_END means no array is present, and the code reports
                // that as TOO_FEW_FIELDS.
                return (err != MetaIoError.ARRAY_END) ? err : MetaIoError.TOO_FEW_FIELDS;
            }

            err = readFields(reader);
            if (err != MetaIoError.NO_ERROR)
                return err;

            err = reader.EndArray();
            if (err != MetaIoError.NO_ERROR)
                return err;

            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;
            reset();

            // ScriptBase base
            if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
                return err;
            // var
            MetaIoError stepRes_var = var.read(reader);
            err = stepRes_var;
            if (stepRes_var != MetaIoError.NO_ERROR)
            {
                // If var fails, the read stops and time_threshold keeps the default 1 from reset.
                MetaHelper.LogError("Failed read 'Script_UpdateNavPathFromVar.var', " + err);
                return err;
            }
            // time_threshold
            float __cast_time_threshold = 0.0f; 
            // ReadFloat needs a ref float, so the value is read into a local and converted to
            // ObscuredFloat on the next line, with no range check.
            if ((err = reader.ReadFloat(ref __cast_time_threshold)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateNavPathFromVar.time_threshold', " + err);
                return err;
            }
            time_threshold = (float) __cast_time_threshold;
        
            return err;          
        }

        public override int getFieldsCount()
        {
            // Two fields, var and time_threshold; var counts once whatever var.write emits.
            return 2;          
        }       

    }
}
