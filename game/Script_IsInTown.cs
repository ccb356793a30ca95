/*
 * A script step with no fields of its own: reset, copy, write and read only pass through to
 * ScriptBase. write still wraps the base fields in an array, and read still expects that array, so
 * the stream keeps an array frame even though this class adds nothing.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_IsInTown : ScriptBase, IMetaStruct
    {
        public Script_IsInTown() : base() { }
        
		
        /// <summary>
        /// Type identifier; CLASS_ID returns the same number as a literal, so keep the two equal.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 52721600;
        public UInt32 CLASS_ID()
        {
            return 52721600;
        }

        public string CLASS_NAME()
        {
            return "Script_IsInTown";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is some other IMetaStruct type.
            this.copyFrom((Script_IsInTown)other);
        }
        public void copyFrom(Script_IsInTown other) 
		{
			// With no own fields, copying is a reset followed by the base copy.
			reset();
			base.copyFrom(other);
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_IsInTown();
            dest.copy(this);
            return dest;
        }
		
		/// <summary>
        /// Запись в поток
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            // getFieldsCount() returns 0, so the header announces no fields from this class.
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
			// Only ScriptBase's fields are written; this class adds none.
			err = base.writeFields(writer);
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
            // An array that ends at once yields NO_DATAFIELDS, which callers see instead of
            // END_OF_ARRAY.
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
            // reset runs before the base read, so nothing from earlier data is kept ahead of it.
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 0; }
		
    } // Script_IsInTown

} // game
