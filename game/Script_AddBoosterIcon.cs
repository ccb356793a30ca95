/*
 * Holds one script step made of a booster id string, a nested ConfBoosterIconInfo block and a
 * one-byte only_for_player flag, and moves it through the IMetaStruct contract of reset, copy,
 * clone and binary read/write. write frames the data as an array sized by getFieldsCount, and
 * writeFields emits the ScriptBase fields first, then name, info and only_for_player. readFields
 * consumes them in exactly that order, so the writer and the reader must always be changed
 * together. Both copyFrom and readFields begin with reset, so every field that is not filled
 * afterwards holds its reset value rather than leftover data.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_AddBoosterIcon : ScriptBase, IMetaStruct
    {
		// Unique id for booster
		public string name = "";
		// Booster icon parameters
		public ConfBoosterIconInfo info = new ConfBoosterIconInfo();
		/// <summary>
		/// Serialized as a single unsigned byte; reset sets it to 0.
		/// </summary>
		public byte only_for_player;
		
		// default constructor
		public Script_AddBoosterIcon()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 41521904u;

        public new uint CLASS_ID()
        {
            return Script_AddBoosterIcon.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_AddBoosterIcon";
        }

        /// <summary>
        /// Declared with new, so it hides ScriptBase.reset instead of overriding it; a call made
        /// through a ScriptBase reference runs only the base version.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			name = "";
			// If info was set to null, a new one is made here, so the info.copyFrom and info.read
			// calls that follow a reset have an instance to work on.
			if (info == null) 
			{
			info = new ConfBoosterIconInfo();
			}
			info.reset();
			only_for_player = 0;
            
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException when other is not a Script_AddBoosterIcon.
            copyFrom((Script_AddBoosterIcon)other);
        }
        
        public void copyFrom(Script_AddBoosterIcon other)
        {
            reset();
            base.copyFrom(other);
            name = other.name;
			// info is not reassigned; other's values are copied into the instance this object
			// already holds.
			info.copyFrom(other.info);
			only_for_player = other.only_for_player;
        }

        public override IMetaStruct clone()
        {
            // Starts from a fresh default instance; copy then runs reset and copyFrom on it.
            IMetaStruct clone = new Script_AddBoosterIcon();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount gives 3, the fields declared in this class; the ScriptBase fields are
            // written into the same array by writeFields.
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
                // A stream that ends before the array opens is reported as UnexpectedEof; any
                // other error is returned unchanged.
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
            // Because the object is cleared first, a read that fails at info leaves
            // only_for_player at 0 and not at an earlier value.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok)            {                return err;            }
			// Failures in this class's own fields are logged with the field name before returning;
			// a failure inside base.readFields returns without a log entry here.
			if ((err = reader.ReadString(ref name)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_AddBoosterIcon.name', " + err);				return err;            }
			MetaIoError var_info_err = info.read(reader);
            err = var_info_err;
            if (var_info_err != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'Script_AddBoosterIcon.info', " + err);
                return err;
            }			if ((err = reader.ReadU8(ref only_for_player)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_AddBoosterIcon.only_for_player', " + err);				return err;            }
            return err;
        }

        public override int getFieldsCount()
        {
            // Counts name, info and only_for_player only.
            return 3;
        }
        


    }
}
