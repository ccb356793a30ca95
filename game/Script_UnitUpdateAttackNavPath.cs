/*
 * Copies and serializes a script node that adds no data beyond ScriptBase, so every method defers
 * to the base class for the inherited fields. write wraps writeFields in an array sized by
 * getFieldsCount, and read unwraps that array around readFields. clone creates an instance and
 * fills it through copy, which resets it before copying the base data.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;



namespace game
{
    public class Script_UnitUpdateAttackNavPath : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns its own literal rather than this field, so the two are separate values.
        /// </summary>
        public static uint STATIC_CLASS_ID = 185985903u;
        public uint CLASS_ID()
        {
            return 185985903u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UnitUpdateAttackNavPath";
        }
        
        public void reset()
        {
            base.reset();         
        }
        
        public override void copy( IMetaStruct other)
        {
            // The cast throws InvalidCastException when other has a different runtime type.
            copyFrom((Script_UnitUpdateAttackNavPath)other);
        }

        public void copyFrom(Script_UnitUpdateAttackNavPath other)
        {
            // reset runs first so the copy starts from defaults.
            reset();
            base.copyFrom(other);         
        }
        
        public override IMetaStruct clone()
        {
            IMetaStruct meta = new Script_UnitUpdateAttackNavPath();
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
                // BeginArray returning ARRAY_END means the array is absent, and the code reports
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

            MetaIoError stepRes_base = base.readFields(reader);
            err = stepRes_base;
            if (stepRes_base != MetaIoError.NO_ERROR)
                return err;
            
            return err;          
        }

        public override int getFieldsCount()
        {
            // Zero, since this class adds no fields after the base ones, which this count leaves
            // out.
            return 0;          
        }       

    }
}
