/*
 * Copies and serializes a script node that adds no fields beyond ScriptBase, so each method only
 * passes the work to the base class. write opens an array of getFieldsCount elements, lets
 * writeFields emit the base data and closes it. read opens the same array and then reads the base
 * data through readFields. clone makes a new instance and fills it through copy.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UnitKeepMovingGuard : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns a literal equal to this field's initial value rather than reading the
        /// field.
        /// </summary>
        public static uint STATIC_CLASS_ID = 212879438u;
        public uint CLASS_ID()
        {
            return 212879438u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UnitKeepMovingGuard";
        }
        
        public void reset()
        {
            base.reset();         
        }
        
        public override void copy( IMetaStruct other)
        {
            // A non-matching IMetaStruct makes the cast throw InvalidCastException.
            copyFrom((Script_UnitKeepMovingGuard)other);
        }

        public void copyFrom(Script_UnitKeepMovingGuard other)
        {
            // Resetting first keeps nothing from this instance's previous contents.
            reset();
            base.copyFrom(other);         
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UnitKeepMovingGuard();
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
                // When the reader reports ARRAY_END instead of an array start, that is surfaced as
                // TOO_FEW_FIELDS.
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
            // Zero, since nothing is written after the base fields, which are not included in this
            // count.
            return 0;          
        }       

    }
}
