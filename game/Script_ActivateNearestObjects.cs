/*
 * Six serializable data classes hold script settings: five derive from ScriptBase, and
 * ConfIntervalValue stands alone as the element type of the values list in
 * Script_StatusEffectOverTime. Each class follows one pattern. write opens an array sized by
 * getFieldsCount, calls writeFields to emit the base class's fields and then its own in a fixed
 * order, and closes the array. read consumes the same framing and delegates to readFields, which
 * resets the object and then reads fields in exactly the order writeFields wrote them. The first
 * MetaIoError other than NONE stops the sequence and goes back to the caller, and readFields also
 * logs which field failed. copy, copyFrom and clone all reset the target before filling it, so no
 * earlier values survive a copy.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
    /// <summary>
    /// Settings for a script aimed at game objects under root: a list of object names, a config
    /// variable reference for a position, a uint active value and a uint amount. amount is declared
    /// first but serialized last, because the wire order comes from writeFields and readFields, not
    /// from declaration order.
    /// </summary>
    public class Script_ActivateNearestObjects : ScriptBase, IMetaStruct
    {
        //Amount of nearest objects to be activated with this script
        // {meta:attr(editor, required_min_max=1|64)}
        public uint amount;


        // {meta:attr(editor, game_object_root)}
        public string root = string.Empty;

        // {meta:attr(editor, game_object)}
        public List<string> objects = new List<string>();

        // {meta:attr(editor, conf_var_ref, conf_var_object_info_Vector3)}
        public ConfVarName pos_var = new ConfVarName();

        // {meta:attr(editor, hotkey)}
        public uint active = 1;

        /// <summary>
        /// The constructor adds nothing; the field initializers give the same values reset
        /// restores: empty root and objects, fresh pos_var, active 1, amount 0.
        /// </summary>
        public Script_ActivateNearestObjects()
        {
        }

        /// <summary>
        /// Holds the same literal that CLASS_ID returns, so changing one means changing the other.
        /// </summary>
        public static uint STATIC_CLASS_ID = 244563601;
        /// <summary>
        /// Declared with new, so these hide rather than override any same-named base member, and
        /// the static type of the reference decides which one runs.
        /// </summary>
        public new uint CLASS_ID() { return 244563601; }
        public new string CLASS_NAME() {return "Script_ActivateNearestObjects";}

        /// <summary>
        /// Restores every field to its default after the base's own reset, so copyFrom and
        /// readFields can append and read into this instance without null checks on this side.
        /// Because it is declared new, a call through a ScriptBase-typed reference runs only the
        /// base version; copyFrom and readFields call it from inside this class and so get this
        /// one.
        /// </summary>
        public new void reset()
        {
            base.reset();
            root = string.Empty;
            // Guards against a null list assigned from outside, since later Add calls in copyFrom
            // and readFields assume a list exists.
            if (objects == null)
            {
                objects = new List<string>();
            }
            // Clear empties the existing list in place, so any other holder of the same list
            // reference also sees it emptied.
            objects.Clear();
            if (pos_var == null)
            {
                pos_var = new ConfVarName();
            }
            // pos_var is reset in place rather than replaced, keeping the instance that copyFrom
            // and readFields later fill.
            pos_var.reset();
            active = 1;
            amount = 0;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast runs before copyFrom, so an argument of another runtime type throws
            // InvalidCastException without changing any field.
            copyFrom((Script_ActivateNearestObjects) other);
        }

        public virtual void copyFrom(Script_ActivateNearestObjects other)
        {
            // Resetting first makes appending give an exact copy: with other.objects ["a","b"] and
            // this.objects ["x"], the result is ["a","b"], not ["x","a","b"].
            reset();
            // Inherited fields are copied by the base class after the reset, before this class's
            // own fields.
            base.copyFrom(other);

            this.root = other.root;
            // A null source list leaves the target list empty; the strings are shared, but the
            // list holding them is this instance's own.
            for (int i = 0; other.objects != null && i < other.objects.Count; i++) {
                this.objects.Add(other.objects[i]);
            }
            // Copies into this instance's own ConfVarName rather than sharing the source's, so
            // later edits to one object leave the other unchanged.
            this.pos_var.copyFrom(other.pos_var);
            this.active = other.active;
            this.amount = other.amount;
        }

        public override IMetaStruct clone()
        {
            // A fresh instance filled through copy, giving a copy whose lists and pos_var are
            // separate from this one's.
            Script_ActivateNearestObjects metaStruct = new Script_ActivateNearestObjects();
            metaStruct.copy(this);
            return metaStruct;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The frame's declared size comes from getFieldsCount, so that count must be kept in
            // step with the field list.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NONE) {
                return err;
            }
            // If BeginArray fails, nothing else is written; a failure inside the fields skips
            // EndArray and returns that error.
            err = writeFields(writer);
            if (err != MetaIoError.NONE) {
                return err;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;
            // Base fields go first on the wire, and readFields reads them first too; swapping this
            // order on one side only breaks every stream.
            if ((err = base.writeFields(writer)) != MetaIoError.NONE) {
                return err;
            }

            if ((err = writer.WriteString(root)) != MetaIoError.NONE) {
                return err;
            }

            // A null list is written as an empty array, so the reader still finds a count of 0 and
            // a matching EndArray.
            if ((err = writer.BeginArray(objects != null ? objects.Count : 0)) != MetaIoError.NONE) {
                return err;
            }
            for (int i = 0; objects != null && i < objects.Count; i++) {
                if ((err = writer.WriteString((string)objects[i])) != MetaIoError.NONE) {
                    return err;
                }
            }
            if ((err = writer.EndArray()) != MetaIoError.NONE) {
                return err;
            }

            // pos_var writes itself through its own write method, nested between the objects array
            // and active.
            if ((err = pos_var.write(writer)) != MetaIoError.NONE) {
                return err;
            }
            // active and amount close the record; readFields reads these two U32 values in the
            // same order.
            if ((err = writer.WriteU32(active)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteU32(amount)) != MetaIoError.NONE) {
                return err;
            }

            // Reaching this line means every write returned NONE, so err is NONE here.
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            err = reader.BeginArray();
            if (err != MetaIoError.NONE) {
                // Only EOF at the opening array is turned into FAILED_READ; for an empty stream,
                // BeginArray reports EOF and the caller receives FAILED_READ. Errors from inside
                // readFields, including EOF, pass through unchanged.
                return err == MetaIoError.EOF ? MetaIoError.FAILED_READ : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.NONE) {
                return err;
            }
            // Consuming the closing array marker leaves the reader positioned after this object,
            // ready for whatever follows.
            err = reader.EndArray();
            if (err != MetaIoError.NONE) {
                return err;
            }
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            // Resetting first means a failed read leaves the fields after the failing one at their
            // defaults; if reading active fails, for instance, amount stays 0 while root, objects
            // and pos_var hold what was read.
            reset();
            // A base failure returns without logging here.
            if ((err = base.readFields(reader)) != MetaIoError.NONE) {
                return err;
            }

            // Reads straight into root by ref, since the field is a plain string.
            if ((err = reader.ReadString(ref root)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ActivateNearestObjects.root', " + err);
                return err;
            }

            if ((err = reader.BeginArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ActivateNearestObjects.objects.BeginArray', " + err);
                return err;
            }
            int objects_count = 0;
            // The element count is queried after BeginArray has opened the nested array; a failure
            // here returns without logging.
            err = reader.GetArraySize(ref objects_count);
            if (err != MetaIoError.NONE) {
                return err;
            }
            // Capacity is only raised, never lowered: a count of 3 on an empty list sets capacity
            // 3, so the three Adds below need no regrowth. A count of zero or less skips both this
            // step and the loop.
            if (objects.Capacity < objects_count) {
                objects.Capacity = objects_count;
            }
            // The loop counts objects_count down to zero, reading one string per pass into a fresh
            // local that starts empty.
            for (; objects_count > 0; --objects_count)
            {
                string objectVal = string.Empty;
                if ((err = reader.ReadString(ref objectVal)) != MetaIoError.NONE) {
                    MetaHelper.LogError("Failed read 'Script_ActivateNearestObjects.objects.[]', " + err);
                    return err;
                }
                // Because reset cleared the list, it ends up holding exactly the stream's strings
                // in stream order.
                objects.Add(objectVal);
            }
            // The objects array must be closed before pos_var is read, or the reader would still
            // be inside the nested array.
            if ((err = reader.EndArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ActivateNearestObjects.objects.EndArray', " + err);
                return err;
            }

            // pos_var reads itself with its own read method, matching its write in writeFields.
            if ((err = pos_var.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ActivateNearestObjects.pos_var', " + err);
                return err;
            }
            if ((err = reader.ReadU32(ref active)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ActivateNearestObjects.active', " + err);
                return err;
            }
            if ((err = reader.ReadU32(ref amount)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ActivateNearestObjects.amount', " + err);
                return err;
            }

            return err;
        }

        /// <summary>
        /// Counts this class's own fields (root, objects, pos_var, active, amount); write passes it
        /// to BeginArray, so adding or removing a field means updating it.
        /// </summary>
        public override int getFieldsCount() {
            return 5;
        }
    }

    /// <summary>
    /// Settings for a script that applies a tag string to game objects named in objects under root.
    /// The wire order is base fields, root, the objects array, then tag.
    /// </summary>
    public class Script_GameObjectSetTag : ScriptBase, IMetaStruct
    {
        // {meta:attr(editor, game_object_root)}
        public string root = string.Empty;

        // {meta:attr(editor, game_object)}
        public List<string> objects = new List<string>();

        // {meta:attr(editor)}
        public string tag = string.Empty;

        /// <summary>
        /// The field initializers already give the values reset restores: empty root, empty list,
        /// empty tag.
        /// </summary>
        public Script_GameObjectSetTag()
        {
        }

        /// <summary>
        /// Holds the same literal that CLASS_ID returns; the two must change together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 32131611;
        /// <summary>
        /// Declared with new, these hide any same-named base member instead of overriding it.
        /// </summary>
        public new uint CLASS_ID() { return 32131611; }
        public new string CLASS_NAME() {return "Script_GameObjectSetTag";}

        /// <summary>
        /// Resets base state, then restores defaults and recreates objects if it was set to null,
        /// so copyFrom and readFields can append without checks. As a new method, it is not reached
        /// through a ScriptBase-typed reference.
        /// </summary>
        public new void reset()
        {
            base.reset();
            root = string.Empty;
            if (objects == null)
            {
                objects = new List<string>();
            }
            objects.Clear();
            tag = string.Empty;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException for another runtime type before anything is
            // modified.
            copyFrom((Script_GameObjectSetTag) other);
        }

        public virtual void copyFrom(Script_GameObjectSetTag other)
        {
            // The reset empties objects first, so the copied names replace rather than extend the
            // current list.
            reset();
            base.copyFrom(other);

            this.root = other.root;
            // A null source list simply leaves the target list empty.
            for (int i = 0; other.objects != null && i < other.objects.Count; i++) {
                this.objects.Add(other.objects[i]);
            }
            this.tag = other.tag;
        }

        public override IMetaStruct clone()
        {
            // The clone gets its own list holding the same strings, so adding to one list does not
            // affect the other.
            Script_GameObjectSetTag metaStruct = new Script_GameObjectSetTag();
            metaStruct.copy(this);
            return metaStruct;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The frame size comes from getFieldsCount, and the fields are written inside it.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = writeFields(writer);
            if (err != MetaIoError.NONE) {
                return err;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;
            // Base fields must come first to match readFields.
            if ((err = base.writeFields(writer)) != MetaIoError.NONE) {
                return err;
            }

            if ((err = writer.WriteString(root)) != MetaIoError.NONE) {
                return err;
            }

            // A null list is written as a zero-length array, keeping the Begin/End pair intact for
            // the reader.
            if ((err = writer.BeginArray(objects != null ? objects.Count : 0)) != MetaIoError.NONE) {
                return err;
            }
            for (int i = 0; objects != null && i < objects.Count; i++) {
                if ((err = writer.WriteString((string)objects[i])) != MetaIoError.NONE) {
                    return err;
                }
            }
            if ((err = writer.EndArray()) != MetaIoError.NONE) {
                return err;
            }

            // tag is the last field, read last in readFields.
            if ((err = writer.WriteString(tag)) != MetaIoError.NONE) {
                return err;
            }

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            err = reader.BeginArray();
            if (err != MetaIoError.NONE) {
                // EOF at the opening array becomes FAILED_READ; any other error, or any error from
                // readFields, returns unchanged.
                return err == MetaIoError.EOF ? MetaIoError.FAILED_READ : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = reader.EndArray();
            if (err != MetaIoError.NONE) {
                return err;
            }
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            // After this reset, a failure leaves fields past the failing one at defaults; if the
            // tag read fails, tag stays empty while root and objects keep what was read.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.NONE) {
                return err;
            }

            if ((err = reader.ReadString(ref root)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_GameObjectSetTag.root', " + err);
                return err;
            }

            if ((err = reader.BeginArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_GameObjectSetTag.objects.BeginArray', " + err);
                return err;
            }
            int objects_count = 0;
            // The element count of the nested objects array, read right after it is opened.
            err = reader.GetArraySize(ref objects_count);
            if (err != MetaIoError.NONE) {
                return err;
            }
            // Capacity only grows; a count of zero or less leaves it alone and skips the loop.
            if (objects.Capacity < objects_count) {
                objects.Capacity = objects_count;
            }
            for (; objects_count > 0; --objects_count)
            {
                string objectVal = string.Empty;
                if ((err = reader.ReadString(ref objectVal)) != MetaIoError.NONE) {
                    MetaHelper.LogError("Failed read 'Script_GameObjectSetTag.objects.[]', " + err);
                    return err;
                }
                // Strings are appended in stream order to the list reset emptied.
                objects.Add(objectVal);
            }
            // Closes the nested array before tag, matching writeFields.
            if ((err = reader.EndArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_GameObjectSetTag.objects.EndArray', " + err);
                return err;
            }

            if ((err = reader.ReadString(ref tag)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_GameObjectSetTag.tag', " + err);
                return err;
            }

            return err;
        }

        /// <summary>
        /// Three own fields (root, objects, tag), used by write as the array size.
        /// </summary>
        public override int getFieldsCount() {
            return 3;
        }
    }

    /// <summary>
    /// Two float settings for a camera shake; the editor attributes bound intensity to 0..1 and
    /// time to 0.1..10, while reset and the initializers set both to 0.
    /// </summary>
    public class Script_CameraShake : ScriptBase, IMetaStruct
    {
        // {meta:attr(editor, required_min_max=0|1)}
        public ObscuredFloat intensity = 0f;

        // {meta:attr(editor, required_min_max=0.1|10)}
        public ObscuredFloat time = 0f;

        /// <summary>
        /// No constructor work; both fields start at 0 through their initializers.
        /// </summary>
        public Script_CameraShake()
        {
        }

        /// <summary>
        /// Holds the same literal that CLASS_ID returns; keep the two in step.
        /// </summary>
        public static uint STATIC_CLASS_ID = 77184811;
        public new uint CLASS_ID() { return 77184811; }
        public new string CLASS_NAME() {return "Script_CameraShake";}

        /// <summary>
        /// Resets base state, then zeroes both floats; as a new method it is not reached through a
        /// ScriptBase-typed reference.
        /// </summary>
        public new void reset()
        {
            base.reset();
            intensity = 0f;
            time = 0f;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException for another runtime type before any field
            // changes.
            copyFrom((Script_CameraShake) other);
        }

        public virtual void copyFrom(Script_CameraShake other)
        {
            reset();
            base.copyFrom(other);

            // ObscuredFloat is a struct, so these assignments copy values and the two objects stay
            // independent.
            this.intensity = other.intensity;
            this.time = other.time;
        }

        public override IMetaStruct clone()
        {
            // A fresh instance filled through copy, carrying both the base fields and the two
            // floats.
            Script_CameraShake metaStruct = new Script_CameraShake();
            metaStruct.copy(this);
            return metaStruct;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // Opens a two-element frame for intensity and time, closed after writeFields.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = writeFields(writer);
            if (err != MetaIoError.NONE) {
                return err;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;
            if ((err = base.writeFields(writer)) != MetaIoError.NONE) {
                return err;
            }

            // The casts hand the writer plain float values converted from the ObscuredFloat
            // fields.
            if ((err = writer.WriteFloat((float)intensity)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteFloat((float)time)) != MetaIoError.NONE) {
                return err;
            }

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            err = reader.BeginArray();
            if (err != MetaIoError.NONE) {
                // EOF at the very start is reported as FAILED_READ; errors from inside readFields
                // are returned as they are.
                return err == MetaIoError.EOF ? MetaIoError.FAILED_READ : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = reader.EndArray();
            if (err != MetaIoError.NONE) {
                return err;
            }
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            // Resetting first leaves time at 0 if intensity fails to read.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.NONE) {
                return err;
            }

            // A plain float local is needed because a ref argument must match its parameter type
            // exactly, so an ObscuredFloat field cannot be passed; the field is assigned only
            // after a successful read.
            float intensityVal = 0f;
            if ((err = reader.ReadFloat(ref intensityVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_CameraShake.intensity', " + err);
                return err;
            }
            this.intensity = intensityVal;
            float timeVal = 0f;
            if ((err = reader.ReadFloat(ref timeVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_CameraShake.time', " + err);
                return err;
            }
            this.time = timeVal;

            return err;
        }

        /// <summary>
        /// Two own fields, intensity then time, matching the order of writeFields.
        /// </summary>
        public override int getFieldsCount() {
            return 2;
        }
    }

    /// <summary>
    /// Settings for applying a status effect: an enum, three ObscuredFloat timings or strengths,
    /// and three byte flags. The wire order is effect, silent, auto_stop, duration, power,
    /// immunity_time, force_apply, which differs from the declaration order.
    /// </summary>
    public class Script_StatusEffectApply : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Serialized as a 32-bit int, the first field after the base fields.
        /// </summary>
        public EnumStatusEffect effect;

        public ObscuredFloat duration = 0f;

        public ObscuredFloat power = 0f;

        // {meta:attr(editor, boolean)}
        public byte silent;

        /// <summary>
        /// Read and written between power and force_apply, as a plain float.
        /// </summary>
        public ObscuredFloat immunity_time = 0f;

        // {meta:attr(editor, boolean)}
        public byte auto_stop;

        // {meta:attr(editor, required)}
        public byte force_apply;

        /// <summary>
        /// Nothing happens here; the float initializers and the zero defaults of the enum and byte
        /// fields apply.
        /// </summary>
        public Script_StatusEffectApply()
        {
        }

        /// <summary>
        /// Holds the same literal that CLASS_ID returns, so the two must change together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 25614714;
        public new uint CLASS_ID() { return 25614714; }
        public new string CLASS_NAME() {return "Script_StatusEffectApply";}

        /// <summary>
        /// Sets effect to NONE and every number and flag to 0 after the base reset; being new, it
        /// is not reached through a ScriptBase-typed reference.
        /// </summary>
        public new void reset()
        {
            base.reset();
            effect = EnumStatusEffect.NONE;
            silent = 0;
            auto_stop = 0;
            duration = 0f;
            power = 0f;
            immunity_time = 0f;
            force_apply = 0;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException for another runtime type before anything is
            // modified.
            copyFrom((Script_StatusEffectApply) other);
        }

        public virtual void copyFrom(Script_StatusEffectApply other)
        {
            // There are no lists here, but resetting first keeps the same order as the other
            // classes: reset, base fields, own fields.
            reset();
            base.copyFrom(other);

            this.effect = other.effect;
            this.silent = other.silent;
            this.auto_stop = other.auto_stop;
            this.duration = other.duration;
            this.power = other.power;
            this.immunity_time = other.immunity_time;
            this.force_apply = other.force_apply;
        }

        public override IMetaStruct clone()
        {
            // Filled through copy, so the clone matches every base and own field of this instance.
            Script_StatusEffectApply metaStruct = new Script_StatusEffectApply();
            metaStruct.copy(this);
            return metaStruct;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // Opens a seven-element frame for this class's fields, closed after writeFields.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = writeFields(writer);
            if (err != MetaIoError.NONE) {
                return err;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;
            if ((err = base.writeFields(writer)) != MetaIoError.NONE) {
                return err;
            }

            // The enum is written as its underlying int value.
            if ((err = writer.WriteI32((int)effect)) != MetaIoError.NONE) {
                return err;
            }
            // The byte flags are written as single unsigned bytes, silent and auto_stop before the
            // three floats and force_apply after them.
            if ((err = writer.WriteU8(silent)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteU8(auto_stop)) != MetaIoError.NONE) {
                return err;
            }
            // The floats are converted from ObscuredFloat to plain float for the writer.
            if ((err = writer.WriteFloat((float)duration)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteFloat((float)power)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteFloat((float)immunity_time)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteU8(force_apply)) != MetaIoError.NONE) {
                return err;
            }

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            err = reader.BeginArray();
            if (err != MetaIoError.NONE) {
                // EOF at the opening array becomes FAILED_READ; all other errors pass through.
                return err == MetaIoError.EOF ? MetaIoError.FAILED_READ : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = reader.EndArray();
            if (err != MetaIoError.NONE) {
                return err;
            }
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            // If a later field fails to read, the fields after it keep the defaults set here; a
            // failed power read, for example, leaves immunity_time at 0 and force_apply at 0.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.NONE) {
                return err;
            }

            // The effect is read as an int and cast; the cast accepts any int, including values no
            // EnumStatusEffect member names, without error.
            int effectVal = 0;
            if ((err = reader.ReadI32(ref effectVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectApply.effect', " + err);
                return err;
            }
            this.effect = (EnumStatusEffect)effectVal;
            // The byte fields match the reader's parameter type, so they can be read straight into
            // place by ref.
            if ((err = reader.ReadU8(ref silent)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectApply.silent', " + err);
                return err;
            }
            if ((err = reader.ReadU8(ref auto_stop)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectApply.auto_stop', " + err);
                return err;
            }
            // The floats go through locals because an ObscuredFloat field cannot be passed as a
            // ref float.
            float durationVal = 0f;
            if ((err = reader.ReadFloat(ref durationVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectApply.duration', " + err);
                return err;
            }
            this.duration = durationVal;
            float powerVal = 0f;
            if ((err = reader.ReadFloat(ref powerVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectApply.power', " + err);
                return err;
            }
            this.power = powerVal;
            float immunity_timeVal = 0f;
            if ((err = reader.ReadFloat(ref immunity_timeVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectApply.immunity_time', " + err);
                return err;
            }
            this.immunity_time = immunity_timeVal;
            if ((err = reader.ReadU8(ref force_apply)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectApply.force_apply', " + err);
                return err;
            }

            return err;
        }

        /// <summary>
        /// Seven own fields, matching the entries writeFields writes after the base fields.
        /// </summary>
        public override int getFieldsCount() {
            return 7;
        }
    }

    /// <summary>
    /// A pair of floats, interval and value, serialized as a two-element array; it is the element
    /// type of Script_StatusEffectOverTime.values. It has no base class, so its methods make no
    /// base calls and are virtual to allow overriding.
    /// </summary>
    public class ConfIntervalValue : IMetaStruct
    {
        public ObscuredFloat interval = 0f;

        // {meta:attr(editor, required)}
        public ObscuredFloat value = 0f;

        /// <summary>
        /// Both fields start at 0 through their initializers.
        /// </summary>
        public ConfIntervalValue()
        {
        }

        /// <summary>
        /// Holds the same literal that CLASS_ID returns.
        /// </summary>
        public static uint STATIC_CLASS_ID = 93130096;
        public virtual uint CLASS_ID() { return 93130096; }
        public virtual string CLASS_NAME() {return "ConfIntervalValue";}

        /// <summary>
        /// Zeroes both floats, the same state a new instance has.
        /// </summary>
        public virtual void reset()
        {
            interval = 0f;
            value = 0f;
        }

        public virtual void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is not a ConfIntervalValue.
            copyFrom((ConfIntervalValue) other);
        }

        /// <summary>
        /// Resetting first keeps the reset-then-fill pattern the list copy in
        /// Script_StatusEffectOverTime relies on.
        /// </summary>
        public virtual void copyFrom(ConfIntervalValue other)
        {
            reset();

            this.interval = other.interval;
            this.value = other.value;
        }

        public virtual IMetaStruct clone()
        {
            // A fresh instance filled through copy; both floats are value copies.
            ConfIntervalValue metaStruct = new ConfIntervalValue();
            metaStruct.copy(this);
            return metaStruct;
        }

        /// <summary>
        /// Each list element written through this gets its own two-element array frame inside the
        /// enclosing values array.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = writeFields(writer);
            if (err != MetaIoError.NONE) {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;

            if ((err = writer.WriteFloat((float)interval)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteFloat((float)value)) != MetaIoError.NONE) {
                return err;
            }

            return err;
        }

        /// <summary>
        /// Script_StatusEffectOverTime calls this once per element, so an element that hits EOF at
        /// its opening marker reports FAILED_READ.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            err = reader.BeginArray();
            if (err != MetaIoError.NONE) {
                return err == MetaIoError.EOF ? MetaIoError.FAILED_READ : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = reader.EndArray();
            if (err != MetaIoError.NONE) {
                return err;
            }
            return err;
        }

        /// <summary>
        /// No base call is made here; interval is read before value, mirroring writeFields.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            reset();
            // The read goes into a local float first, because the ObscuredFloat field cannot be
            // passed by ref; if the read fails, the field stays at its reset value.
            float intervalVal = 0f;
            if ((err = reader.ReadFloat(ref intervalVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'ConfIntervalValue.interval', " + err);
                return err;
            }
            this.interval = intervalVal;
            float valueVal = 0f;
            if ((err = reader.ReadFloat(ref valueVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'ConfIntervalValue.value', " + err);
                return err;
            }
            this.value = valueVal;

            return err;
        }

        /// <summary>
        /// Two fields, interval and value, used as the frame size in write.
        /// </summary>
        public virtual int getFieldsCount() {
            return 2;
        }
    }

    /// <summary>
    /// Settings for a status effect applied over time, with hit_type, effect, a list of
    /// interval/value pairs, and extra value, frequency and flag fields. The wire order is base
    /// fields, hit_type, effect, the values array, effect_value, knock_down, freq_per_sec,
    /// is_healing, is_inflictor_base_dmg.
    /// </summary>
    public class Script_StatusEffectOverTime : ScriptBase, IMetaStruct
    {
        // {meta:attr(editor, not_required)}
        public EnumHit hit_type;

        /// <summary>
        /// Serialized as a 32-bit int right after hit_type.
        /// </summary>
        public EnumStatusEffect effect;

        // {meta:attr(editor, dynamic_array)}
        public List<ConfIntervalValue> values = new List<ConfIntervalValue>();

        // {meta:attr(editor)}
        public ObscuredFloat effect_value = 0f;

        // {meta:attr(editor, boolean)}
        public byte knock_down;

        // {meta:attr(editor, not_required)}
        public ObscuredFloat freq_per_sec = 1f;

        // {meta:attr(editor, boolean)}
        public byte is_healing;

        // {meta:attr(editor, boolean)}
        public byte is_inflictor_base_dmg;

        /// <summary>
        /// The initializers supply an empty values list and freq_per_sec of 1, which reset also
        /// restores.
        /// </summary>
        public Script_StatusEffectOverTime()
        {
        }

        /// <summary>
        /// Holds the same literal that CLASS_ID returns; keep them in step.
        /// </summary>
        public static uint STATIC_CLASS_ID = 4388388;
        public new uint CLASS_ID() { return 4388388; }
        public new string CLASS_NAME() {return "Script_StatusEffectOverTime";}

        /// <summary>
        /// Sets hit_type to DOT, effect to NONE, freq_per_sec to 1 and the rest to 0 or empty after
        /// the base reset. As a new method, a ScriptBase-typed reference does not reach it.
        /// </summary>
        public new void reset()
        {
            base.reset();
            hit_type = EnumHit.DOT;
            effect = EnumStatusEffect.NONE;
            // Recreates a list set to null so the copy and read loops can append.
            if (values == null)
            {
                values = new List<ConfIntervalValue>();
            }
            values.Clear();
            effect_value = 0f;
            knock_down = 0;
            freq_per_sec = 1f;
            is_healing = 0;
            is_inflictor_base_dmg = 0;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException for another runtime type before any change.
            copyFrom((Script_StatusEffectOverTime) other);
        }

        public virtual void copyFrom(Script_StatusEffectOverTime other)
        {
            // Emptying values first means the copied elements replace the old ones instead of
            // being added to them.
            reset();
            base.copyFrom(other);

            this.hit_type = other.hit_type;
            this.effect = other.effect;
            for (int i = 0; other.values != null && i < other.values.Count; i++) {
                // Each element is copied into a new ConfIntervalValue, so editing the copy's pairs
                // leaves the source's pairs unchanged.
                ConfIntervalValue valuesItem = new ConfIntervalValue();
                valuesItem.copyFrom(other.values[i]);
                this.values.Add(valuesItem);
            }
            this.effect_value = other.effect_value;
            this.knock_down = other.knock_down;
            this.freq_per_sec = other.freq_per_sec;
            this.is_healing = other.is_healing;
            this.is_inflictor_base_dmg = other.is_inflictor_base_dmg;
        }

        public override IMetaStruct clone()
        {
            // Because copyFrom copies the list deeply, the clone shares no ConfIntervalValue
            // objects with this instance.
            Script_StatusEffectOverTime metaStruct = new Script_StatusEffectOverTime();
            metaStruct.copy(this);
            return metaStruct;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // Opens an eight-element frame for this class's fields, closed after writeFields.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = writeFields(writer);
            if (err != MetaIoError.NONE) {
                return err;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;
            if ((err = base.writeFields(writer)) != MetaIoError.NONE) {
                return err;
            }

            // Both enums are written as their underlying int values.
            if ((err = writer.WriteI32((int)hit_type)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteI32((int)effect)) != MetaIoError.NONE) {
                return err;
            }
            // A null list is written as an empty array, so readFields sees a count of 0 and a
            // matching EndArray.
            if ((err = writer.BeginArray(values != null ? values.Count : 0)) != MetaIoError.NONE) {
                return err;
            }
            for (int i = 0; values != null && i < values.Count; i++) {
                // Each element writes itself through ConfIntervalValue.write, framed as its own
                // two-element array.
                if ((err = values[i].write(writer)) != MetaIoError.NONE) {
                    return err;
                }
            }
            if ((err = writer.EndArray()) != MetaIoError.NONE) {
                return err;
            }

            if ((err = writer.WriteFloat((float)effect_value)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteU8(knock_down)) != MetaIoError.NONE) {
                return err;
            }
            // freq_per_sec is written between knock_down and is_healing, and readFields expects it
            // there.
            if ((err = writer.WriteFloat((float)freq_per_sec)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteU8(is_healing)) != MetaIoError.NONE) {
                return err;
            }
            if ((err = writer.WriteU8(is_inflictor_base_dmg)) != MetaIoError.NONE) {
                return err;
            }

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            err = reader.BeginArray();
            if (err != MetaIoError.NONE) {
                // Only EOF at the opening array is mapped to FAILED_READ; errors from inside
                // readFields are returned unchanged.
                return err == MetaIoError.EOF ? MetaIoError.FAILED_READ : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.NONE) {
                return err;
            }
            err = reader.EndArray();
            if (err != MetaIoError.NONE) {
                return err;
            }
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            // After this reset, a failed read leaves the later fields at defaults; a failure
            // inside values, for example, leaves effect_value at 0 and freq_per_sec at 1.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.NONE) {
                return err;
            }

            // Both enums are read as ints and cast, which accepts any int without checking it
            // against the enum's members.
            int hit_typeVal = 0;
            if ((err = reader.ReadI32(ref hit_typeVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.hit_type', " + err);
                return err;
            }
            this.hit_type = (EnumHit)hit_typeVal;
            int effectVal = 0;
            if ((err = reader.ReadI32(ref effectVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.effect', " + err);
                return err;
            }
            this.effect = (EnumStatusEffect)effectVal;

            if ((err = reader.BeginArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.values.BeginArray', " + err);
                return err;
            }
            int values_count = 0;
            // The number of ConfIntervalValue entries in the nested array, read right after it is
            // opened.
            err = reader.GetArraySize(ref values_count);
            if (err != MetaIoError.NONE) {
                return err;
            }
            // Capacity only grows; a count of zero or less leaves it alone and skips the loop.
            if (values.Capacity < values_count) {
                values.Capacity = values_count;
            }
            //read dynamic array
            for (; values_count > 0; --values_count)
            {
                // Each element is a new instance read through its own framed read, and it is added
                // only after that read succeeds.
                ConfIntervalValue values_item = new ConfIntervalValue();
                if ((err = values_item.read(reader)) != MetaIoError.NONE) {
                    MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.values.[]', " + err);
                    return err;
                }
                values.Add(values_item);
            }
            // The values array must be closed before effect_value is read.
            if ((err = reader.EndArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.values.EndArray', " + err);
                return err;
            }

            float effect_valueVal = 0f;
            if ((err = reader.ReadFloat(ref effect_valueVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.effect_value', " + err);
                return err;
            }
            this.effect_value = effect_valueVal;
            if ((err = reader.ReadU8(ref knock_down)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.knock_down', " + err);
                return err;
            }
            // A plain float local is needed for the ref read; a successful read replaces the
            // default of 1 set by reset.
            float freq_per_secVal = 0f;
            if ((err = reader.ReadFloat(ref freq_per_secVal)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.freq_per_sec', " + err);
                return err;
            }
            this.freq_per_sec = freq_per_secVal;
            if ((err = reader.ReadU8(ref is_healing)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.is_healing', " + err);
                return err;
            }
            // is_inflictor_base_dmg is the last field on the wire.
            if ((err = reader.ReadU8(ref is_inflictor_base_dmg)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectOverTime.is_inflictor_base_dmg', " + err);
                return err;
            }

            return err;
        }

        /// <summary>
        /// Eight own fields: hit_type, effect, values, effect_value, knock_down, freq_per_sec,
        /// is_healing, is_inflictor_base_dmg.
        /// </summary>
        public override int getFieldsCount() {
            return 8;
        }
    }
}
