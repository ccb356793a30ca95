/*
 * Describes a script step that carries a 32-bit unsigned value, which the field comment calls the
 * new focus shield value, together with a ConfTarget for the unit concerned. reset sets value to 0
 * and the target type to SELF. copyFrom and readFields both start with reset. Serialization writes
 * the ScriptBase fields, then value with WriteU32, then the nested target. Reading follows the
 * same order and stops at the first error.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_SetUnitMagicShield : ScriptBase, IMetaStruct
    {
		// new focus shield value
		public uint value = 0;
		// target for caster
		public ConfTarget target = new ConfTarget();
		
		// default constructor
		public Script_SetUnitMagicShield()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 208699992u;

        public new uint CLASS_ID()
        {
            return Script_SetUnitMagicShield.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_SetUnitMagicShield";
        }

        /// <summary>
        /// Hides ScriptBase.reset with new, so it runs only through a Script_SetUnitMagicShield
        /// reference.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			value = 0;
			target.reset();
			// SELF replaces whatever type ConfTarget.reset leaves, making the cleared default the
			// SELF target type.
			target.type = game.EnumTargetType.SELF;
            
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException if other is not this type.
            copyFrom((Script_SetUnitMagicShield)other);
        }
        
        public void copyFrom(Script_SetUnitMagicShield other)
        {
            reset();
            base.copyFrom(other);
            value = other.value;
			// Copies into the existing target instance rather than sharing other's.
			target.copyFrom(other.target);
        }

        public override IMetaStruct clone()
        {
            // Builds a new default object and copies this one into it.
            IMetaStruct clone = new Script_SetUnitMagicShield();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount is 2: value and target.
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
			// Written as an unsigned 32-bit value, so the range is 0 to 4294967295.
			if ((err = writer.WriteU32(value)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = target.write(writer)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // EndOfStream at the start of the array is reported as UnexpectedEof.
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
            // After the reset, a failure while reading value leaves the target at SELF and value
            // at 0, unless ReadU32 itself changed value before failing.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok)            {                return err;            }
			if ((err = reader.ReadU32(ref value)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_SetUnitMagicShield.value', " + err);				return err;            }
			MetaIoError var_target_err = target.read(reader);
            err = var_target_err;
            if (var_target_err != MetaIoError.Ok)
            {
                // The target error is logged with the field name and becomes the return value.
                MetaHelper.LogError("Failed read 'Script_SetUnitMagicShield.target', " + err);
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
