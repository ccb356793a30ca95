/*
 * Describes a script step carrying a float value, which the field comment calls the new focus
 * damage absorption value, and a ConfTarget for the unit concerned. The value is kept as
 * ObscuredFloat from the CodeStage anti-cheat types and converts implicitly to and from float when
 * written and read. reset sets value to 0 and the target type to SELF. The stream layout is the
 * ScriptBase fields, then the float, then the nested target, and the writer and reader both keep
 * that order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_SetUnitMagicShieldDamageAbsorption : ScriptBase, IMetaStruct
    {
		// new focus damage absorption value
		public ObscuredFloat value = (float)0;
		// target for caster
		public ConfTarget target = new ConfTarget();
		
		// default constructor
		public Script_SetUnitMagicShieldDamageAbsorption()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 60241155u;

        public new uint CLASS_ID()
        {
            return Script_SetUnitMagicShieldDamageAbsorption.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_SetUnitMagicShieldDamageAbsorption";
        }

        /// <summary>
        /// Declared with new, hiding the base reset rather than overriding it.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			// The float 0 is converted implicitly to ObscuredFloat.
			value = (float)0;
			target.reset();
			// SELF is forced after ConfTarget.reset, so that is the cleared default.
			target.type = game.EnumTargetType.SELF;
            
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException for a mismatched type.
            copyFrom((Script_SetUnitMagicShieldDamageAbsorption)other);
        }
        
        public void copyFrom(Script_SetUnitMagicShieldDamageAbsorption other)
        {
            reset();
            base.copyFrom(other);
            // ObscuredFloat is assigned directly from other; the target is copied into this
            // object's own instance.
            value = other.value;
			target.copyFrom(other.target);
        }

        public override IMetaStruct clone()
        {
            // Creates a default instance and fills it with copy.
            IMetaStruct clone = new Script_SetUnitMagicShieldDamageAbsorption();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The array is declared with 2 entries, the fields of this class.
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
			// value converts implicitly to float for WriteFloat.
			if ((err = writer.WriteFloat(value)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = target.write(writer)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // An early end of stream is turned into UnexpectedEof.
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
			// ReadFloat takes a ref float, and an ObscuredFloat field cannot be passed there, so
			// the value is read into a local first.
			float tmp_value = 0.0f;
			if ((err = reader.ReadFloat(ref tmp_value)) != MetaIoError.Ok)            {
                    MetaHelper.LogError("Failed read 'Script_SetUnitMagicShieldDamageAbsorption.value', " + err);
    				// Assigned only after a successful read; on failure value keeps its reset
    				// value of 0.
    				return err;            }            value = tmp_value;
			MetaIoError var_target_err = target.read(reader);
            err = var_target_err;
            if (var_target_err != MetaIoError.Ok)
            {
                // The target failure is logged with its field name and returned.
                MetaHelper.LogError("Failed read 'Script_SetUnitMagicShieldDamageAbsorption.target', " + err);
                return err;
            }
            return err;
        }

        public override int getFieldsCount()
        {
            // value and target.
            return 2;
        }
        


    }
}
