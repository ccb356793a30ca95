/*
 * Copies and serializes a script node that adds no data of its own, so every operation hands the
 * inherited fields to ScriptBase. write puts writeFields inside an array whose declared count
 * comes from getFieldsCount, and read opens the same array and hands it to readFields. clone
 * creates a new instance and fills it through copy.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_IsUnit : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns its own literal and does not read this field, so changing one leaves
        /// the other as it was.
        /// </summary>
        public static uint STATIC_CLASS_ID = 159915878u;
        public Script_IsUnit()
        {
        }
        
        public uint CLASS_ID()
        {
            return 159915878u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_IsUnit";
        }
        
        public void reset()
        {
            base.reset();         
        }
        
        public override void copy( IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is a different IMetaStruct type.
            copyFrom((Script_IsUnit)other);
        }

        public void copyFrom(Script_IsUnit other)
        {
            // Resetting first means no state from this instance's earlier contents survives the
            // copy.
            reset();
            base.copyFrom(other);         
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_IsUnit();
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
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = reader.BeginArray();
            if (err != MetaIoError.NO_ERROR)
            {
                // If the reader reports ARRAY_END before any array starts, the code returns
                // TOO_FEW_FIELDS, so callers see a missing-data error instead of the end marker.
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
            
            return err;          
        }

        public override int getFieldsCount()
        {
            // The count is zero because this class writes nothing after the base fields.
            // ScriptBase's fields go into the same array but are not part of this count.
            return 0;          
        }       

    }
}
