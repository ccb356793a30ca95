/*
 * Keeps one float value, held as an ObscuredFloat, for a script step, and resets, copies and
 * serializes it after the ScriptBase fields. writeFields writes the base fields and then value as
 * a plain float. readFields resets the object, reads the base fields and then the float, and
 * assigns it to value only when the read succeeds. write and read wrap this in an array sized by
 * getFieldsCount, which is 1.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_SetCooldownMultiplier : ScriptBase, IMetaStruct
    {
        public Script_SetCooldownMultiplier() : base() { }
        
		/// <summary>
		/// Starts at 0 and is reset to 0; ObscuredFloat converts implicitly to and from float,
		/// which WriteFloat and the read path rely on.
		/// </summary>
		public ObscuredFloat value = 0;
		
        /// <summary>
        /// Type identifier; CLASS_ID returns the same number as a literal, so the two must be kept
        /// equal.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 58169810;
        public UInt32 CLASS_ID()
        {
            return 58169810;
        }

        public string CLASS_NAME()
        {
            return "Script_SetCooldownMultiplier";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			value = 0;
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The explicit cast throws InvalidCastException when other is a different IMetaStruct
            // type.
            this.copyFrom((Script_SetCooldownMultiplier)other);
        }
        public void copyFrom(Script_SetCooldownMultiplier other) 
		{
			reset();
			base.copyFrom(other);
			value = other.value;
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_SetCooldownMultiplier();
            dest.copy(this);
            return dest;
        }
		
		/// <summary>
        /// Запись в поток
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            err = writer.BeginArray(this.getFieldsCount());
            if (err != MetaIoError.NO_ERROR) return err;
			
            err = writeFields(writer);
            if (err != MetaIoError.NO_ERROR) return err;
			
			err = writer.EndArray();
            if (err != MetaIoError.NO_ERROR) return err;
			
            return err;
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;
			err = base.writeFields(writer);
			if (err != MetaIoError.NO_ERROR) return err;
			// value is converted to float here; readFields reads it at the same position after the
			// base fields.
			err = writer.WriteFloat(value);
            if (err != MetaIoError.NO_ERROR) return err;
            
            return err;
        }
        /// <summary>
        /// Чтение из потока
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;
            err = reader.BeginArray();
            // An array that ends right away is reported as NO_DATAFIELDS instead of END_OF_ARRAY.
            if (err != MetaIoError.NO_ERROR) return (err == MetaIoError.END_OF_ARRAY) ? MetaIoError.NO_DATAFIELDS : err;
            err = readFields(reader);
            if (err != MetaIoError.NO_ERROR) return err;
            err = reader.EndArray();
            if (err != MetaIoError.NO_ERROR) return err;
            
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NO_ERROR;
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            			
			{
				// tmp is needed because ReadFloat takes a ref float and an ObscuredFloat field
				// cannot be passed as one; after a failed read, value stays 0 from reset.
				float tmp = 0;
				err = reader.ReadFloat(ref tmp);
				if (err != MetaIoError.NO_ERROR)
				{
					MetaHelper.LogError.Invoke("Failed read 'Script_SetCooldownMultiplier.value', " + err);
					return err;
				}
				value = tmp;
				
			}
			
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 1; }
		
    } // Script_SetCooldownMultiplier

} // game
