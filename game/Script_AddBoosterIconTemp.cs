/*
 * Describes a script step with the same data as the permanent booster icon step: a booster id
 * string, a nested ConfBoosterIconInfo and an only_for_player byte. It has its own STATIC_CLASS_ID
 * and class name, so the two steps can be told apart by id. reset clears every field and recreates
 * info if it is null. copyFrom and readFields both start from that cleared state. Serialization
 * writes an array sized by getFieldsCount, holding the ScriptBase fields followed by name, info
 * and only_for_player, and reading expects the same order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_AddBoosterIconTemp : ScriptBase, IMetaStruct
    {
		// Unique id for booster
		public string name = "";
		// Booster icon parameters
		public ConfBoosterIconInfo info = new ConfBoosterIconInfo();
		/// <summary>
		/// Written and read with WriteU8/ReadU8, so only 0 to 255 fit; reset puts it back to 0.
		/// </summary>
		public byte only_for_player;
		
		// default constructor
		public Script_AddBoosterIconTemp()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 134365394u;

        public new uint CLASS_ID()
        {
            return Script_AddBoosterIconTemp.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_AddBoosterIconTemp";
        }

        /// <summary>
        /// Uses new rather than override, so only a call on a Script_AddBoosterIconTemp-typed
        /// reference reaches this version.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			name = "";
			if (info == null) 
			{
			info = new ConfBoosterIconInfo();
			}
			info.reset();
			only_for_player = 0;
            
        }

        public override void copy(IMetaStruct other)
        {
            // Any other runtime type makes the cast throw InvalidCastException.
            copyFrom((Script_AddBoosterIconTemp)other);
        }
        
        public void copyFrom(Script_AddBoosterIconTemp other)
        {
            // Clearing before base.copyFrom means the result depends only on other, not on what
            // this object held before.
            reset();
            base.copyFrom(other);
            name = other.name;
			// Copies into the existing info object instead of sharing other's instance.
			info.copyFrom(other.info);
			only_for_player = other.only_for_player;
        }

        public override IMetaStruct clone()
        {
            IMetaStruct clone = new Script_AddBoosterIconTemp();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The array length comes from getFieldsCount (3), which excludes the fields that
            // base.writeFields adds.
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
            // Base fields go first; a reader that expects name first would misread the stream.
            if ((err = base.writeFields(writer)) != MetaIoError.Ok)                        {                return err;            }            
			if ((err = writer.WriteString(name)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = info.write(writer)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = writer.WriteU8(only_for_player)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // EndOfStream before the array opens becomes UnexpectedEof, so callers see a
                // truncated record rather than a clean end.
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
            // After this, a failure part way through leaves each later field at its reset value:
            // empty name, cleared info, 0 flag.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok)            {                return err;            }
			if ((err = reader.ReadString(ref name)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_AddBoosterIconTemp.name', " + err);				return err;            }
			// info reads its own nested data; its error is logged and returned as this method's
			// result.
			MetaIoError var_info_err = info.read(reader);
            err = var_info_err;
            if (var_info_err != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'Script_AddBoosterIconTemp.info', " + err);
                return err;
            }			if ((err = reader.ReadU8(ref only_for_player)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_AddBoosterIconTemp.only_for_player', " + err);				return err;            }
            return err;
        }

        public override int getFieldsCount()
        {
            // Three own fields: name, info and only_for_player.
            return 3;
        }
        


    }
}
