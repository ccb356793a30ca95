/*
 * Defines eleven script step types on ScriptBase, each holding a few configuration values that it
 * can reset, copy, clone and stream through an IDataWriter or IDataReader. Writing opens an array
 * sized by getFieldsCount, emits the inherited fields and then the class's own fields in
 * declaration order, and closes the array. Reading mirrors that path, and readFields resets the
 * object before consuming values so fields not reached keep defaults. Every step returns a
 * MetaIoError, and the first non-SUCCESS result stops the sequence and is handed back unchanged,
 * except for one remapped code at array start. Read failures on a class's own fields are also
 * logged with the class and field name.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
namespace game
{
    /* -------- VAL fields descriptions --------
     ui_prefab type: STRING, is_array: 0
    item_var type: STRUCT, is_array: 0
    -----------------------------------------*/
    public class Script_ClickUIInventorySlot : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// A public, writable static that holds the same literal CLASS_ID returns; CLASS_ID does
        /// not read it, so changing one without the other makes them disagree.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 218389690;

        /// <summary>
        /// Returns the fixed identifier as a literal on each call, independent of any instance
        /// state.
        /// </summary>
        public UInt32 CLASS_ID() { return 218389690; }

        /// <summary>
        /// Returns the class name as a literal; the read error messages below spell the same name
        /// separately, so a rename must touch both.
        /// </summary>
        public string CLASS_NAME() { return "Script_ClickUIInventorySlot"; }

        /// <summary>
        /// Starts as String.Empty, and reset restores that, so a new or reset object writes an
        /// empty string rather than whatever WriteString would do with null.
        /// </summary>
        public string ui_prefab = String.Empty;
        /// <summary>
        /// Created eagerly so that copyFrom, write and read can call into it with no null check of
        /// their own.
        /// </summary>
        public ConfVarName item_var = new ConfVarName();

        public Script_ClickUIInventorySlot(){}

        /// <summary>
        /// Declared without override, so a call through a ScriptBase-typed reference binds to the
        /// base method; copyFrom and readFields call this version directly.
        /// </summary>
        public void reset()
        {
            // Inherited fields are cleared first, then this class's own fields return to their
            // defaults.
            base.reset();

            ui_prefab = String.Empty;

            // Rebuilds item_var only if something set it to null, so the usual path keeps the same
            // ConfVarName instance and resets it in place.
            if (item_var == null) item_var = new ConfVarName();
            item_var.reset(); // STRUCT
        }


        /// <summary>
        /// The cast throws InvalidCastException when other is an IMetaStruct of a different
        /// concrete type, so callers must pair objects of the same class.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ClickUIInventorySlot)other);
        }

        /// <summary>
        /// Order is reset, then base.copyFrom, then this class's fields, so the inherited part is
        /// copied before the derived part overwrites its own values.
        /// </summary>
        public void copyFrom(Script_ClickUIInventorySlot other)
        {
            reset();
            base.copyFrom(other);
            // Strings are immutable, so sharing the reference with other is enough for an
            // independent copy.
            ui_prefab = other.ui_prefab;
            // Copies into this object's existing item_var rather than assigning other's reference,
            // so the two objects keep separate ConfVarName instances.
            item_var.copyFrom(other.item_var); // STRUCT
        }

        /// <summary>
        /// Builds a fresh instance and fills it through copy, so clone gets the same
        /// reset-then-copy path and the same separate struct instances.
        /// </summary>
        public override IMetaStruct clone()
        {
            Script_ClickUIInventorySlot c = new Script_ClickUIInventorySlot();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            // The count passed here is getFieldsCount, which returns 2 for this class; any change
            // to the field list must keep that value in step.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            // On failure the array is left open and EndArray is not called; the error goes
            // straight back to the caller.
            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Inherited fields go first; readFields consumes them in the same position, so
            // reordering either side breaks the pairing.
            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            if ((error = writer.WriteString(ui_prefab)) != MetaIoError.SUCCESS) return error; // STRING
            // item_var writes itself, nested inside this array, after ui_prefab.
            if ((error = item_var.write(writer)) != MetaIoError.SUCCESS) return error; // STRUCT
            return error;
        }



        /// <summary>
        /// Reads one array produced by write: open, fields via readFields, close.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                // An out-of-range result at array start is reported as ERROR_OUT_OF_RANGE_ARRAY so
                // the caller can tell it apart from an out-of-range field; any other error passes
                // through unchanged.
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            // Closing is checked only after every field read succeeded; a field failure returns
            // before this.
            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Expects the reader positioned just inside the array, with values in the order
        /// writeFields emits them: base fields, ui_prefab, item_var.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Resetting first means a failure partway leaves the unread fields at their defaults
            // rather than holding values from before the read.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // The out argument writes straight into the field, so ui_prefab holds whatever
            // ReadString assigned even when it reports an error.
            if ((error = reader.ReadString(out ui_prefab)) != MetaIoError.SUCCESS)
            {
                // Logs the class, field and error code, then returns the same error so the caller
                // still sees the original failure.
                MetaHelper.LogError("Failed read 'Script_ClickUIInventorySlot.ui_prefab', " + error);
                return error;
            }

            if ((error = item_var.read(reader)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_ClickUIInventorySlot.item_var', " + error);
                return error;
            }

            return error;
        }

        /// <summary>
        /// Counts only the two fields declared here, ui_prefab and item_var; this is the size write
        /// passes to BeginArray.
        /// </summary>
        public override int getFieldsCount ()
        {
            return 2;
        }
    } // end of 'Script_ClickUIInventorySlot' class

    /* -------- VAL fields descriptions --------
     out_var type: STRUCT, is_array: 0
    -----------------------------------------*/
    public class Script_CheckForLootChest : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// Same pattern as the other classes: the static and CLASS_ID hold one literal, and they
        /// must be edited together.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 18350600;

        public UInt32 CLASS_ID() { return 18350600; }

        public string CLASS_NAME() { return "Script_CheckForLootChest"; }

        /// <summary>
        /// The only field of this class; created eagerly and kept as one instance across reset and
        /// copyFrom.
        /// </summary>
        public ConfVarName out_var = new ConfVarName();

        public Script_CheckForLootChest(){}

        /// <summary>
        /// Clears inherited fields, then resets out_var in place, recreating it only when it has
        /// been set to null.
        /// </summary>
        public void reset()
        {
            base.reset();

            if (out_var == null) out_var = new ConfVarName();
            out_var.reset(); // STRUCT
        }


        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException if other is not a Script_CheckForLootChest.
            copyFrom((Script_CheckForLootChest)other);
        }

        public void copyFrom(Script_CheckForLootChest other)
        {
            reset();
            base.copyFrom(other);
            // Values are copied into this object's own out_var instance, never by sharing other's
            // reference.
            out_var.copyFrom(other.out_var); // STRUCT
        }

        public override IMetaStruct clone()
        {
            Script_CheckForLootChest c = new Script_CheckForLootChest();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            // Opens an array sized by getFieldsCount, which is 1 here.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            // out_var comes directly after the inherited fields, matching the read order in
            // readFields.
            if ((error = out_var.write(writer)) != MetaIoError.SUCCESS) return error; // STRUCT
            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                // Only ERROR_OUT_OF_RANGE is renamed; every other error code from BeginArray is
                // returned as is.
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // reset runs before the base fields are read, so both the inherited and own fields
            // start from defaults.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // If this read fails the error is logged and returned, and read skips EndArray.
            if ((error = out_var.read(reader)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_CheckForLootChest.out_var', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount ()
        {
            // One value, out_var, is declared here; base fields are not part of this count.
            return 1;
        }
    } // end of 'Script_CheckForLootChest' class

    /* -------- VAL fields descriptions --------
     chest_var type: STRUCT, is_array: 0
    -----------------------------------------*/
    public class Script_OpenLootChest : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// Fixed identifier for this type, repeated as a literal in CLASS_ID below.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 20123622;

        public UInt32 CLASS_ID() { return 20123622; }

        public string CLASS_NAME() { return "Script_OpenLootChest"; }

        /// <summary>
        /// Single struct field, built at construction so every method can use it without a null
        /// check.
        /// </summary>
        public ConfVarName chest_var = new ConfVarName();

        public Script_OpenLootChest(){}

        public void reset()
        {
            base.reset();

            // A null chest_var is replaced by a new instance; otherwise the existing one is reset
            // in place.
            if (chest_var == null) chest_var = new ConfVarName();
            chest_var.reset(); // STRUCT
        }


        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_OpenLootChest)other);
        }

        public void copyFrom(Script_OpenLootChest other)
        {
            reset();
            base.copyFrom(other);
            // Copies into chest_var rather than replacing it, so a clone does not share its
            // ConfVarName with the source.
            chest_var.copyFrom(other.chest_var); // STRUCT
        }

        public override IMetaStruct clone()
        {
            // A new object whose fields are then filled by copy, which itself starts by calling
            // reset.
            Script_OpenLootChest c = new Script_OpenLootChest();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray receives 1, the count of fields declared in this class.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            // chest_var is the last value written; readFields reads it in this same position.
            if ((error = chest_var.write(writer)) != MetaIoError.SUCCESS) return error; // STRUCT
            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                // Out-of-range at array start becomes ERROR_OUT_OF_RANGE_ARRAY; other codes are
                // returned unchanged.
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Starts from defaults so a failed read leaves no trace of earlier values in unread
            // fields.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // The failure is logged with the class and field name before returning.
            if ((error = chest_var.read(reader)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_OpenLootChest.chest_var', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount ()
        {
            // Returns 1 for chest_var alone.
            return 1;
        }
    } // end of 'Script_OpenLootChest' class

    /* -------- VAL fields descriptions --------
     var type: STRUCT, is_array: 0
    target type: STRUCT, is_array: 0
    -----------------------------------------*/
    public class Script_GetPotionCount : ScriptBase, IMetaStruct
    {

        public static UInt32 STATIC_CLASS_ID = 76885920;

        public UInt32 CLASS_ID() { return 76885920; }

        public string CLASS_NAME() { return "Script_GetPotionCount"; }

        public ConfVarName var = new ConfVarName();
        /// <summary>
        /// Built with ConfTarget's own defaults; the constructor does not call reset, so
        /// target.type is not set to SELF until reset runs.
        /// </summary>
        public ConfTarget target = new ConfTarget();

        public Script_GetPotionCount(){}

        /// <summary>
        /// Unlike the ConfVarName fields, target is reset without a null check, so it must never be
        /// set to null before this runs.
        /// </summary>
        public void reset()
        {
            base.reset();

            if (var == null) var = new ConfVarName();
            var.reset(); // STRUCT

            target.reset(); // STRUCT
            // After target.reset, the type is forced to SELF; copyFrom and readFields both call
            // reset, so SELF is the value seen only until target is overwritten by the copy or the
            // read.
            target.type = EnumTargetType.SELF;
        }


        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_GetPotionCount)other);
        }

        public void copyFrom(Script_GetPotionCount other)
        {
            reset();
            base.copyFrom(other);
            var.copyFrom(other.var); // STRUCT
            // target is copied after var, into this object's own ConfTarget instance.
            target.copyFrom(other.target); // STRUCT
        }

        public override IMetaStruct clone()
        {
            Script_GetPotionCount c = new Script_GetPotionCount();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            // var is written before target; the reader depends on this order.
            if ((error = var.write(writer)) != MetaIoError.SUCCESS) return error; // STRUCT
            if ((error = target.write(writer)) != MetaIoError.SUCCESS) return error; // STRUCT
            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // var is read before target, matching writeFields; a failure here returns before
            // target is read, leaving target with type SELF from reset.
            if ((error = var.read(reader)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_GetPotionCount.var', " + error);
                return error;
            }

            // Reached only when var was read successfully.
            if ((error = target.read(reader)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_GetPotionCount.target', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount ()
        {
            // Two fields, var and target, are declared in this class.
            return 2;
        }
    } // end of 'Script_GetPotionCount' class

    /* ---------- No val fields descriptions ----------*/
    public class Script_IsHealingPotionReady : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// Identifier literal for this type, duplicated in CLASS_ID.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 180985610;

        public UInt32 CLASS_ID() { return 180985610; }

        public string CLASS_NAME() { return "Script_IsHealingPotionReady"; }


        public Script_IsHealingPotionReady(){}

        /// <summary>
        /// Declares no fields of its own, so reset only clears the inherited state.
        /// </summary>
        public void reset()
        {
            base.reset();
        }


        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_IsHealingPotionReady)other);
        }

        public void copyFrom(Script_IsHealingPotionReady other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            // Cloning copies just the inherited fields, since this class adds none.
            Script_IsHealingPotionReady c = new Script_IsHealingPotionReady();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            // Opens an array sized 0, the result of getFieldsCount for this class, while
            // writeFields still writes the inherited fields.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Only inherited fields are written; nothing follows them.
            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;

            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                // The same remapping of ERROR_OUT_OF_RANGE used by every read in this namespace.
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Reset, then read the inherited fields; there is nothing else to consume.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            return error;
        }

        public override int getFieldsCount ()
        {
            // No fields are declared in this class, so the count is 0.
            return 0;
        }
    } // end of 'Script_IsHealingPotionReady' class

    /* ---------- No val fields descriptions ----------*/
    public class Script_SelectNextDungeon : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// Identifier literal for this type, also returned by CLASS_ID.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 252668193;

        public UInt32 CLASS_ID() { return 252668193; }

        public string CLASS_NAME() { return "Script_SelectNextDungeon"; }


        public Script_SelectNextDungeon(){}

        /// <summary>
        /// No fields of its own; only the inherited state is reset.
        /// </summary>
        public void reset()
        {
            base.reset();
        }


        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException for any other IMetaStruct type, like every copy in this
            // namespace.
            copyFrom((Script_SelectNextDungeon)other);
        }

        public void copyFrom(Script_SelectNextDungeon other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_SelectNextDungeon c = new Script_SelectNextDungeon();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount gives 0 here, so BeginArray is called with 0.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Writes only the inherited fields.
            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;

            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                // ERROR_OUT_OF_RANGE at array start is reported as ERROR_OUT_OF_RANGE_ARRAY.
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Reset clears inherited state before base.readFields fills it.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            return error;
        }

        public override int getFieldsCount ()
        {
            // No fields declared in this class.
            return 0;
        }
    } // end of 'Script_SelectNextDungeon' class

    /* -------- VAL fields descriptions --------
     slot_num type: U32, is_array: 0
    -----------------------------------------*/
    public class Script_UseAbility : ScriptBase, IMetaStruct
    {

        public static UInt32 STATIC_CLASS_ID = 54693729;

        public UInt32 CLASS_ID() { return 54693729; }

        public string CLASS_NAME() { return "Script_UseAbility"; }

        /// <summary>
        /// An unsigned 32-bit value with no initializer, so it is 0 on construction, the same value
        /// reset sets.
        /// </summary>
        public UInt32 slot_num;

        public Script_UseAbility(){}

        public void reset()
        {
            base.reset();
            // Set to 0 after the inherited fields are cleared.
            slot_num = 0;

        }


        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_UseAbility)other);
        }

        public void copyFrom(Script_UseAbility other)
        {
            reset();
            base.copyFrom(other);
            // A plain value copy; the cast leaves the value as is, since both sides are already
            // UInt32.
            slot_num = (UInt32)other.slot_num; // DIRECT
        }

        public override IMetaStruct clone()
        {
            Script_UseAbility c = new Script_UseAbility();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            // Written as an unsigned 32-bit value after the inherited fields; ReadU32 consumes it
            // in the same position.
            if ((error = writer.WriteU32(slot_num)) != MetaIoError.SUCCESS) return error; // DIRECT
            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // The out argument writes directly into slot_num; on failure it holds whatever ReadU32
            // assigned, not necessarily the 0 from reset.
            if ((error = reader.ReadU32(out slot_num)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_UseAbility.slot_num', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount ()
        {
            // One field, slot_num.
            return 1;
        }
    } // end of 'Script_UseAbility' class

    /* -------- VAL fields descriptions --------
     fullness_percent type: OBSCURED_FLOAT, is_array: 0
    -----------------------------------------*/
    public class Script_IsInventoryAboutToBeFull : ScriptBase, IMetaStruct
    {

        public static UInt32 STATIC_CLASS_ID = 83356060;

        public UInt32 CLASS_ID() { return 83356060; }

        public string CLASS_NAME() { return "Script_IsInventoryAboutToBeFull"; }

        /// <summary>
        /// ObscuredFloat comes from the CodeStage Anti-Cheat library, and 0.0f is turned into one
        /// by its implicit conversion from float.
        /// </summary>
        public ObscuredFloat fullness_percent = 0.0f;

        public Script_IsInventoryAboutToBeFull(){}

        public void reset()
        {
            base.reset();
            // Restores the same 0.0f default the field initializer uses.
            fullness_percent = 0.0f;

        }


        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_IsInventoryAboutToBeFull)other);
        }

        public void copyFrom(Script_IsInventoryAboutToBeFull other)
        {
            reset();
            base.copyFrom(other);
            // Assigns the ObscuredFloat value from other; the explicit cast has no effect, since
            // both sides already share that type.
            fullness_percent = (ObscuredFloat)other.fullness_percent; // DIRECT
        }

        public override IMetaStruct clone()
        {
            Script_IsInventoryAboutToBeFull c = new Script_IsInventoryAboutToBeFull();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            // The cast turns the ObscuredFloat into a plain float, because WriteFloat takes a
            // float.
            if ((error = writer.WriteFloat((float)fullness_percent)) != MetaIoError.SUCCESS) return error; // DIRECT
            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // An out argument must be exactly float, so the value is read into a local first
            // rather than into the ObscuredFloat field.
            float fullness_percent_tmp = 0.0f;
            if ((error = reader.ReadFloat(out fullness_percent_tmp)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_IsInventoryAboutToBeFull.fullness_percent', " + error);
                return error;
            }
            // Assigned only after a successful read, so on failure fullness_percent keeps the 0.0f
            // set by reset.
            fullness_percent = fullness_percent_tmp; // OBSCURED

            return error;
        }

        public override int getFieldsCount ()
        {
            // One field, fullness_percent.
            return 1;
        }
    } // end of 'Script_IsInventoryAboutToBeFull' class

    /* ---------- No val fields descriptions ----------*/
    public class Script_HasInventoryUpgrade : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// Identifier literal for this type, repeated in CLASS_ID.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 109044996;

        public UInt32 CLASS_ID() { return 109044996; }

        public string CLASS_NAME() { return "Script_HasInventoryUpgrade"; }


        public Script_HasInventoryUpgrade(){}

        /// <summary>
        /// Nothing of its own to clear; resets only the inherited fields.
        /// </summary>
        public void reset()
        {
            base.reset();
        }


        public override void copy(IMetaStruct other)
        {
            // Casts, then copies through copyFrom; a mismatched type throws InvalidCastException.
            copyFrom((Script_HasInventoryUpgrade)other);
        }

        public void copyFrom(Script_HasInventoryUpgrade other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_HasInventoryUpgrade c = new Script_HasInventoryUpgrade();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            // Array size 0 from getFieldsCount, then the inherited fields.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Writes the inherited fields only.
            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;

            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                // Renames ERROR_OUT_OF_RANGE to ERROR_OUT_OF_RANGE_ARRAY and passes other errors
                // through.
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Reset before reading so inherited fields start from their defaults.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            return error;
        }

        public override int getFieldsCount ()
        {
            // No fields are declared in this class.
            return 0;
        }
    } // end of 'Script_HasInventoryUpgrade' class

    /* -------- VAL fields descriptions --------
     scene_path type: STRING, is_array: 0
    -----------------------------------------*/
    public class Script_ClickTownObject : ScriptBase, IMetaStruct
    {

        public static UInt32 STATIC_CLASS_ID = 175169326;

        public UInt32 CLASS_ID() { return 175169326; }

        public string CLASS_NAME() { return "Script_ClickTownObject"; }

        /// <summary>
        /// Starts as String.Empty; reset sets the same value.
        /// </summary>
        public string scene_path = String.Empty;

        public Script_ClickTownObject(){}

        public void reset()
        {
            base.reset();

            // Restores the empty default after the inherited fields are cleared.
            scene_path = String.Empty;

        }


        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ClickTownObject)other);
        }

        public void copyFrom(Script_ClickTownObject other)
        {
            reset();
            base.copyFrom(other);
            // The string reference is shared with other, which is enough because strings cannot be
            // changed in place.
            scene_path = other.scene_path; // DIRECT
        }

        public override IMetaStruct clone()
        {
            Script_ClickTownObject c = new Script_ClickTownObject();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            // scene_path is written after the inherited fields, and readFields reads it in the
            // same place.
            if ((error = writer.WriteString(scene_path)) != MetaIoError.SUCCESS) return error; // DIRECT
            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // Reads straight into scene_path through the out argument; a failure is logged and
            // returned.
            if ((error = reader.ReadString(out scene_path)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_ClickTownObject.scene_path', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount ()
        {
            // One field, scene_path.
            return 1;
        }
    } // end of 'Script_ClickTownObject' class

    /* -------- VAL fields descriptions --------
     out_var type: STRUCT, is_array: 0
    -----------------------------------------*/
    public class Script_SelectItemToSell : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// Identifier literal for this type, also returned by CLASS_ID.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 160075105;

        public UInt32 CLASS_ID() { return 160075105; }

        public string CLASS_NAME() { return "Script_SelectItemToSell"; }

        /// <summary>
        /// Created at construction and kept as the same instance by reset and copyFrom unless it
        /// has been set to null.
        /// </summary>
        public ConfVarName out_var = new ConfVarName();

        public Script_SelectItemToSell(){}

        public void reset()
        {
            base.reset();

            // Replaces a null out_var, then resets the instance in place.
            if (out_var == null) out_var = new ConfVarName();
            out_var.reset(); // STRUCT
        }


        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_SelectItemToSell)other);
        }

        public void copyFrom(Script_SelectItemToSell other)
        {
            reset();
            base.copyFrom(other);
            // Copies into the existing out_var instead of taking other's reference, so a clone
            // does not share it.
            out_var.copyFrom(other.out_var); // STRUCT
        }

        public override IMetaStruct clone()
        {
            // Fresh object filled via copy, which resets it before copying.
            Script_SelectItemToSell c = new Script_SelectItemToSell();
            c.copy(this);
            return c;
        }


        /// MetaIo
        public override MetaIoError write(IDataWriter writer)
        {
            // Opens an array sized 1, from getFieldsCount.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = writeFields(writer);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            if ((error = base.writeFields(writer)) != MetaIoError.SUCCESS) return error;
            // out_var is the last value in the array, after the inherited fields.
            if ((error = out_var.write(writer)) != MetaIoError.SUCCESS) return error; // STRUCT
            return error;
        }



        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            error = reader.BeginArray();
            if(error != MetaIoError.SUCCESS)
            {
                // Only ERROR_OUT_OF_RANGE is remapped; all other codes return unchanged.
                return error == MetaIoError.ERROR_OUT_OF_RANGE ? MetaIoError.ERROR_OUT_OF_RANGE_ARRAY : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;

            // Clears all state first so a failed read cannot leave stale values in unread fields.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.SUCCESS) return error;

            // A failure here is logged with the class and field name, and read then returns
            // without calling EndArray.
            if ((error = out_var.read(reader)) != MetaIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'Script_SelectItemToSell.out_var', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount ()
        {
            // One field, out_var.
            return 1;
        }
    } // end of 'Script_SelectItemToSell' class

} // end of 'game' namespace
