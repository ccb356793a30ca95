/*
 * Keeps a single name string for a script step, and resets, copies and serializes it after the
 * ScriptBase fields. write frames writeFields in an array sized by getFieldsCount, which is 1.
 * writeFields writes the base fields and then name, and readFields reads them back in that order
 * after reset, logging through MetaHelper.LogError if name fails. copyFrom and clone assign the
 * same string reference.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_RemoveAbilityCounter : ScriptBase, IMetaStruct
    {
        public Script_RemoveAbilityCounter() : base() { }
        
        /// <summary>
        /// Starts as string.Empty and is reset to string.Empty, not null.
        /// </summary>
        public string name = string.Empty;
		
        /// <summary>
        /// Type identifier; CLASS_ID returns the same number as a literal, so the two must be
        /// changed together.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 221880818;
        public UInt32 CLASS_ID()
        {
            return 221880818;
        }

        public string CLASS_NAME()
        {
            return "Script_RemoveAbilityCounter";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			name = string.Empty;
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The explicit cast throws InvalidCastException when other is a different IMetaStruct
            // type.
            this.copyFrom((Script_RemoveAbilityCounter)other);
        }
        public void copyFrom(Script_RemoveAbilityCounter other) 
		{
			// reset clears name before base.copyFrom runs; name is then overwritten with
			// other.name.
			reset();
			base.copyFrom(other);
			name = other.name;
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_RemoveAbilityCounter();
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
            // Written after the base fields; readFields reads name at that same position.
            err = writer.WriteString(name);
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
            // Resetting first means a failure in the base fields leaves name as string.Empty, not
            // its old value.
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            err = reader.ReadString(ref name);
            if (err != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError.Invoke("Failed read 'Script_RemoveAbilityCounter.name', " + err);
                return err;
            }
            
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 1; }
		
    } // Script_RemoveAbilityCounter

} // game
