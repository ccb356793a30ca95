/*
 * Holds one byte setting, fully_in_bounds, on top of the ScriptBase data, and handles copying and
 * serializing it. The default of 1 comes from both the field initializer and reset, so a new
 * instance and a reset one agree. writeFields emits the base fields and then the byte, and
 * readFields resets the object before reading them back in the same order.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UpdateGoToViewNavPath : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 206075194u;
        public uint CLASS_ID()
        {
            return 206075194u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UpdateGoToViewNavPath";
        }
        
        /// <summary>
        /// Written and read as an unsigned 8-bit value. Its default is 1, unlike the zero defaults
        /// of the byte fields in other script nodes.
        /// </summary>
        public byte fully_in_bounds = (byte)1;
        
        public void reset()
        {
            base.reset();         
            fully_in_bounds = (byte)1;
        }
        
        public override void copy( IMetaStruct other)
        {
            copyFrom((Script_UpdateGoToViewNavPath)other);
        }

        public void copyFrom(Script_UpdateGoToViewNavPath other)
        {
            reset();
            base.copyFrom(other);         
            // Copied after base.copyFrom and overwrites the 1 that reset just set.
            fully_in_bounds = other.fully_in_bounds;
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UpdateGoToViewNavPath();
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

            // fully_in_bounds
            if ((err = writer.WriteU8(fully_in_bounds)) != MetaIoError.NO_ERROR)
                return err;
            
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = reader.BeginArray();
            if (err != MetaIoError.NO_ERROR)
            {
                // ARRAY_END at the start is reported as TOO_FEW_FIELDS, so a missing array reads
                // as missing fields.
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
            // fully_in_bounds
            if ((err = reader.ReadU8(ref fully_in_bounds)) != MetaIoError.NO_ERROR)
            {
                // fully_in_bounds is read by ref straight into the field. If the base fields fail
                // first, the byte keeps the default 1 from reset.
                MetaHelper.LogError("Failed read 'Script_UpdateGoToViewNavPath.fully_in_bounds', " + err);
                return err;
            }
        
            return err;          
        }

        public override int getFieldsCount()
        {
            // One field, fully_in_bounds. The base fields are not counted.
            return 1;          
        }       

    }
}
