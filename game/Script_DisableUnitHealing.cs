/*
 * Describes a script step holding a one-byte disable flag, which the field comment gives as 1 to
 * disable healing and 0 to restore it, together with a ConfTarget that names who it applies to. It
 * follows the IMetaStruct contract. reset sets disable to 1 and the target type to SELF. copyFrom
 * and readFields both call reset before filling the fields. The serialized array holds the
 * ScriptBase fields, then disable as an unsigned byte, then the nested target data, and reading
 * expects that order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_DisableUnitHealing : ScriptBase, IMetaStruct
    {
		// 1 - disable healing, 0 - restore healing
		public byte disable = 1;
		// target for caster
		public ConfTarget target = new ConfTarget();
		
		// default constructor
		public Script_DisableUnitHealing()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 9458621u;

        public new uint CLASS_ID()
        {
            return Script_DisableUnitHealing.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_DisableUnitHealing";
        }

        /// <summary>
        /// A new declaration that hides the base reset, so it runs only when called on this type.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			// Defaults to 1, the same as the initializer.
			disable = 1;
			target.reset();
			// Replaces whatever type ConfTarget.reset leaves with SELF, so a cleared step or one
			// whose read failed before target points at the SELF target type.
			target.type = game.EnumTargetType.SELF;
            
        }

        public override void copy(IMetaStruct other)
        {
            // A mismatched runtime type makes this cast throw InvalidCastException.
            copyFrom((Script_DisableUnitHealing)other);
        }
        
        public void copyFrom(Script_DisableUnitHealing other)
        {
            reset();
            base.copyFrom(other);
            disable = other.disable;
			// target is copied into this object's own ConfTarget instance, not shared with other.
			target.copyFrom(other.target);
        }

        public override IMetaStruct clone()
        {
            // copy on the new instance resets it and copies every field from this one.
            IMetaStruct clone = new Script_DisableUnitHealing();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // Two own fields are declared to BeginArray; the base fields written by writeFields go
            // into the same array.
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
			if ((err = writer.WriteU8(disable)) != MetaIoError.Ok)            {                return err;            }    
			// target writes its own nested layout after the disable byte.
			if ((err = target.write(writer)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // UnexpectedEof replaces EndOfStream when the array cannot even start.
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
            // Resetting first makes failed reads end with disable 1 and a SELF target for every
            // field not yet read.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok)            {                return err;            }
			if ((err = reader.ReadU8(ref disable)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_DisableUnitHealing.disable', " + err);				return err;            }
			MetaIoError var_target_err = target.read(reader);
            err = var_target_err;
            if (var_target_err != MetaIoError.Ok)
            {
                // The target error is logged with the field name and returned as the overall
                // result.
                MetaHelper.LogError("Failed read 'Script_DisableUnitHealing.target', " + err);
                return err;
            }
            return err;
        }

        public override int getFieldsCount()
        {
            // Counts disable and target.
            return 2;
        }
        


    }
}
