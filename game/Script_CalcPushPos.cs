/*
 * Script record holding a target, a distance, a variable name and an integer flag, with reset,
 * copy, clone and array-framed serialization layered over ScriptBase. writeFields emits the base
 * fields first, then pusher, distance, var and forward_vec, and readFields consumes them in the
 * same order after a reset, so the two sequences must stay aligned. copyFrom resets and then
 * copies into the existing pusher and var objects instead of replacing them. Any read failure is
 * logged with the field name and returned at once.
 */
using game;

namespace game
{
    public class Script_CalcPushPos : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 20453921;
        public uint CLASS_ID() {return 20453921;}
        public string CLASS_NAME() {return "Script_CalcPushPos";}

        public Script_CalcPushPos() : base()
        {
        }
        // members below here


        public ConfTarget pusher = new ConfTarget();
        /// <summary>
        /// Stored as an ObscuredFloat that converts to and from float implicitly, which is why
        /// reading goes through a float temporary.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat distance = 0;
        public ConfVarName var = new ConfVarName();
        /// <summary>
        /// Defaults to 1, and reset restores 1 rather than 0.
        /// </summary>
        public int forward_vec = 1;

        public void reset()
        {
            base.reset();
            // for each in order
            pusher.reset();
            // Whatever pusher.reset leaves in type, the reset state ends with EnumTargetType.NONE.
            pusher.type = EnumTargetType.NONE;
            distance = 0;
            // var is recreated when null so the reset, copy and read calls that dereference it
            // have an object; pusher gets no such check.
            if (var == null) { var = new ConfVarName(); }
            var.reset();
            forward_vec = 1;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_CalcPushPos)other);
        }

        public void copyFrom(Script_CalcPushPos other)
        {
            // Resetting first means the result depends only on other, not on this object's earlier
            // values.
            reset();
            base.copyFrom(other);
            // Copies into the existing pusher instance, so references already held to this.pusher
            // stay valid and see the new values.
            pusher.copyFrom(other.pusher);
            distance = other.distance;
            var.copyFrom(other.var);
            forward_vec = other.forward_vec;
        }

        public override IMetaStruct clone()
        {
            Script_CalcPushPos copyValue = new Script_CalcPushPos();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());

            if (error != MetaIoError.None)
            {
                return error;
            }            

            error = writeFields(writer);

            if (error != MetaIoError.None)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            if ((error = base.writeFields(writer)) != MetaIoError.None)
            {
                return error;
            }


            // Nested structs write themselves through their own write, in the format they define.
            if ((error = pusher.write(writer)) != MetaIoError.None)
            {
                return error;
            }
            if ((error = writer.WriteFloat(distance)) != MetaIoError.None)
            {
                return error;
            }
            if ((error = var.write(writer)) != MetaIoError.None)
            {
                return error;
            }
            if ((error = writer.WriteI32(forward_vec)) != MetaIoError.None)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;

            error = reader.BeginArray();

            if (error != MetaIoError.None)
            {
                return (error == MetaIoError.EndOfStream) ? MetaIoError.UnexpectedEndOfStream : error;
            }

            error = readFields(reader);

            if (error != MetaIoError.None)
            {
                return error;
            }

            error = reader.EndArray();

            if (error != MetaIoError.None)
            {
                return error;
            }


            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            // Reset before reading: if a later field fails, fields already read keep their new
            // values and the rest stay at defaults, e.g. a failed var read leaves forward_vec at
            // 1.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            if ((error = pusher.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CalcPushPos.pusher', " + error);
                return error;
            }
            // A ref argument needs a float variable, so the value lands in this temporary and
            // reaches the ObscuredFloat only after success; on failure distance stays 0 from
            // reset.
            float distance_ = 0;
            if ((error = reader.ReadFloat(ref distance_)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CalcPushPos.distance', " + error);
                return error;
            }
            distance = distance_;
            if ((error = var.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CalcPushPos.var', " + error);
                return error;
            }
            if ((error = reader.ReadI32(ref forward_vec)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CalcPushPos.forward_vec', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            // Counts only the four fields declared here, matching the four writes after
            // base.writeFields.
            return 4;
        }

    }
}
