/*
 * Holds two byte settings and three priority numbers on top of the ScriptBase data. The field
 * initializers, reset, copyFrom, writeFields and readFields list the five fields in the same
 * order: the two bytes, then the three uints. A stored node loads back correctly only while the
 * write and read orders match. Every read starts from reset, so any field not reached keeps its
 * default.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UnitFindTarget : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 112382306u;
        public uint CLASS_ID()
        {
            return 112382306u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UnitFindTarget";
        }
        
        /// <summary>
        /// Written and read as one unsigned 8-bit value; it defaults to 0.
        /// </summary>
        public byte find_other;
        
        public byte find_use_priority;
        
        /// <summary>
        /// The three priorities start at 10 both here and in reset. A reset instance, or one whose
        /// read stops early, therefore carries 10 for each priority not yet read.
        /// </summary>
        public uint priority_attack_melee = 10u;
        
        public uint priority_attack_ranged = 10u;
        
        public uint priority_attack_magic = 10u;
        
        public void reset()
        {
            base.reset();         
            find_other = 0;
            find_use_priority = 0;
            priority_attack_melee = 10u;
            priority_attack_ranged = 10u;
            priority_attack_magic = 10u;
        }
        
        public override void copy( IMetaStruct other)
        {
            copyFrom((Script_UnitFindTarget)other);
        }

        public void copyFrom(Script_UnitFindTarget other)
        {
            // reset clears all five fields before base and field values are taken from other.
            reset();
            base.copyFrom(other);         
            find_other = other.find_other;
            find_use_priority = other.find_use_priority;
            priority_attack_melee = other.priority_attack_melee;
            priority_attack_ranged = other.priority_attack_ranged;
            priority_attack_magic = other.priority_attack_magic;
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UnitFindTarget();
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
            // The base fields come first in the stream, so any change to ScriptBase's layout
            // shifts every field written below.
            if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
                return err;

            // find_other
            if ((err = writer.WriteU8(find_other)) != MetaIoError.NO_ERROR)
                return err;
            // find_use_priority
            if ((err = writer.WriteU8(find_use_priority)) != MetaIoError.NO_ERROR)
                return err;
            // priority_attack_melee
            if ((err = writer.WriteU32(priority_attack_melee)) != MetaIoError.NO_ERROR)
                return err;
            // priority_attack_ranged
            if ((err = writer.WriteU32(priority_attack_ranged)) != MetaIoError.NO_ERROR)
                return err;
            // priority_attack_magic
            if ((err = writer.WriteU32(priority_attack_magic)) != MetaIoError.NO_ERROR)
                return err;
            
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = reader.BeginArray();
            if (err != MetaIoError.NO_ERROR)
            {
                // ARRAY_END at the start is returned as TOO_FEW_FIELDS so a missing array reads as
                // missing fields.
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
            // find_other
            if ((err = reader.ReadU8(ref find_other)) != MetaIoError.NO_ERROR)
            {
                // The byte fields are read by ref straight into place. A failure is logged with
                // the field name and returned, and the remaining fields are not read.
                MetaHelper.LogError("Failed read 'Script_UnitFindTarget.find_other', " + err);
                return err;
            }
        
            // find_use_priority
            if ((err = reader.ReadU8(ref find_use_priority)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_UnitFindTarget.find_use_priority', " + err);
                return err;
            }
        
            // priority_attack_melee
            if ((err = reader.ReadU32(ref priority_attack_melee)) != MetaIoError.NO_ERROR)
            {
                // Example: if reading priority_attack_ranged fails, priority_attack_melee keeps
                // its read value, the ranged and magic priorities stay at 10, and readFields
                // returns that error.
                MetaHelper.LogError("Failed read 'Script_UnitFindTarget.priority_attack_melee', " + err);
                return err;
            }
        
            // priority_attack_ranged
            if ((err = reader.ReadU32(ref priority_attack_ranged)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_UnitFindTarget.priority_attack_ranged', " + err);
                return err;
            }
        
            // priority_attack_magic
            if ((err = reader.ReadU32(ref priority_attack_magic)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'Script_UnitFindTarget.priority_attack_magic', " + err);
                return err;
            }
        
            return err;          
        }

        public override int getFieldsCount()
        {
            // Five fields: two U8 values and three U32 values. The base fields are not counted.
            return 5;          
        }       

    }
}
