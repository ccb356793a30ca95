/*
 * Stores one float setting, duration, next to the ScriptBase data, and handles copying and
 * serializing it. The field initializer and reset both set the default of 3. A new instance, a
 * reset one, and one whose read failed in the base fields all hold 3. write puts the base fields
 * and duration in one array, and read expects the same layout.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UnitDie : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 1608196u;
        public uint CLASS_ID()
        {
            return 1608196u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UnitDie";
        }
        
        /// <summary>
        /// This initializer and the value in reset hold the same default. If they differ, a fresh
        /// instance and a reset one would no longer agree.
        /// </summary>
        public ObscuredFloat duration = (ObscuredFloat)3f;
        
        public void reset()
        {
            base.reset();         
            duration = (ObscuredFloat)3f;
        }
        
        public override void copy( IMetaStruct other)
        {
            copyFrom((Script_UnitDie)other);
        }

        public void copyFrom(Script_UnitDie other)
        {
            reset();
            base.copyFrom(other);         
            // duration is copied after base.copyFrom and overwrites the 3 that reset just set.
            duration = other.duration;
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UnitDie();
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

            // duration
            if ((err = writer.WriteFloat((float)duration)) != MetaIoError.NO_ERROR)
                return err;
            
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = reader.BeginArray();
            if (err != MetaIoError.NO_ERROR)
            {
                // An ARRAY_END result from BeginArray is reported as TOO_FEW_FIELDS; any other
                // error is passed back unchanged.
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
            // duration
            float __cast_duration_ = 0.0f; 
            if ((err = reader.ReadFloat(ref __cast_duration_)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_UnitDie.duration', " + err);
                return err;
            }
            // The local exists because ReadFloat writes through ref; this assignment converts it
            // to ObscuredFloat.
            duration = (float) __cast_duration_;
        
            return err;          
        }

        public override int getFieldsCount()
        {
            // One field, duration. The base fields are written into the same array but are not
            // counted.
            return 1;          
        }       

    }
}
