/*
 * Holds one ConfPosition setting on top of the ScriptBase data and handles copying and serializing
 * it. reset gives pos the SCREEN_CENTER type, and readFields and copyFrom both start from that
 * state. writeFields emits the base fields and then pos, and readFields reads them back in that
 * order.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UpdateGoToNonSpawnNavPath : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 192659027u;
        public uint CLASS_ID()
        {
            return 192659027u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UpdateGoToNonSpawnNavPath";
        }
        
        /// <summary>
        /// The object is created once here. reset and copyFrom change its contents but never
        /// replace the instance.
        /// </summary>
        public ConfPosition pos = new ConfPosition();
        
        public void reset()
        {
            base.reset();         
            pos.reset();
            // Set after pos.reset() so SCREEN_CENTER overrides whatever ConfPosition.reset leaves.
            // The field initializer does not set the type, so it applies once reset has run.
            pos.type = (EnumPositionType)(int)EnumPositionType.SCREEN_CENTER;         
        }
        
        public override void copy( IMetaStruct other)
        {
            copyFrom((Script_UpdateGoToNonSpawnNavPath)other);
        }

        public void copyFrom(Script_UpdateGoToNonSpawnNavPath other)
        {
            reset();
            base.copyFrom(other);         
            // pos is filled through its own copyFrom, so this instance keeps its own ConfPosition
            // instead of sharing other's.
            pos.copyFrom(other.pos);
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UpdateGoToNonSpawnNavPath();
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
            // pos
            if ((err = pos.write(writer)) != MetaIoError.NO_ERROR)
                return err;            
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = reader.BeginArray();
            if (err != MetaIoError.NO_ERROR)
            {
                // An ARRAY_END result at the start becomes TOO_FEW_FIELDS.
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

            MetaIoError stepRes_base = base.readFields(reader);
            err = stepRes_base;
            if (stepRes_base != MetaIoError.NO_ERROR)
                return err;
            // pos
            MetaIoError stepRes_pos = pos.read(reader);
            err = stepRes_pos;
            if (stepRes_pos != MetaIoError.NO_ERROR)
            {
                // A failure inside pos is logged with this field's name and returned. pos may then
                // hold whatever ConfPosition.read left in it.
                MetaHelper.LogError("Failed read 'Script_UpdateGoToNonSpawnNavPath.pos', " + err);
                return err;
            }
            
            return err;          
        }

        public override int getFieldsCount()
        {
            // One field, pos, counted once whatever pos.write emits.
            return 1;          
        }       

    }
}
