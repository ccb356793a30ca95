/*
 * Keeps a ConfVarName var and a ConfTarget target for a script step, and resets, copies and
 * serializes them. writeFields emits the ScriptBase fields, then var, then target, each nested
 * value through its own write. readFields calls reset and reads the same sequence, logging through
 * MetaHelper.LogError and returning at the first failing field. copyFrom copies into the existing
 * var and target instances rather than sharing other's references. clone builds a fresh object and
 * copies into it.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_GetCharacterAttackLevel : ScriptBase, IMetaStruct
    {
        public Script_GetCharacterAttackLevel() : base() { }
        
        public ConfVarName var = new ConfVarName();
		public ConfTarget target = new ConfTarget();
		
        public static UInt32 STATIC_CLASS_ID = 189741849;
        /// <summary>
        /// Returns the same number as STATIC_CLASS_ID, written out as a literal; keep the two
        /// equal.
        /// </summary>
        public UInt32 CLASS_ID()
        {
            return 189741849;
        }

        public string CLASS_NAME()
        {
            return "Script_GetCharacterAttackLevel";
        }
    
        /// <summary>
        /// Возвращает объект в состояние сразу после создания
        /// </summary>
        public void reset() 
		{
			base.reset();
			// Recreates var if it was set to null, so var.reset here and the later var.copyFrom
			// and var.read calls have an instance to use.
			if (var == null)
			{
				var = new ConfVarName();
			}
			var.reset();
			target.reset();
			// target gets EnumTargetType.SELF after each reset, overriding whatever target.reset
			// left.
			target.type = EnumTargetType.SELF;
		}
		
		/// <summary>
        /// Делает копию другого объекта
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            this.copyFrom((Script_GetCharacterAttackLevel)other);
        }
        public void copyFrom(Script_GetCharacterAttackLevel other) 
		{
			// Resetting first also restores a null var before var.copyFrom needs it.
			reset();
			base.copyFrom(other);
			var.copyFrom(other.var);
			target.copyFrom(other.target);
		}
		
		public override IMetaStruct clone() 
        {
            var dest = new Script_GetCharacterAttackLevel();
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
            err = var.write(writer);
            if (err != MetaIoError.NO_ERROR) return err;
			err = target.write(writer);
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
            // If the array ends immediately, the caller gets NO_DATAFIELDS rather than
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
            this.reset();
            err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR) return err;
            
			// If var fails to read, the method returns before target, so target keeps the SELF
			// type set by reset.
			err = var.read(reader);
            if (err != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError.Invoke("Failed read 'Script_GetCharacterAttackLevel.var', " + err);
				return err;
			}
            
			err = target.read(reader);
            if (err != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError.Invoke("Failed read 'Script_GetCharacterAttackLevel.target', " + err);
				return err;
			}
            
            return err;
        }
		/// <summary>
        /// Кол-во полей
        /// </summary>
        public override int getFieldsCount() { return 2; }
		
    } // Script_GetCharacterAttackLevel

} // game
