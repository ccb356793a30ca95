/*
 * Holds four ConfVarName entries for a script step: restore_tick, restore_tick_percent,
 * damage_absorption and shield_max. The comments on the last two describe them as the damage
 * absorption coefficient and the focus shield maximum. Each entry is a nested struct, so reset,
 * copyFrom, write and read all delegate to the entry's own method in a fixed order. writeFields
 * emits the ScriptBase fields and then the four entries in declaration order. readFields reads
 * them back in the same order, logging and stopping at the first entry that fails.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_GetFocusParams : ScriptBase, IMetaStruct
    {
		/// <summary>
		/// Like the other three ConfVarName fields, it is recreated by reset if null and serialized
		/// through its own write and read methods.
		/// </summary>
		public ConfVarName restore_tick = new ConfVarName();
		/// <summary>
		/// Sits between restore_tick and damage_absorption in the stream; moving it would shift how
		/// every later entry is read.
		/// </summary>
		public ConfVarName restore_tick_percent = new ConfVarName();
		// Damage absorption coefficent
		public ConfVarName damage_absorption = new ConfVarName();
		// Focus shield max
		public ConfVarName shield_max = new ConfVarName();
		
		// default constructor
		public Script_GetFocusParams()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 142181497u;

        public new uint CLASS_ID()
        {
            return Script_GetFocusParams.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_GetFocusParams";
        }

        /// <summary>
        /// Hides the base reset with new; callers holding a ScriptBase reference reach only the
        /// base part.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			// Each entry is null-checked and recreated before being reset, so after reset all four
			// are non-null and cleared.
			if (restore_tick == null) 
			{
			restore_tick = new ConfVarName();
			}
			restore_tick.reset();
			if (restore_tick_percent == null) 
			{
			restore_tick_percent = new ConfVarName();
			}
			restore_tick_percent.reset();
			if (damage_absorption == null) 
			{
			damage_absorption = new ConfVarName();
			}
			damage_absorption.reset();
			if (shield_max == null) 
			{
			shield_max = new ConfVarName();
			}
			shield_max.reset();
            
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException for any other type.
            copyFrom((Script_GetFocusParams)other);
        }
        
        public void copyFrom(Script_GetFocusParams other)
        {
            // The existing ConfVarName instances are reset and then filled from other's, so no
            // entry object is shared between the two.
            reset();
            base.copyFrom(other);
            restore_tick.copyFrom(other.restore_tick);
			restore_tick_percent.copyFrom(other.restore_tick_percent);
			damage_absorption.copyFrom(other.damage_absorption);
			shield_max.copyFrom(other.shield_max);
        }

        public override IMetaStruct clone()
        {
            // A new default instance receives a full copy through copy.
            IMetaStruct clone = new Script_GetFocusParams();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount reports 4, the entries declared here; base fields written by
            // writeFields are not counted in it.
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
            // The base fields come first, then restore_tick, restore_tick_percent,
            // damage_absorption and shield_max, and each failure stops the rest.
            if ((err = base.writeFields(writer)) != MetaIoError.Ok)                        {                return err;            }            
			if ((err = restore_tick.write(writer)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = restore_tick_percent.write(writer)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = damage_absorption.write(writer)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = shield_max.write(writer)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // EndOfStream at the array start is turned into UnexpectedEof.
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
            // For example, if restore_tick_percent fails, restore_tick keeps its read value while
            // restore_tick_percent, damage_absorption and shield_max stay at their reset state.
            reset();
            
            MetaIoError base_err = base.readFields(reader);
            err = base_err;
            // A base failure returns without a log entry from this class.
            if (base_err != MetaIoError.Ok)
            {
                return err;
            }			MetaIoError var_restore_tick_err = restore_tick.read(reader);
            err = var_restore_tick_err;
            // Each entry logs its own name on failure, so the log shows which of the four stopped
            // the read.
            if (var_restore_tick_err != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'Script_GetFocusParams.restore_tick', " + err);
                return err;
            }			MetaIoError var_restore_tick_percent_err = restore_tick_percent.read(reader);
            err = var_restore_tick_percent_err;
            if (var_restore_tick_percent_err != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'Script_GetFocusParams.restore_tick_percent', " + err);
                return err;
            }			MetaIoError var_damage_absorption_err = damage_absorption.read(reader);
            err = var_damage_absorption_err;
            if (var_damage_absorption_err != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'Script_GetFocusParams.damage_absorption', " + err);
                return err;
            }			MetaIoError var_shield_max_err = shield_max.read(reader);
            err = var_shield_max_err;
            if (var_shield_max_err != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'Script_GetFocusParams.shield_max', " + err);
                // Later entries are not attempted once this one fails.
                return err;
            }
            return err;
        }

        public override int getFieldsCount()
        {
            // One per ConfVarName entry.
            return 4;
        }
        


    }
}
