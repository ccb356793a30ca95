/*
 * Keeps a ConfTarget target and a prefab string for a script step, and resets, copies and
 * serializes them. writeFields writes the ScriptBase fields, then target through its own write,
 * then prefab. readFields resets the object and reads the same sequence, logging and returning at
 * the first failing field. reset gives target the type EnumTargetType.SELF, which a new or reset
 * object holds until target data is read or copied in.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_SetCharacterTargetSelectionPrefab : ScriptBase, IMetaStruct
    {
        public Script_SetCharacterTargetSelectionPrefab() : base() { }
        
        public ConfTarget target = new ConfTarget();
		public string prefab = string.Empty;
		
        /// <summary>
        /// Type identifier; CLASS_ID returns the same number as a literal, so the two must be
        /// changed together.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 250692129;
        public UInt32 CLASS_ID()
        {
            return 250692129;
        }

        public string CLASS_NAME()
        {
            return "Script_SetCharacterTargetSelectionPrefab";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			target.reset();
			// Set after target.reset(), so SELF is the default type whatever ConfTarget.reset
			// chooses.
			target.type = EnumTargetType.SELF;
			prefab = string.Empty;
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            // The explicit cast throws InvalidCastException when other is a different IMetaStruct
            // type.
            this.copyFrom((Script_SetCharacterTargetSelectionPrefab)other);
        }
        public void copyFrom(Script_SetCharacterTargetSelectionPrefab other) 
		{
			reset();
			base.copyFrom(other);
			// target receives other's values in its own instance, while prefab takes the same
			// string reference.
			target.copyFrom(other.target);
			prefab = other.prefab;
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_SetCharacterTargetSelectionPrefab();
            dest.copy(this);
            return dest;
        }
		
		/// <summary>
        /// Запись в поток
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;

            // The header count is getFieldsCount(), which is 2, for target and prefab.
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
			err = writer.WriteString(prefab);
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
            // Resetting first means unread fields hold defaults after an early return; for
            // example, the target type stays SELF.
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            err = target.read(reader);
            if (err != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError.Invoke("Failed read 'Script_SetCharacterTargetSelectionPrefab.target', " + err);
				return err;
			}
			// Read only after target succeeded; if prefab fails, target holds the data just read
			// and prefab stays string.Empty.
			err = reader.ReadString(ref prefab);
            if (err != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError.Invoke("Failed read 'Script_SetCharacterTargetSelectionPrefab.prefab', " + err);
                return err;
            }
            
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 2; }
		
    } // Script_SetCharacterTargetSelectionPrefab

} // game
