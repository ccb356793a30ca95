/*
 * Keeps a name string and an unsigned 32-bit val for a script step, and resets, copies and
 * serializes them after the ScriptBase fields. writeFields emits the base fields, then name, then
 * val. readFields resets the object and reads the same order, logging through MetaHelper.LogError
 * and returning on the first field that fails. write wraps that sequence in an array sized by
 * getFieldsCount, which is 2, and read unwraps it.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_SetAbilityCounter : ScriptBase, IMetaStruct
    {
        public Script_SetAbilityCounter() : base() { }
        
        public string name = string.Empty;
		/// <summary>
		/// Written and read as a 32-bit unsigned value, from 0 to 4294967295; reset sets it to 0.
		/// </summary>
		public UInt32 val;
		
        /// <summary>
        /// Type identifier; CLASS_ID returns the same number as a literal, so the two must be kept
        /// equal.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 136856328;
        public UInt32 CLASS_ID()
        {
            return 136856328;
        }

        public string CLASS_NAME()
        {
            return "Script_SetAbilityCounter";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			name = string.Empty;
			// Both fields return to their initializer values, string.Empty and 0.
			val=0;
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The explicit cast throws InvalidCastException when other is a different IMetaStruct
            // type.
            this.copyFrom((Script_SetAbilityCounter)other);
        }
        public void copyFrom(Script_SetAbilityCounter other) 
		{
			reset();
			base.copyFrom(other);
			name = other.name;
			val = other.val;
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_SetAbilityCounter();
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
            err = writer.WriteString(name);
            if (err != MetaIoError.NO_ERROR) return err;
            
            // val follows name here, and readFields reads val after name to match.
            err = writer.WriteU32(val);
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
            // Reset comes first, so if name fails to read, val is left at 0 rather than an earlier
            // value.
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            err = reader.ReadString(ref name);
            if (err != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError.Invoke("Failed read 'Script_SetAbilityCounter.name', " + err);
                return err;
            }
            
            // Reached only after name was read; on failure name keeps the value just read and val
            // stays 0.
            err = reader.ReadU32(ref val);
            if (err != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError.Invoke("Failed read 'Script_SetAbilityCounter.val', " + err);
                return err;
            }
            
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 2; }
		
    } // Script_SetAbilityCounter

} // game
