/*
 * Keeps one ConfVarName var for a script step, and resets, copies and serializes it alongside the
 * ScriptBase fields. writeFields emits the base fields and then var. readFields calls reset and
 * reads them in that order, logging and returning if var fails. clone creates a new object and
 * copies into it, so its var is a separate instance filled through var.copyFrom. The I/O methods
 * stop at the first error.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_GetTimeOnLevel : ScriptBase, IMetaStruct
    {
        public Script_GetTimeOnLevel() : base() { }
        
        public ConfVarName var = new ConfVarName();
		
        /// <summary>
        /// Type identifier; CLASS_ID returns the same number as a literal, so the two must be kept
        /// equal.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 235961581;
        public UInt32 CLASS_ID()
        {
            return 235961581;
        }

        public string CLASS_NAME()
        {
            return "Script_GetTimeOnLevel";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			// Recreates var if it was set to null, so var.reset here and the later var.copyFrom
			// and var.read calls have an instance.
			if (var == null)
			{
				var = new ConfVarName();
			}
			var.reset();
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The explicit cast throws InvalidCastException when other is a different IMetaStruct
            // type.
            this.copyFrom((Script_GetTimeOnLevel)other);
        }
        public void copyFrom(Script_GetTimeOnLevel other) 
		{
			reset();
			base.copyFrom(other);
			var.copyFrom(other.var);
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_GetTimeOnLevel();
            dest.copy(this);
            return dest;
        }
		
		/// <summary>
        /// Запись в поток
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            // getFieldsCount gives 1 here, for var.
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
            // Written after the base fields; readFields must read var at the same position.
            err = var.write(writer);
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
            // Resetting first leaves var in its reset state if the base fields fail to read.
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            
			err = var.read(reader);
            if (err != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError.Invoke("Failed read 'Script_GetTimeOnLevel.var', " + err);
				return err;
			}
            
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 1; }
		
    } // Script_GetTimeOnLevel

} // game
