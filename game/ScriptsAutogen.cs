/*
 * Defines script step types that add a few parameters on top of ScriptBase and can be reset,
 * copied, cloned, and saved or loaded through IDataWriter and IDataReader. Every class follows one
 * pattern. write opens an array sized by getFieldsCount, writeFields emits the inherited fields
 * and then this class's own fields in declaration order, and write closes the array. read and
 * readFields consume values in that same positional order. readFields and copyFrom both begin with
 * reset, so leftover values never survive a load or a copy. Every I/O step returns a MetaIoError,
 * and the first result other than Ok stops the sequence and is handed back to the caller.
 */
using game;

namespace game
{
    /// <summary>
    /// Holds one unsigned 32-bit value, gate, on top of the ScriptBase fields; it is serialized
    /// right after the base fields.
    /// </summary>
    public class Script_GateIsOpen : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Zero after reset; written with WriteU32 and read back with ReadU32, so the full uint
        /// range round-trips.
        /// </summary>
        public uint gate;

        public Script_GateIsOpen()
        {
        }

        /// <summary>
        /// Same number CLASS_ID returns, but readable without an instance; the field and the
        /// literal in CLASS_ID must be kept equal when either changes.
        /// </summary>
        public static uint STATIC_CLASS_ID = 260955223u;

        /// <summary>
        /// Returns a literal, not STATIC_CLASS_ID, so assigning the static field at run time does
        /// not change what instances report.
        /// </summary>
        public uint CLASS_ID()
        {
            return 260955223u;
        }
        
        /// <summary>
        /// The log messages in readFields spell the class name on their own, so renaming the class
        /// means updating those strings as well as this one.
        /// </summary>
        public string CLASS_NAME()
        {
            return "Script_GateIsOpen";
        }
        
        /// <summary>
        /// Declared with new, so it hides ScriptBase.reset instead of overriding it: a call through
        /// a ScriptBase-typed reference runs only the base version and leaves gate as it was.
        /// base.reset runs first so inherited fields are cleared before gate returns to 0.
        /// </summary>
        public new void reset()
        {
            base.reset();
            gate = 0;
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when other is a different IMetaStruct type, so
        /// callers must pair instances of this class or a subclass of it.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_GateIsOpen)other);
        }
        
        public void copyFrom(Script_GateIsOpen other)
        {
            // Resetting before copying means every field ends up equal to other's, whatever this
            // object held before the call.
            reset();
            base.copyFrom(other);
            gate = other.gate;
        }
        
        /// <summary>
        /// Builds a fresh instance and fills it through copy; the cast inside copy always succeeds
        /// here because this is at least a Script_GateIsOpen.
        /// </summary>
        public override IMetaStruct clone()
        {
            Script_GateIsOpen r = new Script_GateIsOpen();
            r.copy(this);
            return r;
        }
        
        /// <summary>
        /// A failure in BeginArray or writeFields is returned before EndArray is tried, so the
        /// writer is left with the array still open.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        /// <summary>
        /// Base fields go first and gate last; readFields must read in exactly this sequence
        /// because values are matched by position, not by name.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteU32(gate)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            // Running out of input before the array starts is reported as Corrupted instead of
            // Eof. For example, an empty reader makes BeginArray return Eof and read returns
            // Corrupted. Any other BeginArray error passes through unchanged, and an Eof from
            // readFields or EndArray comes back as Eof.
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            // Clearing first means a failed read leaves gate at 0 instead of a value from before
            // the call.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // On failure the error is logged with the field name and returned; inherited fields
            // already read keep their new values.
            if ((err = reader.ReadU32(ref gate)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GateIsOpen.gate', " + err); return err; };
            return err;
        }
        
        /// <summary>
        /// Counts only the one field declared here, and write passes it to BeginArray; adding a
        /// field means raising this number along with writeFields and readFields.
        /// </summary>
        public override int getFieldsCount()
        {
            return 1;
        }
    }

    /// <summary>
    /// Same shape as Script_GateIsOpen, with the single uint named location; its written form is
    /// one U32 after the base fields.
    /// </summary>
    public class Script_IsInLocation : ScriptBase, IMetaStruct
    {
        public uint location;

        public Script_IsInLocation()
        {
        }

        /// <summary>
        /// Kept equal to the literal returned by CLASS_ID below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 188788662u;

        public uint CLASS_ID()
        {
            return 188788662u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_IsInLocation";
        }
        
        /// <summary>
        /// Like every reset in these classes, this hides the base method; location goes back to 0
        /// after the inherited fields are cleared.
        /// </summary>
        public new void reset()
        {
            base.reset();
            location = 0;
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_IsInLocation)other);
        }
        
        public void copyFrom(Script_IsInLocation other)
        {
            // Because reset runs before the copy, copying an instance onto itself clears location
            // and then copies that 0 back, so location ends as 0.
            reset();
            base.copyFrom(other);
            location = other.location;
        }
        
        public override IMetaStruct clone()
        {
            Script_IsInLocation r = new Script_IsInLocation();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            // location is the only value this class adds to the stream, after whatever
            // base.writeFields emitted.
            if ((err = writer.WriteU32(location)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            // An Eof at the opening of the array becomes Corrupted, so callers cannot tell a
            // missing record from a truncated one at this point.
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // A failure here is logged under 'Script_IsInLocation.location' and location stays 0
            // from the reset above.
            if ((err = reader.ReadU32(ref location)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_IsInLocation.location', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // One, for location; base fields are not part of this count.
            return 1;
        }
    }

    /// <summary>
    /// Carries one byte, force, written with WriteU8, so any value from 0 to 255 round-trips, not
    /// just 0 and 1.
    /// </summary>
    public class Script_GotoActiveArena : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// 0 after construction and after reset.
        /// </summary>
        public byte force;

        public Script_GotoActiveArena()
        {
        }

        public static uint STATIC_CLASS_ID = 172876271u;

        public uint CLASS_ID()
        {
            return 172876271u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_GotoActiveArena";
        }
        
        public new void reset()
        {
            base.reset();
            force = 0;
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_GotoActiveArena)other);
        }
        
        /// <summary>
        /// The byte is copied by value after the base part, so later changes to other.force do not
        /// affect this object.
        /// </summary>
        public void copyFrom(Script_GotoActiveArena other)
        {
            reset();
            base.copyFrom(other);
            force = other.force;
        }
        
        public override IMetaStruct clone()
        {
            Script_GotoActiveArena r = new Script_GotoActiveArena();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            // WriteU8 writes a single unsigned byte; readFields must use ReadU8 to stay aligned
            // with it.
            if ((err = writer.WriteU8(force)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // ReadU8 fills force through the ref argument; on failure the logged message names the
            // field and the error.
            if ((err = reader.ReadU8(ref force)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GotoActiveArena.force', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // One, for force.
            return 1;
        }
    }

    /// <summary>
    /// Adds one ConfVarName, chest_var, that is serialized as a nested value after the base fields.
    /// </summary>
    public class Script_GotoLootChest : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Created at construction and recreated by reset if it was set to null, so copyFrom and
        /// readFields can call into it without a null check.
        /// </summary>
        public ConfVarName chest_var = new ConfVarName();

        public Script_GotoLootChest()
        {
        }

        public static uint STATIC_CLASS_ID = 84336179u;

        public uint CLASS_ID()
        {
            return 84336179u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_GotoLootChest";
        }
        
        public new void reset()
        {
            base.reset();
            // This guard keeps the non-null invariant that copyFrom and readFields depend on,
            // since the public field can be assigned null from outside.
            if (chest_var == null) chest_var = new ConfVarName();
            chest_var.reset();
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_GotoLootChest)other);
        }
        
        public void copyFrom(Script_GotoLootChest other)
        {
            reset();
            base.copyFrom(other);
            // Copies into this object's own ConfVarName instead of taking other's reference, so
            // the two scripts never share one chest_var object.
            chest_var.copyFrom(other.chest_var);
        }
        
        public override IMetaStruct clone()
        {
            Script_GotoLootChest r = new Script_GotoLootChest();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            // Delegates to ConfVarName.write, so the nested value's layout is decided by
            // ConfVarName, not by this class.
            if ((err = chest_var.write(writer)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // chest_var.read runs on the instance that reset just cleared, so a failed read leaves
            // it in whatever state ConfVarName.read stopped in.
            if ((err = chest_var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GotoLootChest.chest_var', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // One, since chest_var counts as a single entry however many values it writes itself.
            return 1;
        }
    }

    /// <summary>
    /// Adds no fields of its own; its stored form is just the base fields inside the array that
    /// write opens.
    /// </summary>
    public class Script_GotoNearSelfRand : ScriptBase, IMetaStruct
    {

        public Script_GotoNearSelfRand()
        {
        }

        public static uint STATIC_CLASS_ID = 58583940u;

        public uint CLASS_ID()
        {
            return 58583940u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_GotoNearSelfRand";
        }
        
        /// <summary>
        /// Only the inherited fields are cleared, as there is nothing else to reset.
        /// </summary>
        public new void reset()
        {
            base.reset();
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_GotoNearSelfRand)other);
        }
        
        public void copyFrom(Script_GotoNearSelfRand other)
        {
            reset();
            // The whole copy is the base part; reset before it clears inherited fields first.
            base.copyFrom(other);
        }
        
        public override IMetaStruct clone()
        {
            Script_GotoNearSelfRand r = new Script_GotoNearSelfRand();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        /// <summary>
        /// Nothing follows the base fields, so the stream holds exactly what ScriptBase writes.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            // Whatever base.readFields returns is passed straight back, with no logging at this
            // level.
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override int getFieldsCount()
        {
            // Zero, so write calls BeginArray(0) even though the base fields are still written
            // inside the array.
            return 0;
        }
    }

    /// <summary>
    /// Holds three strings, ui_prefab, name and text, serialized in that order after the base
    /// fields.
    /// </summary>
    public class Script_SetUIInput : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// All three strings start as string.Empty and go back to it on reset, so a default
        /// instance writes three empty strings.
        /// </summary>
        public string ui_prefab = string.Empty;
        public string name = string.Empty;
        public string text = string.Empty;

        public Script_SetUIInput()
        {
        }

        public static uint STATIC_CLASS_ID = 16288460u;

        public uint CLASS_ID()
        {
            return 16288460u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_SetUIInput";
        }
        
        public new void reset()
        {
            base.reset();
            ui_prefab = string.Empty;
            name = string.Empty;
            text = string.Empty;
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_SetUIInput)other);
        }
        
        public void copyFrom(Script_SetUIInput other)
        {
            reset();
            base.copyFrom(other);
            // Assigning the strings shares references with other, which is harmless because
            // strings are immutable.
            ui_prefab = other.ui_prefab;
            name = other.name;
            text = other.text;
        }
        
        public override IMetaStruct clone()
        {
            Script_SetUIInput r = new Script_SetUIInput();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            // The order ui_prefab, name, text must match the three ReadString calls in readFields
            // one for one.
            if ((err = writer.WriteString(ui_prefab)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(name)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(text)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // Each string is read in turn; if, for example, reading name fails, ui_prefab keeps
            // the value just read and text stays empty from reset.
            if ((err = reader.ReadString(ref ui_prefab)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_SetUIInput.ui_prefab', " + err); return err; };
            if ((err = reader.ReadString(ref name)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_SetUIInput.name', " + err); return err; };
            if ((err = reader.ReadString(ref text)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_SetUIInput.text', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // Three, matching the three WriteString calls in writeFields.
            return 3;
        }
    }

    /// <summary>
    /// Combines two strings, ui_prefab and button, with a ConfVarName, button_var, serialized in
    /// that order after the base fields.
    /// </summary>
    public class Script_ClickUIButton : ScriptBase, IMetaStruct
    {
        public string ui_prefab = string.Empty;
        public string button = string.Empty;
        /// <summary>
        /// Kept non-null by reset, which copyFrom and readFields both call before touching it.
        /// </summary>
        public ConfVarName button_var = new ConfVarName();

        public Script_ClickUIButton()
        {
        }

        public static uint STATIC_CLASS_ID = 66293695u;

        public uint CLASS_ID()
        {
            return 66293695u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_ClickUIButton";
        }
        
        public new void reset()
        {
            base.reset();
            ui_prefab = string.Empty;
            button = string.Empty;
            // Recreates button_var if it was nulled, then clears it, so both strings and the
            // nested value are back to their defaults.
            if (button_var == null) button_var = new ConfVarName();
            button_var.reset();
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ClickUIButton)other);
        }
        
        public void copyFrom(Script_ClickUIButton other)
        {
            reset();
            base.copyFrom(other);
            ui_prefab = other.ui_prefab;
            button = other.button;
            // The strings are assigned, while button_var is copied into this object's existing
            // instance, so the two scripts keep separate ConfVarName objects.
            button_var.copyFrom(other.button_var);
        }
        
        public override IMetaStruct clone()
        {
            Script_ClickUIButton r = new Script_ClickUIButton();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(ui_prefab)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(button)) != MetaIoError.Ok) return err;
            // The nested value is written last, after both strings, through ConfVarName's own
            // write method.
            if ((err = button_var.write(writer)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.ReadString(ref ui_prefab)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_ClickUIButton.ui_prefab', " + err); return err; };
            if ((err = reader.ReadString(ref button)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_ClickUIButton.button', " + err); return err; };
            // If the strings were read but button_var fails, both strings keep their new values
            // and the error is logged under the field name.
            if ((err = button_var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_ClickUIButton.button_var', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // Three: ui_prefab, button and button_var, each one entry regardless of how many
            // values button_var writes.
            return 3;
        }
    }

    /// <summary>
    /// Holds two strings, ui_prefab and button, serialized after the base fields.
    /// </summary>
    public class Script_UIButtonIsActive : ScriptBase, IMetaStruct
    {
        public string ui_prefab = string.Empty;
        public string button = string.Empty;

        public Script_UIButtonIsActive()
        {
        }

        public static uint STATIC_CLASS_ID = 69436745u;

        public uint CLASS_ID()
        {
            return 69436745u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_UIButtonIsActive";
        }
        
        public new void reset()
        {
            base.reset();
            ui_prefab = string.Empty;
            // Both strings return to string.Empty, so reading after reset never mixes in older
            // values.
            button = string.Empty;
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_UIButtonIsActive)other);
        }
        
        public void copyFrom(Script_UIButtonIsActive other)
        {
            reset();
            base.copyFrom(other);
            ui_prefab = other.ui_prefab;
            // Plain reference assignment is enough for these immutable strings.
            button = other.button;
        }
        
        public override IMetaStruct clone()
        {
            Script_UIButtonIsActive r = new Script_UIButtonIsActive();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(ui_prefab)) != MetaIoError.Ok) return err;
            // button follows ui_prefab; swapping these two lines without swapping the reads would
            // load each value into the other field.
            if ((err = writer.WriteString(button)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.ReadString(ref ui_prefab)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_UIButtonIsActive.ui_prefab', " + err); return err; };
            // A failure on button leaves ui_prefab already set from the stream and button empty
            // from reset, unless ReadString changed it first.
            if ((err = reader.ReadString(ref button)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_UIButtonIsActive.button', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // Two, one per string field.
            return 2;
        }
    }

    /// <summary>
    /// Adds a single ConfVarName, out_var, serialized after the base fields.
    /// </summary>
    public class Script_LookAroundForLoot : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Never null after construction or reset, so the copy and read paths can use it directly.
        /// </summary>
        public ConfVarName out_var = new ConfVarName();

        public Script_LookAroundForLoot()
        {
        }

        public static uint STATIC_CLASS_ID = 139450601u;

        public uint CLASS_ID()
        {
            return 139450601u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_LookAroundForLoot";
        }
        
        public new void reset()
        {
            base.reset();
            // Recreates out_var only when it is null, then resets it in place.
            if (out_var == null) out_var = new ConfVarName();
            out_var.reset();
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_LookAroundForLoot)other);
        }
        
        public void copyFrom(Script_LookAroundForLoot other)
        {
            reset();
            base.copyFrom(other);
            // Copies into the existing out_var, so this object and other do not share a
            // ConfVarName instance.
            out_var.copyFrom(other.out_var);
        }
        
        public override IMetaStruct clone()
        {
            Script_LookAroundForLoot r = new Script_LookAroundForLoot();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            // out_var writes itself through ConfVarName.write; its errors are returned unchanged.
            if ((err = out_var.write(writer)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // Logs under 'Script_LookAroundForLoot.out_var' before returning the error from
            // ConfVarName.read.
            if ((err = out_var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_LookAroundForLoot.out_var', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // One entry, for out_var.
            return 1;
        }
    }

    /// <summary>
    /// Adds a single ConfVarName, item_var, after the base fields.
    /// </summary>
    public class Script_PickUpLoot : ScriptBase, IMetaStruct
    {
        public ConfVarName item_var = new ConfVarName();

        public Script_PickUpLoot()
        {
        }

        public static uint STATIC_CLASS_ID = 110118354u;

        public uint CLASS_ID()
        {
            return 110118354u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_PickUpLoot";
        }
        
        public new void reset()
        {
            base.reset();
            // The null guard ensures item_var exists before it is reset and later copied or read
            // into.
            if (item_var == null) item_var = new ConfVarName();
            item_var.reset();
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_PickUpLoot)other);
        }
        
        public void copyFrom(Script_PickUpLoot other)
        {
            reset();
            base.copyFrom(other);
            // item_var is copied after the base part, into this object's own instance.
            item_var.copyFrom(other.item_var);
        }
        
        public override IMetaStruct clone()
        {
            Script_PickUpLoot r = new Script_PickUpLoot();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            // item_var is the last value in this class's part of the stream.
            if ((err = item_var.write(writer)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // On failure, item_var is left as ConfVarName.read left it and the error goes back to
            // read, which returns without calling EndArray.
            if ((err = item_var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_PickUpLoot.item_var', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // One entry, for item_var.
            return 1;
        }
    }

    /// <summary>
    /// Same layout as Script_LookAroundForLoot: one ConfVarName named out_var after the base
    /// fields.
    /// </summary>
    public class Script_SelectItemToEquip : ScriptBase, IMetaStruct
    {
        public ConfVarName out_var = new ConfVarName();

        public Script_SelectItemToEquip()
        {
        }

        public static uint STATIC_CLASS_ID = 111184802u;

        public uint CLASS_ID()
        {
            return 111184802u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_SelectItemToEquip";
        }
        
        public new void reset()
        {
            base.reset();
            // Keeps out_var non-null and cleared, the state copyFrom and readFields expect.
            if (out_var == null) out_var = new ConfVarName();
            out_var.reset();
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_SelectItemToEquip)other);
        }
        
        public void copyFrom(Script_SelectItemToEquip other)
        {
            reset();
            base.copyFrom(other);
            // Copying into the existing out_var keeps its identity, so references taken to
            // this.out_var before the copy still point at the live field.
            out_var.copyFrom(other.out_var);
        }
        
        public override IMetaStruct clone()
        {
            Script_SelectItemToEquip r = new Script_SelectItemToEquip();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            // Nested write of out_var; a failure stops here and write skips EndArray.
            if ((err = out_var.write(writer)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            // The logged message names this class, which is how the same field name out_var is
            // told apart from the one in Script_LookAroundForLoot.
            if ((err = out_var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_SelectItemToEquip.out_var', " + err); return err; };
            return err;
        }
        
        public override int getFieldsCount()
        {
            // One entry, for out_var.
            return 1;
        }
    }

    /// <summary>
    /// Adds no fields of its own; it stores and copies only what ScriptBase holds.
    /// </summary>
    public class Script_TryEquipAnyAbilityFromInventory : ScriptBase, IMetaStruct
    {

        public Script_TryEquipAnyAbilityFromInventory()
        {
        }

        public static uint STATIC_CLASS_ID = 132577215u;

        public uint CLASS_ID()
        {
            return 132577215u;
        }
        
        public string CLASS_NAME()
        {
            return "Script_TryEquipAnyAbilityFromInventory";
        }
        
        public new void reset()
        {
            // Clears only inherited state; there are no fields here to reset.
            base.reset();
        }
        
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_TryEquipAnyAbilityFromInventory)other);
        }
        
        public void copyFrom(Script_TryEquipAnyAbilityFromInventory other)
        {
            reset();
            // With no own fields, the copy is reset followed by the base copy.
            base.copyFrom(other);
        }
        
        public override IMetaStruct clone()
        {
            Script_TryEquipAnyAbilityFromInventory r = new Script_TryEquipAnyAbilityFromInventory();
            r.copy(this);
            return r;
        }
        
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.Ok;
            // The stream for this class is exactly the base fields inside the array.
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok) return err == MetaIoError.Eof ? MetaIoError.Corrupted : err;
            if ((err = readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.Ok;
            reset();
            // Only base.readFields runs after reset, and its error is returned without being
            // logged here.
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            return err;
        }
        
        public override int getFieldsCount()
        {
            // Zero, so write opens the array with BeginArray(0) while still emitting the base
            // fields through writeFields.
            return 0;
        }
    }
}
