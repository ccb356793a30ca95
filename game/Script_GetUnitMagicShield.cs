/*
 * Describes a script step made of a ConfVarName called var and a ConfTarget that says which unit
 * it concerns. reset clears var and the target and sets the target type to SELF. copyFrom and
 * readFields start from that cleared state. The serialized array carries the ScriptBase fields,
 * then var, then target, and each nested struct writes and reads its own layout. A read stops at
 * the first failing part and returns that error.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_GetUnitMagicShield : ScriptBase, IMetaStruct
    {
		/// <summary>
		/// The @ prefix is verbatim-identifier syntax; the field's name is var, which is how the
		/// read log message refers to it.
		/// </summary>
		public ConfVarName @var = new ConfVarName();
		// target for caster
		public ConfTarget target = new ConfTarget();
		
		// default constructor
		public Script_GetUnitMagicShield()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 159058246u;

        public new uint CLASS_ID()
        {
            return Script_GetUnitMagicShield.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_GetUnitMagicShield";
        }

        /// <summary>
        /// Declared with new, hiding the base reset.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			// var is recreated if null before being reset; target has no such check and is reset
			// in place.
			if (@var == null) 
			{
			@var = new ConfVarName();
			}
			@var.reset();
			target.reset();
			// Forces the SELF target type after ConfTarget.reset, so a cleared step refers to the
			// SELF target type.
			target.type = game.EnumTargetType.SELF;
            
        }

        public override void copy(IMetaStruct other)
        {
            // Casts to this type; a different runtime type throws InvalidCastException.
            copyFrom((Script_GetUnitMagicShield)other);
        }
        
        public void copyFrom(Script_GetUnitMagicShield other)
        {
            reset();
            base.copyFrom(other);
            // Both nested structs are copied into this object's own instances instead of taking
            // other's references.
            @var.copyFrom(other.@var);
			target.copyFrom(other.target);
        }

        public override IMetaStruct clone()
        {
            // The new instance is filled through copy, which resets it first.
            IMetaStruct clone = new Script_GetUnitMagicShield();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray receives 2 from getFieldsCount.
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
			// var is written before target, and readFields reads them in that same order.
			if ((err = @var.write(writer)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = target.write(writer)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // End of stream before the array opens is returned as UnexpectedEof.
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
            // If var fails, target remains reset with type SELF, because the read stops there.
            reset();
            
            MetaIoError base_err = base.readFields(reader);
            err = base_err;
            if (base_err != MetaIoError.Ok)
            {
                return err;
            }			MetaIoError var_var_err = @var.read(reader);
            err = var_var_err;
            if (var_var_err != MetaIoError.Ok)
            {
                // The log names the field var, the same name as the @var field.
                MetaHelper.LogError("Failed read 'Script_GetUnitMagicShield.var', " + err);
                return err;
            }			MetaIoError var_target_err = target.read(reader);
            err = var_target_err;
            if (var_target_err != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'Script_GetUnitMagicShield.target', " + err);
                return err;
            }
            return err;
        }

        public override int getFieldsCount()
        {
            // Counts var and target.
            return 2;
        }
        


    }
}
