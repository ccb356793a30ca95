
/*
 * Holds one evolution setting, made of two unsigned ids and an item amount, and moves it to and
 * from an IDataWriter or IDataReader as a positional array of three values. write opens an array
 * sized by getFieldsCount, passes the work to writeFields and closes the array. read does the same
 * through readFields, which must consume the values in the order writeFields emits them. copy,
 * copyFrom and clone all go through reset first, so a copy starts from defaults before the source
 * values land.
 */
namespace game
{
    public class ConfEvolutionSpec : IMetaStruct
    {
        #region Fields
        public uint evolves_to = 0;
        public uint required_gem = 0;
        public ItemAmount required_resource = new ItemAmount(); 
        #endregion

        #region Constructors

        public ConfEvolutionSpec()
        {
        }
        /// <summary>
        /// CLASS_ID returns its own literal rather than this field, so the two numbers have to be
        /// changed together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 170934188;
        public uint CLASS_ID() { return 170934188; }
        public string CLASS_NAME() { return "ConfEvolutionSpec"; }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns every field to its initializer value. The nested amount is reset in place rather
        /// than replaced, so any outside reference to required_resource still points at the live
        /// object.
        /// </summary>
        public void reset()
        {
	        evolves_to = 0;
	        required_gem = 0;
	        required_resource.reset();
	        required_resource.proto_id = 0;
	        required_resource.amount = 0;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((ConfEvolutionSpec)other);
        }
        /// <summary>
        /// Resets first, then copies. The nested amount is copied into the existing object through
        /// its copyFrom, so the two specs do not share it. A null other throws
        /// NullReferenceException after this instance has already been reset.
        /// </summary>
        public void copyFrom(ConfEvolutionSpec other)
        {
            reset();
            evolves_to = other.evolves_to;
            required_gem = other.required_gem;
            required_resource.copyFrom(other.required_resource);
        }
        public virtual IMetaStruct clone()
        {
            var cloned = new ConfEvolutionSpec();
            cloned.copy(this);
            return cloned;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            // The count announced here must equal the number of values writeFields emits: three,
            // namely evolves_to, required_gem and required_resource.
            MetaIoError retCode = writer.BeginArray(getFieldsCount());
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            retCode = writeFields(writer);
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
	        MetaIoError err = MetaIoError.kGood;
	        if((err = (writer.WriteU32(evolves_to))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(required_gem))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        // The nested amount writes itself through its own write, and readFields reads it back
	        // with its own read at the same position.
	        if((err = (required_resource.write(writer))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError retCode = MetaIoError.kGood;
            retCode = reader.BeginArray();
            if (retCode != MetaIoError.kGood)
            {
                // A kTypeMismatch at the array opening is reported as kStructTypeMismatch. Every
                // other error passes through unchanged.
                return retCode != MetaIoError.kTypeMismatch ? retCode : MetaIoError.kStructTypeMismatch;
            }
            retCode = readFields(reader);
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            retCode = reader.EndArray();
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            return retCode;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
	        MetaIoError err = MetaIoError.kGood;
	        // reset runs before reading. If a read fails midway, the fields already read keep
	        // their new values and the rest stay at their defaults.
	        reset();
	        if((err = reader.ReadU32(out evolves_to)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ConfEvolutionSpec.evolves_to', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadU32(out required_gem)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ConfEvolutionSpec.required_gem', " + err);
	            return err;
	        }
	        
	        if((err = required_resource.read(reader)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ConfEvolutionSpec.required_resource', " + err);
	            return err;
	        }
	        
	        return err;
        }

        public virtual int getFieldsCount() {return 3;}
        #endregion Methods
    } // public class ConfEvolutionSpec 
} // namespace game
