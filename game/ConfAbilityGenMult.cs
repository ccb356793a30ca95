/*
 * Holds an unsigned gen and a float multiplier kept in an obscured wrapper, and moves them through
 * the IMetaStruct contract. write opens an array sized by getFieldsCount, lets writeFields emit
 * gen and then mult, and closes the array. read mirrors that order. readFields starts with reset,
 * so a failed read leaves defaults in every field not yet reached. copy, copyFrom and clone all
 * reset first and then assign.
 */
namespace game
{
    public class ConfAbilityGenMult : IMetaStruct   // conf_ability_gen_mult
    {
        public uint gen;
        /// <summary>
        /// The reader cannot fill this wrapper by ref, so readFields reads into a plain float and
        /// assigns it afterwards; the wrapper converts implicitly to and from float.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mult = 0f;
        
		public static uint STATIC_CLASS_ID = 252532578u;
        public uint CLASS_ID()
        {
            return 252532578u;
        }
        public string CLASS_NAME()
        {
            return "ConfAbilityGenMult";
        }
        public void reset()
        {
            gen = 0u;
            mult = 0f;
        }
        public virtual void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is a different IMetaStruct type.
            copyFrom((ConfAbilityGenMult)other);
        }
        public void copyFrom(ConfAbilityGenMult other)
        {
            reset();
            gen = other.gen;
            mult = other.mult;
        }
        public virtual IMetaStruct clone()
        {
            var tmp = new ConfAbilityGenMult();
            tmp.copy(this);
            return tmp;
        }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var errCode = writer.BeginArray(getFieldsCount());
            if (errCode != MetaIoError.OK)
                return errCode;
            errCode = writeFields(writer);
            if (errCode != MetaIoError.OK)
                return errCode;
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError errCode = MetaIoError.OK;
            //gen
			if ((errCode = writer.WriteU32(gen)) != MetaIoError.OK)
			{
				return errCode;
			}
            //mult
            if ((errCode = writer.WriteFloat(mult)) != MetaIoError.OK)
            {
                return errCode;
            }
            return errCode;
        }
		
        public virtual MetaIoError read(IDataReader reader)
        {
            var errCode = MetaIoError.OK;
            errCode = reader.BeginArray();
            if (errCode != MetaIoError.OK)
            {
                // Running out of data while opening the outer array is reported as EO_DATA instead
                // of EO_MEMORY; errors from readFields and EndArray pass through unchanged.
                return errCode == MetaIoError.EO_MEMORY ? MetaIoError.EO_DATA : errCode;
            }
            errCode = readFields(reader);
            if (errCode != MetaIoError.OK)
            {
                return errCode;
            }
            errCode = reader.EndArray();
            if (errCode != MetaIoError.OK)
                return errCode;
            return errCode;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError errCode = MetaIoError.OK;
            reset();
            {
                //gen
				if ((errCode = reader.ReadU32(ref gen)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilityGenMult.gen', " + errCode);
					return errCode;
				}
				float tmpmult = 0f;
                //mult
                if ((errCode = reader.ReadFloat(ref tmpmult)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'ConfAbilityGenMult.mult', " + errCode);
                    return errCode;
                }
                mult = tmpmult;
            }
            return errCode;
        }
        /// <summary>
        /// Must equal the number of top-level values writeFields emits, here gen and mult, because
        /// write uses it as the outer array length.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
