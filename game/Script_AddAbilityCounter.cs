/*
 * Keeps a script step's name string, nested ConfAtlasItem icon and unsigned 32-bit val, and moves
 * them between objects and a data stream. write wraps writeFields in an array whose length comes
 * from getFieldsCount. writeFields emits the ScriptBase fields first and then name, icon and val,
 * and readFields reads them in the same order after reset. copyFrom and clone go through reset and
 * then copy field by field, so a clone owns a separate icon instance. The I/O methods stop at the
 * first error and return it.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_AddAbilityCounter : ScriptBase, IMetaStruct
    {
        public Script_AddAbilityCounter() : base() { }
        
        public string name = string.Empty;
		public ConfAtlasItem icon = new ConfAtlasItem();
		/// <summary>
		/// Written and read as an unsigned 32-bit number, so it spans 0 to 4294967295; reset puts
		/// it back to 0.
		/// </summary>
		public UInt32 val;
		
        /// <summary>
        /// Type identifier; CLASS_ID returns the same number as a literal, so the two must be
        /// changed together.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 21972076;
        public UInt32 CLASS_ID()
        {
            return 21972076;
        }

        public string CLASS_NAME()
        {
            return "Script_AddAbilityCounter";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			name = string.Empty;
			// Recreates icon if something set it to null, so icon.reset here and the later
			// icon.copyFrom and icon.read calls have an instance to work on.
			if (icon == null)
			{
				icon = new ConfAtlasItem();
			}
			icon.reset();
			val=0;
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The explicit cast throws InvalidCastException when other is a different IMetaStruct
            // type.
            this.copyFrom((Script_AddAbilityCounter)other);
        }
        public void copyFrom(Script_AddAbilityCounter other) 
		{
			reset();
			base.copyFrom(other);
			name = other.name;
			// Copies into this object's own icon rather than sharing the other.icon reference.
			icon.copyFrom(other.icon);
			val = other.val;
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_AddAbilityCounter();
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
            
			err = icon.write(writer);
            if (err != MetaIoError.NO_ERROR) return err;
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
            // Resetting first means that after a failed read the fields not yet reached hold
            // defaults; for example, a failing icon leaves val at 0.
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            err = reader.ReadString(ref name);
            if (err != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError.Invoke("Failed read 'Script_AddAbilityCounter.name', " + err);
                return err;
            }
            
			err = icon.read(reader);
            if (err != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError.Invoke("Failed read 'Script_AddAbilityCounter.icon', " + err);
				return err;
			}
			err = reader.ReadU32(ref val);
            if (err != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError.Invoke("Failed read 'Script_AddAbilityCounter.val', " + err);
                return err;
            }
            
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 3; }
		
    } // Script_AddAbilityCounter

} // game
