/*
 * Holds the settings of a script step that shows a visual effect, and moves them between memory
 * and a data stream. There are 18 own fields: a prefab name, position and rotation settings, float
 * values such as alpha and ttl, a scale vector, uint flags and animation names and values. reset
 * sets every field to a default, and copyFrom and clone copy on top of that. writeFields and
 * readFields emit and consume the base fields and then the 18 fields in one fixed order. The float
 * fields are ObscuredFloat values, so readFields reads them into plain float temporaries first.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_ShowVFX: ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Same number that CLASS_ID returns. The two are separate, so changing one leaves the
        /// other as is.
        /// </summary>
        public static uint STATIC_CLASS_ID = 229770511;

        public uint CLASS_ID()
        {
             return 229770511;
        }

        public string CLASS_NAME()
        {
             return "Script_ShowVFX";
        }

        public void reset()
        {
            base.reset();
            prefab = string.Empty;
            // pos and rot are reset in place and then given explicit types, CURRENT and NONE, so
            // the default does not depend on what their own reset chose.
            pos.reset();
            pos.type = EnumPositionType.CURRENT;
            rot.reset();
            rot.type = EnumRotationType.NONE;
            // alpha, ttl and emit_ttl go back to -1, the same values as their field initializers,
            // so a reused instance matches a freshly built one for these fields.
            alpha = -1;
            tag = 0;
            scale_multiply = 1;
            // After scale.reset, each component is set to 1, so the default scale is (1, 1, 1)
            // whatever ConfVec3.reset leaves.
            scale.reset();
            scale.x = 1;
            scale.y = 1;
            scale.z = 1;
            // detached defaults to 1, while manual, billboard and keep_rotation default to 0. All
            // four are uint, written and read as U32.
            detached = 1;
            manual = 0;
            billboard = 0;
            ttl = -1;
            emit_ttl = -1;
            anim_param = string.Empty;
            anim_value = 0;
            anim_layer = string.Empty;
            anim_layer_weight = 0;
            hud_widget_offset = 0;
            keep_rotation = 0;
        }

        public override void copy(IMetaStruct other)
        {
           copyFrom((Script_ShowVFX)other);
        }

        public void copyFrom(Script_ShowVFX other)
        {
            // reset runs first, then the base copy, then every field. Nested pos, rot and scale
            // are filled in place, so this instance keeps its own objects.
            reset();
            base.copyFrom(other);
            prefab = other.prefab;
            pos.copyFrom(other.pos);
            rot.copyFrom(other.rot);
            // Assigning one ObscuredFloat to another copies its value into this field.
            alpha = other.alpha;
            tag = other.tag;
            scale_multiply = other.scale_multiply;
            scale.copyFrom(other.scale);
            detached = other.detached;
            manual = other.manual;
            billboard = other.billboard;
            ttl = other.ttl;
            emit_ttl = other.emit_ttl;
            anim_param = other.anim_param;
            anim_value = other.anim_value;
            anim_layer = other.anim_layer;
            anim_layer_weight = other.anim_layer_weight;
            hud_widget_offset = other.hud_widget_offset;
            keep_rotation = other.keep_rotation;
        }

        public override IMetaStruct clone()
        {
           var other = new Script_ShowVFX();
           other.copy(this);
           return other;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The array header gets getFieldsCount(), which is 18 here.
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
            // Write order: prefab, pos, rot, alpha, tag, scale_multiply, scale, detached, manual,
            // billboard, ttl, emit_ttl, anim_param, anim_value, anim_layer, anim_layer_weight,
            // hud_widget_offset, keep_rotation. readFields must read in the same order.
            if ((rc = writer.WriteString(prefab)) != MetaIoError.None)
                return rc;
            if ((rc = pos.write(writer)) != MetaIoError.None)
                return rc;
            if ((rc = rot.write(writer)) != MetaIoError.None)
                return rc;
            // alpha is an ObscuredFloat and is passed to WriteFloat through its implicit
            // conversion to float.
            if ((rc = writer.WriteFloat(alpha)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteU32(tag)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteFloat(scale_multiply)) != MetaIoError.None)
                return rc;
            if ((rc = scale.write(writer)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteU32(detached)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteU32(manual)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteU32(billboard)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteFloat(ttl)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteFloat(emit_ttl)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteString(anim_param)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteFloat(anim_value)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteString(anim_layer)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteFloat(anim_layer_weight)) != MetaIoError.None)
                return rc;
            // hud_widget_offset is signed and written with WriteI32, so a negative offset such as
            // -20 round-trips unchanged.
            if ((rc = writer.WriteI32(hud_widget_offset)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteU32(keep_rotation)) != MetaIoError.None)
                return rc;
            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;

            rc = reader.BeginArray();
            // A size mismatch at BeginArray is returned as ArraySizeMismatchExpected; other codes
            // are returned as they are.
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
            // The reset up front means an early return leaves every field after the failing one at
            // its default. For example, if scale fails, detached stays 1 and ttl stays -1.
            reset();
            if ((rc = base.readFields(reader)) != MetaIoError.None)
                return rc;
            if ((rc = reader.ReadString(ref prefab)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.prefab', " + rc);
                return rc;
            }
            if ((rc = pos.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.pos', " + rc);
                return rc;
            }
            if ((rc = rot.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.rot', " + rc);
                return rc;
            }
            // A ref argument must be a float variable, not an ObscuredFloat, so the value lands in
            // tmp_alpha first. A stored 0.5 is read into tmp_alpha and then assigned to alpha. If
            // the read fails, alpha keeps its reset value of -1.
            float tmp_alpha = 0;
            if ((rc = reader.ReadFloat(ref tmp_alpha)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.alpha', " + rc);
                return rc;
            }
            alpha = tmp_alpha;
            // tag is a plain uint, so it is read straight into the field with no temporary.
            if ((rc = reader.ReadU32(ref tag)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.tag', " + rc);
                return rc;
            }
            float tmp_scale_multiply = 0;
            if ((rc = reader.ReadFloat(ref tmp_scale_multiply)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.scale_multiply', " + rc);
                return rc;
            }
            scale_multiply = tmp_scale_multiply;
            // scale is read in place by ConfVec3.read. On failure, its components may stay at the
            // 1s set by reset.
            if ((rc = scale.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.scale', " + rc);
                return rc;
            }
            // detached, manual and billboard are read one after another as U32. Each failure is
            // logged with its own field name.
            if ((rc = reader.ReadU32(ref detached)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.detached', " + rc);
                return rc;
            }
            if ((rc = reader.ReadU32(ref manual)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.manual', " + rc);
                return rc;
            }
            if ((rc = reader.ReadU32(ref billboard)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.billboard', " + rc);
                return rc;
            }
            // ttl and emit_ttl go through their own float temporaries, like alpha and
            // scale_multiply. On failure they keep -1.
            float tmp_ttl = 0;
            if ((rc = reader.ReadFloat(ref tmp_ttl)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.ttl', " + rc);
                return rc;
            }
            ttl = tmp_ttl;
            float tmp_emit_ttl = 0;
            if ((rc = reader.ReadFloat(ref tmp_emit_ttl)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.emit_ttl', " + rc);
                return rc;
            }
            emit_ttl = tmp_emit_ttl;
            if ((rc = reader.ReadString(ref anim_param)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.anim_param', " + rc);
                return rc;
            }
            float tmp_anim_value = 0;
            if ((rc = reader.ReadFloat(ref tmp_anim_value)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.anim_value', " + rc);
                return rc;
            }
            anim_value = tmp_anim_value;
            if ((rc = reader.ReadString(ref anim_layer)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.anim_layer', " + rc);
                return rc;
            }
            float tmp_anim_layer_weight = 0;
            if ((rc = reader.ReadFloat(ref tmp_anim_layer_weight)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.anim_layer_weight', " + rc);
                return rc;
            }
            anim_layer_weight = tmp_anim_layer_weight;
            // hud_widget_offset is a plain int, so ReadI32 fills it directly.
            if ((rc = reader.ReadI32(ref hud_widget_offset)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.hud_widget_offset', " + rc);
                return rc;
            }
            // keep_rotation is the last field. When it succeeds, rc is None and is returned.
            if ((rc = reader.ReadU32(ref keep_rotation)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ShowVFX.keep_rotation', " + rc);
                return rc;
            }
            return rc;
        }

        /// <summary>
        /// Counts the 18 own fields listed in writeFields; base fields are not included.
        /// </summary>
        public override int getFieldsCount() { return 18; }

        public string prefab = string.Empty;
        public ConfPosition pos = new ConfPosition();
        public ConfRotation rot = new ConfRotation();
        /// <summary>
        /// The ObscuredFloat fields convert implicitly from the literals here, so alpha, ttl and
        /// emit_ttl start at -1 and scale_multiply at 1.
        /// </summary>
        public ObscuredFloat alpha = -1;
        public uint tag = 0;
        public ObscuredFloat scale_multiply = 1;
        public ConfVec3 scale = new ConfVec3();
        public uint detached = 1;
        public uint manual = 0;
        public uint billboard = 0;
        public ObscuredFloat ttl = -1;
        public ObscuredFloat emit_ttl = -1;
        public string anim_param = string.Empty;
        public ObscuredFloat anim_value = 0;
        public string anim_layer = string.Empty;
        public ObscuredFloat anim_layer_weight = 0;
        public int hud_widget_offset = 0;
        public uint keep_rotation = 0;
    }
}
