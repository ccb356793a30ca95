/*
 * Carries one byte flag for a script step, which the field comment describes as 1 to hide or
 * disable the inventory and 0 to restore it, and implements the IMetaStruct reset, copy, clone and
 * serialization contract. The serialized form is an array that holds the ScriptBase fields
 * followed by disable as one unsigned byte. readFields calls reset first and then reads the fields
 * back in that same order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_DisableInventory : ScriptBase, IMetaStruct
    {
		// 1 - hide (disable) inventory, 0 - restore operation of inventory
		public byte disable = 1;
		
		// default constructor
		public Script_DisableInventory()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 27938279u;

        public new uint CLASS_ID()
        {
            return Script_DisableInventory.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_DisableInventory";
        }

        /// <summary>
        /// Hides ScriptBase.reset with new; a call through a base-typed reference skips the line
        /// that restores disable.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			// Resets to 1, matching the field initializer, so a cleared object means disable; a
			// read that fails in the base fields therefore leaves disable at 1, not 0.
			disable = 1;
            
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException if other is of another type.
            copyFrom((Script_DisableInventory)other);
        }
        
        public void copyFrom(Script_DisableInventory other)
        {
            // reset runs before base.copyFrom, so both base and own fields come only from other.
            reset();
            base.copyFrom(other);
            disable = other.disable;
        }

        public override IMetaStruct clone()
        {
            // Fills a new default instance through copy; the result shares no state beyond what
            // copyFrom assigns.
            IMetaStruct clone = new Script_DisableInventory();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount is 1, counting only disable.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.Ok)
            {
                return err;
            }

            err = writeFields(writer);
            if (err != MetaIoError.Ok)
            {
                return err;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok)                        {                return err;            }            
			if ((err = writer.WriteU8(disable)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // A missing array start caused by end of stream is reported as UnexpectedEof.
                return err == MetaIoError.EndOfStream ? MetaIoError.UnexpectedEof : err;
            }

            err = readFields(reader);
            if (err != MetaIoError.Ok)
            {
                return err;
            }

            err = reader.EndArray();
            if (err != MetaIoError.Ok)
            {
                return err;
            }

            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok)            {                return err;            }
			// The value is taken as read; values other than 0 and 1 are not rejected here.
			if ((err = reader.ReadU8(ref disable)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_DisableInventory.disable', " + err);				return err;            }
            return err;
        }

        public override int getFieldsCount()
        {
            // The single own field is disable.
            return 1;
        }
        


    }
}
