/*
 * Extends the item prototype with one list of unsigned values, mana_value, stored after all
 * ProtoItem values. Each method runs the ProtoItem version first and then handles the list. reset
 * clears it, copyFrom appends the source's values, writeFields appends it as a final array and
 * readFields reads it last. The serialized form is therefore ProtoItem's values followed by one
 * nested array.
 */
using System.Collections.Generic;


namespace game
{
    public class ProtoManaJewel : ProtoItem, IMetaStruct
    {
        #region Fields
        public List<uint> mana_value = new List<uint>();
        #endregion

        #region Constructors

        public ProtoManaJewel()
        {
        }
        public static uint STATIC_CLASS_ID = 16765647;
        public uint CLASS_ID() { return 16765647; }
        public string CLASS_NAME() { return "ProtoManaJewel"; }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Clears mana_value after ProtoItem.reset. ProtoItem's own reset, which ProtoItem.copyFrom
        /// and ProtoItem.readFields call again, never touches this list, so this is the only place
        /// it is cleared.
        /// </summary>
        public new void reset()
        {
            base.reset();
	        if(mana_value == null)
	        {
	            mana_value = new List<uint>();
	        }
	        
	        mana_value.Clear();
        }
        public override void copy(IMetaStruct other)
        {
            copyFrom((ProtoManaJewel)other);
        }
        /// <summary>
        /// This class's reset clears mana_value before base.copyFrom, which runs ProtoItem's reset
        /// again for the inherited fields only. The source values are then appended to the empty
        /// list, and a null source list leaves it empty.
        /// </summary>
        public void copyFrom(ProtoManaJewel other)
        {
            reset();
            base.copyFrom(other);
            if (other.mana_value != null)
	        {
	            for(int i0 = 0; i0 < other.mana_value.Count; i0++)
	            {
                    mana_value.Add(other.mana_value[i0]);
	            }
	        }
	        
        }
        /// <summary>
        /// The virtual copy routes to this class's copy, so the clone has both ProtoItem fields and
        /// mana_value filled.
        /// </summary>
        public override IMetaStruct clone()
        {
            var cloned = new ProtoManaJewel();
            cloned.copy(this);
            return cloned;
        }

        public override MetaIoError write(IDataWriter writer)
        {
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
        public override MetaIoError writeFields(IDataWriter writer)
        {
	        MetaIoError err = MetaIoError.kGood;
	        if((err = base.writeFields(writer)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        // Written after every ProtoItem value, so it is the last entry of the array that write
	        // opens with getFieldsCount. A null list is written as an empty array and reads back
	        // as an empty list.
	        if((err = writer.BeginArray(mana_value != null ? mana_value.Count : 0)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        for(int i0 = 0; mana_value != null && i0 < mana_value.Count; i0++)
	        {
	        	if((err = (writer.WriteU32(mana_value[i0]))) != MetaIoError.kGood)
	        	{
	        	    return err;
	        	}
	        }
	        if((err = writer.EndArray()) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        return err;
        }
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError retCode = MetaIoError.kGood;
            retCode = reader.BeginArray();
            if (retCode != MetaIoError.kGood)
            {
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
        public override MetaIoError readFields(IDataReader reader)
        {
	        MetaIoError err = MetaIoError.kGood;
	        // reset clears mana_value before base.readFields runs. The base then resets and reads
	        // only its own fields, so the list is still empty when its elements are appended
	        // below.
	        reset();
	        if((err = base.readFields(reader)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = reader.BeginArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoManaJewel.mana_value.BeginArray', " + err);
	            return err;
	        }
	        
	        var mana_value_count = 0;
	        err = reader.GetArraySize(ref mana_value_count);
	        
	        if(err != MetaIoError.kGood)
            {
                return err;
            }
            // Capacity grows to the announced count. For example, a count of 4 makes room for four
            // values, which are read and appended in stream order. A count of 0 leaves the list
            // empty.
            if(mana_value.Capacity < mana_value_count)
            {
            	mana_value.Capacity  = mana_value_count;
            }
	        while(mana_value_count > 0)
	        {
	            --mana_value_count;
	            
                uint mana_value_i0 = 0;
            	if((err = reader.ReadU32(out mana_value_i0)) != MetaIoError.kGood)
		        {
                    MetaHelper.LogError("Failed read 'ProtoManaJewel.mana_value.[]', " + err);
		            return err;
		        }
		        mana_value.Add(mana_value_i0);
	        }
	        if((err = reader.EndArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoManaJewel.mana_value.EndArray', " + err);
	            return err;
	        }
	        
	        return err;
        }

        /// <summary>
        /// One more than ProtoItem's 28, to count the mana_value array.
        /// </summary>
        public override int getFieldsCount() {return 29;}
        #endregion Methods
    } // public class ProtoManaJewel 
} // namespace game
