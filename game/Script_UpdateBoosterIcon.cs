/*
 * Describes a script step that updates a booster icon. It carries the icon name, a counter and a
 * progress value to display, and an only_for_player byte that the field comment ties to the same
 * flag on Script_AddBoosterIcon. All fields are strings or plain values, apart from progress,
 * which is stored as an ObscuredFloat. reset clears every field, and copyFrom and readFields both
 * start from that cleared state. writeFields emits the ScriptBase fields and then name, counter,
 * progress and only_for_player in order, and readFields reads them back in the same order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_UpdateBoosterIcon : ScriptBase, IMetaStruct
    {
		// name of booster icon for updating
		public string name = "";
		// number for display on icon
		public uint counter;
		// progress for display on icon
		public ObscuredFloat progress = (float)0;
		// see Script_AddBoosterIcon only_for_player
		public byte only_for_player;
		
		// default constructor
		public Script_UpdateBoosterIcon()
			: base()
		{
		}
		/// <summary>
		/// could be used for reflections without create objects (static)
		/// </summary>
		public new static uint STATIC_CLASS_ID = 154149494u;

        public new uint CLASS_ID()
        {
            return Script_UpdateBoosterIcon.STATIC_CLASS_ID;
        }

		public new string CLASS_NAME()
        {
            return "Script_UpdateBoosterIcon";
        }

        /// <summary>
        /// Hides ScriptBase.reset with new; called directly on this type it clears all four fields
        /// and the base part.
        /// </summary>
        public new void reset() 
        {
            base.reset();
			name = "";
			counter = 0;
			// The float 0 is converted implicitly into an ObscuredFloat.
			progress = (float)0;
			only_for_player = 0;
            
        }

        public override void copy(IMetaStruct other)
        {
            // Any other runtime type makes the cast throw InvalidCastException.
            copyFrom((Script_UpdateBoosterIcon)other);
        }
        
        public void copyFrom(Script_UpdateBoosterIcon other)
        {
            reset();
            base.copyFrom(other);
            // A plain field-by-field assignment; there are no nested structs to copy into.
            name = other.name;
			counter = other.counter;
			progress = other.progress;
			only_for_player = other.only_for_player;
        }

        public override IMetaStruct clone()
        {
            // The new instance is reset and filled through copy.
            IMetaStruct clone = new Script_UpdateBoosterIcon();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount gives 4; the base fields written by writeFields share the same array.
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
			// counter is written as an unsigned 32-bit value and progress as a float converted
			// from ObscuredFloat.
			if ((err = writer.WriteU32(counter)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = writer.WriteFloat(progress)) != MetaIoError.Ok)            {                return err;            }    
			if ((err = writer.WriteU8(only_for_player)) != MetaIoError.Ok)            {                return err;            }    

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            err = reader.BeginArray();
            if (err != MetaIoError.Ok)
            {
                // UnexpectedEof replaces EndOfStream when the array cannot be opened.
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
            // For example, if counter fails, name keeps its read value while progress and
            // only_for_player stay 0 from this reset.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok)            {                return err;            }
			if ((err = reader.ReadString(ref name)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_UpdateBoosterIcon.name', " + err);				return err;            }
			if ((err = reader.ReadU32(ref counter)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_UpdateBoosterIcon.counter', " + err);				return err;            }
			// A local float is needed because ReadFloat fills a ref float and cannot write into
			// the ObscuredFloat field.
			float tmp_progress = 0.0f;
			if ((err = reader.ReadFloat(ref tmp_progress)) != MetaIoError.Ok)            {
                    MetaHelper.LogError("Failed read 'Script_UpdateBoosterIcon.progress', " + err);
    				// progress is assigned only after a successful read.
    				return err;            }            progress = tmp_progress;
			// The byte comes last, matching its position in writeFields.
			if ((err = reader.ReadU8(ref only_for_player)) != MetaIoError.Ok)            {                MetaHelper.LogError("Failed read 'Script_UpdateBoosterIcon.only_for_player', " + err);				return err;            }
            return err;
        }

        public override int getFieldsCount()
        {
            // Counts name, counter, progress and only_for_player.
            return 4;
        }
        


    }
}
