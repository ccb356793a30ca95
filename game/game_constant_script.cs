/*
 * Defines twelve script records, each derived from ScriptBase, that share one lifecycle. Every
 * class resets to defaults, copies by resetting and then taking the base state and its own fields,
 * and clones by building a fresh instance and passing it through copy. Writing wraps writeFields
 * in an array sized by getFieldsCount, and reading unwraps readFields in the same way.
 * Serialization always puts the ScriptBase fields first and then the class's own fields in a fixed
 * order, which readFields must mirror exactly. Eight classes declare no fields of their own and
 * only delegate to ScriptBase; the other four carry a level and equipment filter, a variable name,
 * or path and variable data.
 */
namespace game
{
    /// <summary>
    /// Carries six fields of its own. On the wire they follow the ScriptBase fields in this order:
    /// level, target, weapon_type, then the melee, archer and wizard superset values. That order
    /// differs from the declaration order below.
    /// </summary>
    public class Script_LevelAndEquipment : ScriptBase, IMetaStruct
    {
        public uint level; // 等级限制
        public EnumWeaponType weapon_type; // 职业限制
        public uint equip_superset_for_melee; // 近战装备套装
        public uint equip_superset_for_archer; // 射手装备套装
        public uint equip_superset_for_wizard; // 术士装备套装
        /// <summary>
        /// Starts as default(ConfTarget). reset calls target.reset() on it and then sets its type
        /// to SELF, so a reset record always targets SELF until a copy or read changes it.
        /// </summary>
        public ConfTarget target = default(ConfTarget);

        /// <summary>
        /// Must hold the same number that CLASS_ID returns. It is a writable static field, and it
        /// hides the base member with new, so changing one literal without the other makes the two
        /// disagree.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 111088963;
        /// <summary>
        /// Declared with new rather than override, so a call made through a ScriptBase-typed
        /// reference reaches the base member, not this one; only calls on a
        /// Script_LevelAndEquipment-typed reference return this literal.
        /// </summary>
        public new uint CLASS_ID()
        {
            return 111088963;
        }

        /// <summary>
        /// Like CLASS_ID, this hides the base member with new, so which name a caller gets depends
        /// on the static type of the reference it uses.
        /// </summary>
        public new string CLASS_NAME()
        {
            return "Script_LevelAndEquipment";
        }

        /// <summary>
        /// Restores every field this class declares and runs base.reset first. copyFrom and
        /// readFields both call this before filling fields, so any value not later assigned ends up
        /// at these defaults: level 0, weapon NONE, the three supersets 0 and target type SELF.
        /// </summary>
        public new void reset()
        {
            base.reset();
            level = 0;
            // target.reset() must run before the type assignment on the next line; in the other
            // order, the reset could overwrite SELF with whatever ConfTarget.reset leaves.
            target.reset();
            target.type = EnumTargetType.SELF;
            weapon_type = EnumWeaponType.NONE;
            equip_superset_for_melee = 0;
            equip_superset_for_archer = 0;
            equip_superset_for_wizard = 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is a different record, for example a
        /// Script_IsGameOver, because only a Script_LevelAndEquipment (or a subclass) can be copied
        /// into this one.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_LevelAndEquipment)other);
        }

        /// <summary>
        /// Produces a field-for-field copy of other. Resetting first means nothing from this
        /// object's earlier state survives. base.copyFrom then brings over the ScriptBase part, and
        /// the lines after it take the six own fields.
        /// </summary>
        public void copyFrom(Script_LevelAndEquipment other)
        {
            reset();
            base.copyFrom(other);
            level = other.level;
            // The target is filled through ConfTarget.copyFrom rather than by assignment, the same
            // way target.write and target.read hand the nested value its own serialization.
            target.copyFrom(other.target);
            weapon_type = other.weapon_type;
            equip_superset_for_melee = other.equip_superset_for_melee;
            equip_superset_for_archer = other.equip_superset_for_archer;
            equip_superset_for_wizard = other.equip_superset_for_wizard;
        }

        /// <summary>
        /// Builds an empty instance and fills it through the virtual copy, which lands in copyFrom
        /// above; the new object therefore goes through reset before it receives this object's
        /// values.
        /// </summary>
        public override IMetaStruct clone()
        {
            Script_LevelAndEquipment newObj = new Script_LevelAndEquipment();
            newObj.copy(this);
            return newObj;
        }

        /// <summary>
        /// Opens an array whose declared length comes from getFieldsCount (6 here), writes the
        /// fields, and closes the array. The first error from any step is returned as-is, and
        /// nothing after it is written.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Writes in the wire order: base fields, level, target, weapon_type, then the melee,
        /// archer and wizard supersets. readFields reads the same sequence, so reordering, adding
        /// or removing a line here requires the same change there and in getFieldsCount.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            if ((err = writer.WriteU32(level)) != MetaIoError.EC_OK) return err;
            if ((err = target.write(writer)) != MetaIoError.EC_OK) return err;
            // The enum is written as a signed 32-bit integer; readFields reads it back through
            // ReadI32 and a cast.
            if ((err = writer.WriteI32((int)weapon_type)) != MetaIoError.EC_OK) return err;
            if ((err = writer.WriteU32(equip_superset_for_melee)) != MetaIoError.EC_OK) return err;
            if ((err = writer.WriteU32(equip_superset_for_archer)) != MetaIoError.EC_OK) return err;
            if ((err = writer.WriteU32(equip_superset_for_wizard)) != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Expects an array, reads the fields, then consumes the array end, stopping at the first
        /// failure and returning its error.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            // An EC_EOF_ARRAY at the point where an array should begin is reported as
            // EC_INVALID_MAP_OR_ARRAY, so callers see malformed input rather than an ordinary
            // end-of-array signal. Any other error passes through unchanged.
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Reads the six own fields in the order writeFields wrote them. If one fails, its name is
        /// logged and the error is returned. Fields read before the failure keep their new values,
        /// and the rest stay at the defaults set by reset.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            // A failure inside the base fields is returned without a log line from this class.
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            if ((err = reader.ReadU32(ref level)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_LevelAndEquipment.level', " + err);
                return err;
            }
            if ((err = target.read(reader)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_LevelAndEquipment.target', " + err);
                return err;
            }
            // ReadI32 takes a ref int, and an enum field cannot be passed as ref int, so the value
            // lands in this local first.
            int tmp_weapon_type = 0;
            if ((err = reader.ReadI32(ref tmp_weapon_type)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_LevelAndEquipment.weapon_type', " + err);
                return err;
            }
            // The cast does no range check: a stored 7 becomes (EnumWeaponType)7 even if the enum
            // has no member with that value.
            weapon_type = (EnumWeaponType)tmp_weapon_type;
            if ((err = reader.ReadU32(ref equip_superset_for_melee)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_LevelAndEquipment.equip_superset_for_melee', " + err);
                return err;
            }
            if ((err = reader.ReadU32(ref equip_superset_for_archer)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_LevelAndEquipment.equip_superset_for_archer', " + err);
                return err;
            }
            if ((err = reader.ReadU32(ref equip_superset_for_wizard)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_LevelAndEquipment.equip_superset_for_wizard', " + err);
                return err;
            }
            // Reaching this line means every read succeeded, so err is EC_OK.
            return err;
        }

        /// <summary>
        /// Counts only the six fields written after base.writeFields. write passes this number to
        /// BeginArray, so it must track the lines in writeFields.
        /// </summary>
        public override int getFieldsCount()
        {
            return 6;
        }
    }

    /// <summary>
    /// Declares no fields of its own; reset, copy and serialization only pass through to
    /// ScriptBase, and the array it writes is declared with length 0.
    /// </summary>
    public class Script_IsGameOver : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Kept equal to the literal CLASS_ID returns; both hide the base members with new.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 258929505;
        public new uint CLASS_ID()
        {
            return 258929505;
        }

        public new string CLASS_NAME()
        {
            return "Script_IsGameOver";
        }

        /// <summary>
        /// Only runs base.reset. It still hides the base method, so calls through a
        /// ScriptBase-typed reference bypass it.
        /// </summary>
        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_IsGameOver)other);
        }

        /// <summary>
        /// Resets, then lets base.copyFrom take everything, since this class adds nothing to copy.
        /// </summary>
        public void copyFrom(Script_IsGameOver other)
        {
            reset();
            base.copyFrom(other);
        }

        /// <summary>
        /// The virtual copy call routes back to copyFrom above, so the clone holds the same
        /// ScriptBase state as this object.
        /// </summary>
        public override IMetaStruct clone()
        {
            Script_IsGameOver newObj = new Script_IsGameOver();
            newObj.copy(this);
            return newObj;
        }

        /// <summary>
        /// BeginArray receives 0 from getFieldsCount. Whatever base.writeFields emits still goes
        /// inside the array.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Same framing as the other records: an array start read as EC_EOF_ARRAY is turned into
        /// EC_INVALID_MAP_OR_ARRAY, and then the fields and the array end follow.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Resets first so no earlier state leaks through, then reads only the base fields.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Zero, because writeFields adds nothing after the base fields.
        /// </summary>
        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Another record with no fields of its own; every step delegates to ScriptBase, and its
    /// identity comes only from the class id and class name below.
    /// </summary>
    public class Script_EditorPause : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Must equal the literal returned by CLASS_ID just below.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 120583425;
        public new uint CLASS_ID()
        {
            return 120583425;
        }

        public new string CLASS_NAME()
        {
            return "Script_EditorPause";
        }

        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_EditorPause)other);
        }

        /// <summary>
        /// Reset before base.copyFrom, the order every record here uses.
        /// </summary>
        public void copyFrom(Script_EditorPause other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_EditorPause newObj = new Script_EditorPause();
            newObj.copy(this);
            return newObj;
        }

        /// <summary>
        /// Writes an array declared with length 0 that holds only what base.writeFields emits.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Errors stop the read at the first failing step, and the array end is only consumed once
        /// the fields have been read.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Field-less record; reset, copy, clone and serialization all pass straight through to
    /// ScriptBase.
    /// </summary>
    public class Script_EditorStop : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Paired with the literal in CLASS_ID; the two have to change together.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 105619500;
        public new uint CLASS_ID()
        {
            return 105619500;
        }

        public new string CLASS_NAME()
        {
            return "Script_EditorStop";
        }

        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_EditorStop)other);
        }

        /// <summary>
        /// Nothing beyond the base state is copied, because the class declares no fields.
        /// </summary>
        public void copyFrom(Script_EditorStop other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_EditorStop newObj = new Script_EditorStop();
            newObj.copy(this);
            return newObj;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Reading uses the same array framing and EOF-to-invalid mapping as the other records, so
        /// input written by write reads back through this method.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Zero own fields follow the base fields on the wire.
        /// </summary>
        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Carries no fields of its own; its identity comes only from the class id and class name.
    /// </summary>
    public class Script_ResetGame : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Matches CLASS_ID's return value; both hide the ScriptBase members.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 28923542;
        public new uint CLASS_ID()
        {
            return 28923542;
        }

        public new string CLASS_NAME()
        {
            return "Script_ResetGame";
        }

        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ResetGame)other);
        }

        /// <summary>
        /// The copy is complete once base.copyFrom returns.
        /// </summary>
        public void copyFrom(Script_ResetGame other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_ResetGame newObj = new Script_ResetGame();
            newObj.copy(this);
            return newObj;
        }

        /// <summary>
        /// Declares an array of length 0 and fills it with whatever the base writes.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Resets, then reads only the ScriptBase fields; there is nothing of its own to log on
        /// failure.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Field-less record that relies entirely on ScriptBase for state and serialization.
    /// </summary>
    public class Script_BotWarning : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Kept in step with the literal in CLASS_ID.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 156559322;
        public new uint CLASS_ID()
        {
            return 156559322;
        }

        public new string CLASS_NAME()
        {
            return "Script_BotWarning";
        }

        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_BotWarning)other);
        }

        public void copyFrom(Script_BotWarning other)
        {
            reset();
            base.copyFrom(other);
        }

        /// <summary>
        /// Creates an instance and fills it through copy, so only the ScriptBase state is carried
        /// over.
        /// </summary>
        public override IMetaStruct clone()
        {
            Script_BotWarning newObj = new Script_BotWarning();
            newObj.copy(this);
            return newObj;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// A missing array start reported as EC_EOF_ARRAY becomes EC_INVALID_MAP_OR_ARRAY; every
        /// other error is returned unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Another field-less record; every member either returns a constant or delegates to
    /// ScriptBase.
    /// </summary>
    public class Script_BotFinishGame : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Must equal the literal CLASS_ID returns.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 113283398;
        public new uint CLASS_ID()
        {
            return 113283398;
        }

        public new string CLASS_NAME()
        {
            return "Script_BotFinishGame";
        }

        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_BotFinishGame)other);
        }

        /// <summary>
        /// Resets and then takes the base state from other.
        /// </summary>
        public void copyFrom(Script_BotFinishGame other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_BotFinishGame newObj = new Script_BotFinishGame();
            newObj.copy(this);
            return newObj;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Only the base fields are written; getFieldsCount stays 0 to match.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Field-less record; serialization and copying go through ScriptBase alone.
    /// </summary>
    public class Script_CommitNewPlayer : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Paired with the literal in CLASS_ID below.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 21909838;
        public new uint CLASS_ID()
        {
            return 21909838;
        }

        public new string CLASS_NAME()
        {
            return "Script_CommitNewPlayer";
        }

        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_CommitNewPlayer)other);
        }

        public void copyFrom(Script_CommitNewPlayer other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_CommitNewPlayer newObj = new Script_CommitNewPlayer();
            newObj.copy(this);
            return newObj;
        }

        /// <summary>
        /// Writes an array declared with length 0 and the base fields inside it.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Resets, then reads only what ScriptBase wrote.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Holds a single variable name, later_var, which is serialized as its own nested value right
    /// after the ScriptBase fields.
    /// </summary>
    public class Script_OpenRateGameUI : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Created at construction, and rebuilt by reset if it is ever set to null, so copyFrom and
        /// readFields can call into it without checks.
        /// </summary>
        public ConfVarName later_var = new ConfVarName();

        public static new uint STATIC_CLASS_ID = 42365084;
        public new uint CLASS_ID()
        {
            return 42365084;
        }

        public new string CLASS_NAME()
        {
            return "Script_OpenRateGameUI";
        }

        /// <summary>
        /// Resets the base first, then makes sure later_var exists and clears it.
        /// </summary>
        public new void reset()
        {
            base.reset();
            // A null later_var is replaced by a new ConfVarName, so after reset the field is never
            // null; copyFrom and readFields depend on this because they call later_var methods
            // right after resetting.
            if (later_var == null) {
                later_var = new ConfVarName();
            }
            later_var.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_OpenRateGameUI)other);
        }

        public void copyFrom(Script_OpenRateGameUI other)
        {
            reset();
            base.copyFrom(other);
            // Filled through ConfVarName.copyFrom into this object's own instance instead of by
            // assigning other.later_var to the field.
            later_var.copyFrom(other.later_var);
        }

        public override IMetaStruct clone()
        {
            Script_OpenRateGameUI newObj = new Script_OpenRateGameUI();
            newObj.copy(this);
            return newObj;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Writes the base fields, then later_var; readFields reads them in the same order.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            if ((err = later_var.write(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            // On failure the name of the field is logged, and later_var is left in whatever state
            // the failed read produced.
            if ((err = later_var.read(reader)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_OpenRateGameUI.later_var', " + err);
                return err;
            }
            return err;
        }

        /// <summary>
        /// One own field, later_var, is written after the base fields.
        /// </summary>
        public override int getFieldsCount()
        {
            return 1;
        }
    }

    /// <summary>
    /// Carries no fields of its own; all state comes from ScriptBase.
    /// </summary>
    public class Script_OpenFriendInfoUI : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Matches the literal returned by CLASS_ID.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 252479377;
        public new uint CLASS_ID()
        {
            return 252479377;
        }

        public new string CLASS_NAME()
        {
            return "Script_OpenFriendInfoUI";
        }

        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_OpenFriendInfoUI)other);
        }

        /// <summary>
        /// Resets, then copies the base state; there are no own fields to copy.
        /// </summary>
        public void copyFrom(Script_OpenFriendInfoUI other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_OpenFriendInfoUI newObj = new Script_OpenFriendInfoUI();
            newObj.copy(this);
            return newObj;
        }

        /// <summary>
        /// The array is declared with length 0, and only base fields go inside.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        /// <summary>
        /// Resets before reading the base fields, so a partial read leaves defaults rather than
        /// older values.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override int getFieldsCount()
        {
            return 0;
        }
    }

    /// <summary>
    /// Holds a path string and a variable name. On the wire they follow the ScriptBase fields in
    /// that order: path, then var.
    /// </summary>
    public class Script_POI_Find : ScriptBase, IMetaStruct
    {
        public string path = string.Empty; // 查找路径
        public ConfVarName var = new ConfVarName(); // 需要保存到的变量名

        public static new uint STATIC_CLASS_ID = 102408304;
        public new uint CLASS_ID()
        {
            return 102408304;
        }

        public new string CLASS_NAME()
        {
            return "Script_POI_Find";
        }

        /// <summary>
        /// Sets path to an empty string and recreates var if it is null before clearing it, so both
        /// fields hold usable values after a reset.
        /// </summary>
        public new void reset()
        {
            base.reset();
            path = string.Empty;
            // The null check keeps var usable for the var.copyFrom and var.read calls that follow
            // a reset.
            if (var == null) {
                var = new ConfVarName();
            }
            var.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_POI_Find)other);
        }

        public void copyFrom(Script_POI_Find other)
        {
            reset();
            base.copyFrom(other);
            // Strings are immutable, so sharing the reference with other is enough to copy the
            // path.
            path = other.path;
            var.copyFrom(other.var);
        }

        public override IMetaStruct clone()
        {
            Script_POI_Find newObj = new Script_POI_Find();
            newObj.copy(this);
            return newObj;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Writes the base fields, then path as a string, then var as a nested value; readFields
        /// expects that exact order.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            if ((err = writer.WriteString(path)) != MetaIoError.EC_OK) return err;
            if ((err = var.write(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            // ReadString writes straight into the field through ref. If it fails, path keeps
            // whatever the reader left there, and var stays reset.
            if ((err = reader.ReadString(ref path)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_POI_Find.path', " + err);
                return err;
            }
            if ((err = var.read(reader)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_POI_Find.var', " + err);
                return err;
            }
            return err;
        }

        /// <summary>
        /// Two own fields, path and var, matching the two writes after base.writeFields.
        /// </summary>
        public override int getFieldsCount()
        {
            return 2;
        }
    }

    /// <summary>
    /// Holds two variable names, poi and var, serialized as nested values in that order after the
    /// ScriptBase fields.
    /// </summary>
    public class Script_POI_GetGoPos : ScriptBase, IMetaStruct
    {
        public ConfVarName poi = new ConfVarName();
        public ConfVarName var = new ConfVarName();

        public static new uint STATIC_CLASS_ID = 120044630;
        public new uint CLASS_ID()
        {
            return 120044630;
        }

        public new string CLASS_NAME()
        {
            return "Script_POI_GetGoPos";
        }

        /// <summary>
        /// Each of the two ConfVarName fields is recreated if it is null and then reset, so neither
        /// is null once this returns.
        /// </summary>
        public new void reset()
        {
            base.reset();
            if (poi == null) {
                poi = new ConfVarName();
            }
            poi.reset();
            if (var == null) {
                var = new ConfVarName();
            }
            var.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_POI_GetGoPos)other);
        }

        public void copyFrom(Script_POI_GetGoPos other)
        {
            reset();
            base.copyFrom(other);
            // Both nested names are copied into this object's own instances, poi first and then
            // var.
            poi.copyFrom(other.poi);
            var.copyFrom(other.var);
        }

        public override IMetaStruct clone()
        {
            Script_POI_GetGoPos newObj = new Script_POI_GetGoPos();
            newObj.copy(this);
            return newObj;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.EC_OK) return err;
            err = writeFields(writer);
            if (err != MetaIoError.EC_OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Order on the wire: base fields, poi, var. Swapping the two lines here without changing
        /// readFields would read each value into the other field.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.EC_OK;
            if ((err = base.writeFields(writer)) != MetaIoError.EC_OK) return err;
            if ((err = poi.write(writer)) != MetaIoError.EC_OK) return err;
            if ((err = var.write(writer)) != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err;
            err = reader.BeginArray();
            if (err != MetaIoError.EC_OK)  return err == MetaIoError.EC_EOF_ARRAY ? MetaIoError.EC_INVALID_MAP_OR_ARRAY : err;
            err = readFields(reader);
            if (err != MetaIoError.EC_OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.EC_OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.EC_OK;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.EC_OK) return err;
            // A failed poi read is logged and returned before var is touched, so var stays at its
            // reset state.
            if ((err = poi.read(reader)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_POI_GetGoPos.poi', " + err);
                return err;
            }
            if ((err = var.read(reader)) != MetaIoError.EC_OK)
            {
                MetaHelper.LogError("Failed read 'Script_POI_GetGoPos.var', " + err);
                return err;
            }
            return err;
        }

        /// <summary>
        /// Two own fields, poi and var, follow the base fields.
        /// </summary>
        public override int getFieldsCount()
        {
            return 2;
        }
    }

}
