/*
 * Holds the settings of a script step that updates a visual effect, and moves them between memory
 * and a data stream. The settings are a tag, a child name, two ConfPosition values, a signed
 * emission rate, a byte damping value, scale settings, alpha, a trigger name and a signed enable
 * value. reset sets defaults, and copyFrom and clone copy on top of it. writeFields and readFields
 * handle the base fields and then 11 own fields in one shared order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_UpdateVFX: ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 225231262;

        public uint CLASS_ID()
        {
             return 225231262;
        }

        public string CLASS_NAME()
        {
             return "Script_UpdateVFX";
        }

        public void reset()
        {
            base.reset();
            tag = 0;
            child = string.Empty;
            pos.reset();
            // Both positions default to NONE, while Script_ShowVFX defaults its pos to CURRENT.
            pos.type = EnumPositionType.NONE;
            look_at_pos.reset();
            look_at_pos.type = EnumPositionType.NONE;
            // emission_rate and enable default to -1, matching their field initializers. Both are
            // signed ints written as I32, so -1 survives a round trip.
            emission_rate = -1;
            // pos_smooth_damp is a byte, so stored values range only from 0 to 255.
            pos_smooth_damp = 0;
            scale_multiply = 1;
            scale.reset();
            scale.x = 1;
            scale.y = 1;
            scale.z = 1;
            alpha = -1;
            anim_trigger = string.Empty;
            enable = -1;
        }

        public override void copy(IMetaStruct other)
        {
           copyFrom((Script_UpdateVFX)other);
        }

        public void copyFrom(Script_UpdateVFX other)
        {
            // Resetting first means every field not assigned below ends at its default. pos,
            // look_at_pos and scale are copied into this instance's own objects.
            reset();
            base.copyFrom(other);
            tag = other.tag;
            child = other.child;
            pos.copyFrom(other.pos);
            look_at_pos.copyFrom(other.look_at_pos);
            emission_rate = other.emission_rate;
            pos_smooth_damp = other.pos_smooth_damp;
            scale_multiply = other.scale_multiply;
            scale.copyFrom(other.scale);
            alpha = other.alpha;
            anim_trigger = other.anim_trigger;
            enable = other.enable;
        }

        public override IMetaStruct clone()
        {
           var other = new Script_UpdateVFX();
           other.copy(this);
           return other;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var rc = writer.BeginArray(getFieldsCount());
            if(rc != MetaIoError.None) return rc;

            rc = writeFields(writer);
            if(rc != MetaIoError.None) return rc;

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError rc = MetaIoError.None;

            if ((rc = base.writeFields(writer)) != MetaIoError.None)
                return rc;
            // Write order: tag, child, pos, look_at_pos, emission_rate, pos_smooth_damp,
            // scale_multiply, scale, alpha, anim_trigger, enable. readFields reads the same order.
            if ((rc = writer.WriteU32(tag)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteString(child)) != MetaIoError.None)
                return rc;
            if ((rc = pos.write(writer)) != MetaIoError.None)
                return rc;
            if ((rc = look_at_pos.write(writer)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteI32(emission_rate)) != MetaIoError.None)
                return rc;
            // pos_smooth_damp takes a single byte in the stream via WriteU8, unlike the 32-bit
            // integers around it.
            if ((rc = writer.WriteU8(pos_smooth_damp)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteFloat(scale_multiply)) != MetaIoError.None)
                return rc;
            if ((rc = scale.write(writer)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteFloat(alpha)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteString(anim_trigger)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteI32(enable)) != MetaIoError.None)
                return rc;
            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;

            rc = reader.BeginArray();
            // A size mismatch at the array header becomes ArraySizeMismatchExpected; other errors
            // are returned unchanged.
            if(rc != MetaIoError.None) return rc == MetaIoError.ArraySizeMismatch ? MetaIoError.ArraySizeMismatchExpected : rc;

            rc = readFields(reader);
            if(rc != MetaIoError.None) return rc;

            rc = reader.EndArray();
            if(rc != MetaIoError.None) return rc;

            return rc;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;
            // Defaults are restored before reading. A failure partway through leaves the fields
            // after it as reset set them, with enable at -1 and scale at (1, 1, 1).
            reset();
            if ((rc = base.readFields(reader)) != MetaIoError.None)
                return rc;
            if ((rc = reader.ReadU32(ref tag)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.tag', " + rc);
                return rc;
            }
            if ((rc = reader.ReadString(ref child)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.child', " + rc);
                return rc;
            }
            if ((rc = pos.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.pos', " + rc);
                return rc;
            }
            if ((rc = look_at_pos.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.look_at_pos', " + rc);
                return rc;
            }
            if ((rc = reader.ReadI32(ref emission_rate)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.emission_rate', " + rc);
                return rc;
            }
            // The byte field matches ReadU8's ref parameter, so no temporary is needed.
            if ((rc = reader.ReadU8(ref pos_smooth_damp)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.pos_smooth_damp', " + rc);
                return rc;
            }
            // scale_multiply is an ObscuredFloat, so its value goes through a float local first.
            // If this read fails, the field stays at its reset value of 1.
            float tmp_scale_multiply = 0;
            if ((rc = reader.ReadFloat(ref tmp_scale_multiply)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.scale_multiply', " + rc);
                return rc;
            }
            scale_multiply = tmp_scale_multiply;
            if ((rc = scale.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.scale', " + rc);
                return rc;
            }
            // alpha uses the same float-temporary step. On failure it keeps -1.
            float tmp_alpha = 0;
            if ((rc = reader.ReadFloat(ref tmp_alpha)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.alpha', " + rc);
                return rc;
            }
            alpha = tmp_alpha;
            if ((rc = reader.ReadString(ref anim_trigger)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.anim_trigger', " + rc);
                return rc;
            }
            // enable is read last. Success returns None.
            if ((rc = reader.ReadI32(ref enable)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UpdateVFX.enable', " + rc);
                return rc;
            }
            return rc;
        }

        /// <summary>
        /// Counts the 11 own fields; base fields are not counted.
        /// </summary>
        public override int getFieldsCount() { return 11; }

        public uint tag = 0;
        public string child = string.Empty;
        public ConfPosition pos = new ConfPosition();
        public ConfPosition look_at_pos = new ConfPosition();
        public int emission_rate = -1;
        public byte pos_smooth_damp = 0;
        public ObscuredFloat scale_multiply = 1;
        public ConfVec3 scale = new ConfVec3();
        public ObscuredFloat alpha = -1;
        public string anim_trigger = string.Empty;
        public int enable = -1;
    }
}
