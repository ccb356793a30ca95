/*
 * Holds four script settings on top of the ScriptBase data (radius, sector, a target and a
 * position) and handles copying and serializing them. writeFields emits the base fields and then
 * radius, sector, target and pos in that order inside one array. readFields consumes them in the
 * same order, so a change to one sequence needs the same change in the other and in
 * getFieldsCount. reset sets the defaults that readFields and copyFrom start from, including the
 * target and position types.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_TargetLocatedInHitArea : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 138066919u;
        public uint CLASS_ID()
        {
            return 138066919u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_TargetLocatedInHitArea";
        }
        
        /// <summary>
        /// Held as ObscuredFloat and converted to and from a plain float at the WriteFloat and
        /// ReadFloat calls.
        /// </summary>
        public ObscuredFloat radius = (ObscuredFloat)0f;
        
        public ObscuredFloat sector = (ObscuredFloat)0f;
        
        public ConfTarget target = new ConfTarget();
        
        public ConfPosition pos = new ConfPosition();
        
        public void reset()
        {
            base.reset();         
            radius = (ObscuredFloat)0f;
            sector = (ObscuredFloat)0f;
            target.reset();
            // This is set after target.reset(), so this class's TARGET default replaces whatever
            // ConfTarget.reset leaves. The field initializer does not set the type, so it takes
            // effect once reset runs; readFields and copyFrom both call reset.
            target.type = (EnumTargetType)(int)EnumTargetType.TARGET;         
            pos.reset();
            pos.type = (EnumPositionType)(int)EnumPositionType.NONE;         
        }
        
        public override void copy( IMetaStruct other)
        {
            copyFrom((Script_TargetLocatedInHitArea)other);
        }

        public void copyFrom(Script_TargetLocatedInHitArea other)
        {
            reset();
            base.copyFrom(other);         
            radius = other.radius;
            sector = other.sector;
            // target and pos are filled through their own copyFrom rather than by taking other's
            // references, so this instance keeps its own ConfTarget and ConfPosition objects.
            target.copyFrom(other.target);
            pos.copyFrom(other.pos);
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_TargetLocatedInHitArea();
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
            
            // sector
            if ((err = writer.WriteFloat((float)sector)) != MetaIoError.NO_ERROR)
                return err;
            // target
            if ((err = target.write(writer)) != MetaIoError.NO_ERROR)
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
                // A reader reporting ARRAY_END at the start means the expected array is absent,
                // and the code reports that as TOO_FEW_FIELDS.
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
            // ReadFloat fills a ref float, so the value goes into a plain local first and is
            // converted to ObscuredFloat on the assignment below. The value is stored as read,
            // with no range check.
            if ((err = reader.ReadFloat(ref __cast_radius)) != MetaIoError.NO_ERROR)
            {
                // The log names the field that failed. When a read stops here, fields read earlier
                // keep their read values and the later fields keep their reset defaults.
                MetaHelper.LogError("Failed read 'Script_TargetLocatedInHitArea.radius', " + err);
                return err;
            }
            radius = (float) __cast_radius;
        
            // sector
            float __cast_sector = 0.0f; 
            if ((err = reader.ReadFloat(ref __cast_sector)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_TargetLocatedInHitArea.sector', " + err);
                return err;
            }
            sector = (float) __cast_sector;
        
            // target
            MetaIoError stepRes_target = target.read(reader);
            err = stepRes_target;
            if (stepRes_target != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_TargetLocatedInHitArea.target', " + err);
                return err;
            }
            // pos
            MetaIoError stepRes_pos = pos.read(reader);
            err = stepRes_pos;
            if (stepRes_pos != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_TargetLocatedInHitArea.pos', " + err);
                return err;
            }
            
            return err;          
        }

        public override int getFieldsCount()
        {
            // Four fields: radius, sector, target and pos. target and pos count once each,
            // whatever their own write methods emit; the base fields are not counted.
            return 4;          
        }       

    }
}
