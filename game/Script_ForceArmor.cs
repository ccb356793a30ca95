/*
 * Keeps a ConfTarget target and a float value held as an ObscuredFloat, and resets, copies and
 * serializes them. writeFields emits the ScriptBase fields, then target, then value as a plain
 * float. readFields resets the object and reads the fields back in the same order. reset forces
 * target.type to EnumTargetType.SELF, so a new or reset object starts with a self target until
 * other target data replaces it. The I/O methods stop at the first error and return it.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_ForceArmor : ScriptBase, IMetaStruct
    {
        public Script_ForceArmor() : base() { }
        
        public ConfTarget target = new ConfTarget();
		/// <summary>
		/// ObscuredFloat converts implicitly to and from float, which lets WriteFloat take it
		/// directly and lets the read path assign a plain float to it.
		/// </summary>
		public ObscuredFloat value = 0;
		
        public static UInt32 STATIC_CLASS_ID = 250403447;
        public UInt32 CLASS_ID()
        {
            return 250403447;
        }

        public string CLASS_NAME()
        {
            return "Script_ForceArmor";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			target.reset();
			// Applied after target.reset(), so the default type here is SELF whatever
			// ConfTarget.reset itself sets.
			target.type = EnumTargetType.SELF;
			value = 0;
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The explicit cast throws InvalidCastException when other is a different IMetaStruct
            // type.
            this.copyFrom((Script_ForceArmor)other);
        }
        public void copyFrom(Script_ForceArmor other) 
		{
			reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			value = other.value;
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_ForceArmor();
            dest.copy(this);
            return dest;
        }
		
		/// <summary>
        /// Запись в поток
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            // The array header carries getFieldsCount(), which is 2 for this class.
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
            err = target.write(writer);
            if (err != MetaIoError.NO_ERROR) return err;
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
            err = target.read(reader);
            if (err != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError.Invoke("Failed read 'Script_ForceArmor.target', " + err);
				return err;
			}
			
			{
				// ReadFloat needs a ref float, and an ObscuredFloat field cannot be passed by ref
				// as a float. The number therefore goes through tmp and is stored only on success;
				// on failure value stays 0 from reset.
				float tmp = 0;
				err = reader.ReadFloat(ref tmp);
				if (err != MetaIoError.NO_ERROR)
				{
					MetaHelper.LogError.Invoke("Failed read 'Script_ForceArmor.value', " + err);
					return err;
				}
				value = tmp;
				
			}
			
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 2; }
		
    } // Script_ForceArmor

} // game
