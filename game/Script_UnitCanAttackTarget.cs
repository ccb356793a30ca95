/*
 * Holds a radius, a minimum radius and a check_sector value on top of the ScriptBase data, and
 * handles copying, cloning and serializing them. writeFields emits the base fields, then radius
 * and radius_min as floats and check_sector as an unsigned 32-bit value. readFields resets the
 * object and reads these back in exactly that order. Inserting or reordering a field therefore
 * means editing both methods and getFieldsCount.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UnitCanAttackTarget : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 149004821u;
        public uint CLASS_ID()
        {
            return 149004821u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UnitCanAttackTarget";
        }
        
        public ObscuredFloat radius = (ObscuredFloat)0f;
        
        public ObscuredFloat radius_min = (ObscuredFloat)0f;
        
        /// <summary>
        /// A plain uint with no initializer, so it starts at 0, the same value reset assigns.
        /// Unlike the two radii, it is not held as an ObscuredFloat.
        /// </summary>
        public uint check_sector;
        
        public void reset()
        {
            base.reset();         
            radius = (ObscuredFloat)0f;
            radius_min = (ObscuredFloat)0f;
            check_sector = 0u;
        }
        
        public override void copy( IMetaStruct other)
        {
            copyFrom((Script_UnitCanAttackTarget)other);
        }

        public void copyFrom(Script_UnitCanAttackTarget other)
        {
            // reset runs before the copy, so the result holds only other's ScriptBase data and
            // these three values.
            reset();
            base.copyFrom(other);         
            radius = other.radius;
            radius_min = other.radius_min;
            check_sector = other.check_sector;
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UnitCanAttackTarget();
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

            // radius
            if ((err = writer.WriteFloat((float)radius)) != MetaIoError.NO_ERROR)
                return err;
            // radius_min
            if ((err = writer.WriteFloat((float)radius_min)) != MetaIoError.NO_ERROR)
                return err;
            // check_sector
            if ((err = writer.WriteU32(check_sector)) != MetaIoError.NO_ERROR)
                return err;
            
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = reader.BeginArray();
            if (err != MetaIoError.NO_ERROR)
            {
                // ARRAY_END at the start means there is no array to read, and the code returns it
                // as TOO_FEW_FIELDS.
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
            // radius
            float __cast_radius = 0.0f; 
            if ((err = reader.ReadFloat(ref __cast_radius)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_UnitCanAttackTarget.radius', " + err);
                return err;
            }
            // The value passes through a local because ReadFloat writes through a ref float. The
            // assignment converts it to ObscuredFloat.
            radius = (float) __cast_radius;
        
            // radius_min
            float __cast_radius_min = 0.0f; 
            if ((err = reader.ReadFloat(ref __cast_radius_min)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_UnitCanAttackTarget.radius_min', " + err);
                return err;
            }
            radius_min = (float) __cast_radius_min;
        
            // check_sector
            if ((err = reader.ReadU32(ref check_sector)) != MetaIoError.NO_ERROR)
            {
                // check_sector is a plain uint, so it is read by ref directly into the field. A
                // failure is logged with the field name and ends the read with that error.
                MetaHelper.LogError("Failed read 'Script_UnitCanAttackTarget.check_sector', " + err);
                return err;
            }
        
            return err;          
        }

        public override int getFieldsCount()
        {
            // Three fields: radius, radius_min and check_sector. The base fields share the array
            // but are not counted here.
            return 3;          
        }       

    }
}
