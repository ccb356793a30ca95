/*
 * Two configuration structs that serialize as nested arrays and follow the same pattern. reset
 * clears state, copyFrom deep-copies by resetting and then rebuilding, and clone creates a fresh
 * instance and copies into it. write opens an outer array sized by getFieldsCount and delegates to
 * writeFields. read opens that array and delegates to readFields, which resets and then reads
 * fields in exactly the order writeFields wrote them. Every reader or writer call returns a
 * MetaIoError that is passed straight back on the first failure, and read failures are logged per
 * field through MetaHelper.LogError. ConfUnitAbility layers its label and script after the fields
 * of ProtoBase.
 */
namespace game {
    public class ConfStepSounds: IMetaStruct {
        /// <summary>
        /// The list instances are kept across reset and only reallocated if null, so callers that
        /// hold a reference to left or right see the list cleared rather than replaced.
        /// </summary>
        public System.Collections.Generic.List<ConfStepSound> left = new System.Collections.Generic.List<ConfStepSound>();
        public System.Collections.Generic.List<ConfStepSound> right = new System.Collections.Generic.List<ConfStepSound>();
        public ConfStepSounds () {
        }
        public static uint STATIC_CLASS_ID = 10499305u;
        public uint CLASS_ID () {
            return 10499305u;
        }
        public string CLASS_NAME () {
            return "ConfStepSounds";
        }
        /// <summary>
        /// Afterwards both lists are guaranteed non-null and empty, which copyFrom and readFields
        /// rely on before they call Add.
        /// </summary>
        public void reset () {
            if (left == null) {
                left = new System.Collections.Generic.List<ConfStepSound> ();
            }
            left.Clear ();
            if (right == null) {
                right = new System.Collections.Generic.List<ConfStepSound> ();
            }
            right.Clear ();
        }
        /// <summary>
        /// The cast throws InvalidCastException when other is not a ConfStepSounds.
        /// </summary>
        public virtual void copy (IMetaStruct other) {
            copyFrom ((ConfStepSounds)other);
        }
        /// <summary>
        /// Deep copy: each element becomes a new ConfStepSound filled by its own copyFrom, so later
        /// edits to other's items do not reach this object. For example, if other.left has 3 items
        /// and other.right is null, the result is left with 3 fresh copies and an empty right.
        /// </summary>
        public void copyFrom (ConfStepSounds other) {
            reset ();
            for (int left_index = 0; (other.left != null && left_index < other.left.Count); left_index++) {
                ConfStepSound copy_var_left = new ConfStepSound ();
                copy_var_left.copyFrom (other.left [left_index]);
                left.Add (copy_var_left);
            }
            for (int right_index = 0; (other.right != null && right_index < other.right.Count); right_index++) {
                ConfStepSound copy_var_right = new ConfStepSound ();
                copy_var_right.copyFrom (other.right [right_index]);
                right.Add (copy_var_right);
            }
        }
        /// <summary>
        /// copy goes through the virtual entry point, so the result is filled by copyFrom.
        /// </summary>
        public virtual IMetaStruct clone () {
            var result = new ConfStepSounds ();
            result.copy (this);
            return result;
        }
        public virtual MetaIoError write (IDataWriter writer) {
            // The outer array length is 2 (from getFieldsCount), with one slot for each list.
            MetaIoError error = writer.BeginArray (getFieldsCount ());
            if (error != MetaIoError.NoError)
                return error;
            error = writeFields (writer);
            if (error != MetaIoError.NoError)
                return error;
            return writer.EndArray ();
        }
        public virtual MetaIoError writeFields (IDataWriter writer) {
            MetaIoError error = MetaIoError.NoError;
            // Each list is written as its own nested array prefixed with Count. A null list writes
            // 0, so it reads back as an empty list.
            if ((error = writer.BeginArray (left != null ? left.Count : 0)) != MetaIoError.NoError)
                return error;
            for (int left_index = 0; left != null && left_index < left.Count; left_index++) {
                if ((error = left [left_index].write (writer)) != MetaIoError.NoError)
                    return error;
            }
            if ((error = writer.EndArray ()) != MetaIoError.NoError)
                return error;
            if ((error = writer.BeginArray (right != null ? right.Count : 0)) != MetaIoError.NoError)
                return error;
            for (int right_index = 0; right != null && right_index < right.Count; right_index++) {
                if ((error = right [right_index].write (writer)) != MetaIoError.NoError)
                    return error;
            }
            if ((error = writer.EndArray ()) != MetaIoError.NoError)
                return error;
            // At this point error can only be NoError.
            return error;
        }
        public virtual MetaIoError read (IDataReader reader) {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray ();
            if (error != MetaIoError.NoError) {
                // ArrayEof on the opening array is reported to the caller as ObjectEof. Other
                // errors pass through unchanged.
                return error != MetaIoError.ArrayEof ? error : MetaIoError.ObjectEof;
            }
            error = readFields (reader);
            if (error != MetaIoError.NoError)
                return error;
            error = reader.EndArray ();
            if (error != MetaIoError.NoError)
                return error;
            return error;
        }
        public virtual MetaIoError readFields (IDataReader reader) {
            MetaIoError error = MetaIoError.NoError;
            // Because reset runs first, a read that fails part-way leaves only the items added
            // before the failure.
            reset ();
            if ((error = reader.BeginArray ()) != MetaIoError.NoError) {
                MetaHelper.LogError ("Failed read 'ConfStepSounds.left.BeginArray', " + error);
                return error;
            }
            int left_count = 0;
            error = reader.GetArraySize (ref left_count);
            if (error != MetaIoError.NoError)
                return error;
            // Capacity is raised to the announced count up front so the Add loop does not
            // reallocate. It is never lowered.
            if (left.Capacity < left_count)
                left.Capacity = left_count;
            // The loop counts down, so a count of 0 (or a negative one) adds nothing. A count of 2
            // reads exactly two items before EndArray.
            while (left_count > 0) {
                ConfStepSound item_left;
                item_left = new ConfStepSound ();
                if ((error = item_left.read (reader)) != MetaIoError.NoError) {
                    MetaHelper.LogError ("Failed read 'ConfStepSounds.left.[]', " + error);
                    return error;
                }
                left.Add (item_left);
                left_count--;
            }
            if ((error = reader.EndArray ()) != MetaIoError.NoError) {
                MetaHelper.LogError ("Failed read 'ConfStepSounds.left.EndArray', " + error);
                return error;
            }
            // The right array can only be read after left's EndArray succeeds, matching the order
            // used by writeFields.
            if ((error = reader.BeginArray ()) != MetaIoError.NoError) {
                MetaHelper.LogError ("Failed read 'ConfStepSounds.right.BeginArray', " + error);
                return error;
            }
            int right_count = 0;
            error = reader.GetArraySize (ref right_count);
            if (error != MetaIoError.NoError)
                return error;
            if (right.Capacity < right_count)
                right.Capacity = right_count;
            while (right_count > 0) {
                ConfStepSound item_right;
                item_right = new ConfStepSound ();
                if ((error = item_right.read (reader)) != MetaIoError.NoError) {
                    MetaHelper.LogError ("Failed read 'ConfStepSounds.right.[]', " + error);
                    return error;
                }
                right.Add (item_right);
                right_count--;
            }
            if ((error = reader.EndArray ()) != MetaIoError.NoError) {
                MetaHelper.LogError ("Failed read 'ConfStepSounds.right.EndArray', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// This value must equal the number of arrays that writeFields emits, because write uses it
        /// as the outer array length.
        /// </summary>
        public virtual int getFieldsCount () {
            return 2;
        }
    }
}
namespace game {
    /// <summary>
    /// A config entry built on ProtoBase. Its serialized form is ProtoBase's fields followed by
    /// label and script inside a single outer array.
    /// </summary>
    public class ConfUnitAbility: ProtoBase, IMetaStruct {
        public string label = string.Empty;
        public ConfScript script = default(ConfScript);
        public ConfUnitAbility () {
        }
        public static uint STATIC_CLASS_ID = 207999956u;
        public uint CLASS_ID () {
            return 207999956u;
        }
        public string CLASS_NAME () {
            return "ConfUnitAbility";
        }
        /// <summary>
        /// The base state is cleared first, then label returns to empty and script is reset in
        /// place rather than replaced.
        /// </summary>
        public void reset () {
            base.reset ();
            label = string.Empty;
            script.reset ();
        }
        public override void copy (IMetaStruct other) {
            copyFrom ((ConfUnitAbility)other);
        }
        /// <summary>
        /// The order is reset, then the base copy, then the own fields. label is shared by
        /// reference, which is harmless because strings are immutable. script is deep-copied
        /// through its own copyFrom.
        /// </summary>
        public void copyFrom (ConfUnitAbility other) {
            reset ();
            base.copyFrom (other);
            label = other.label;
            script.copyFrom (other.script);
        }
        public override IMetaStruct clone () {
            var result = new ConfUnitAbility ();
            result.copy (this);
            return result;
        }
        public override MetaIoError write (IDataWriter writer) {
            // The outer array length is the full count, including ProtoBase's fields, not just the
            // two declared here.
            MetaIoError error = writer.BeginArray (getFieldsCount ());
            if (error != MetaIoError.NoError)
                return error;
            error = writeFields (writer);
            if (error != MetaIoError.NoError)
                return error;
            return writer.EndArray ();
        }
        /// <summary>
        /// The write order is base fields, then label, then script. readFields consumes them in
        /// this same sequence, so any reordering here must be mirrored there.
        /// </summary>
        public override MetaIoError writeFields (IDataWriter writer) {
            MetaIoError error = MetaIoError.NoError;
            if ((error = base.writeFields (writer)) != MetaIoError.NoError)
                return error;
            if ((error = writer.WriteString (label)) != MetaIoError.NoError)
                return error;
            if ((error = script.write (writer)) != MetaIoError.NoError)
                return error;
            return error;
        }
        public override MetaIoError read (IDataReader reader) {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray ();
            if (error != MetaIoError.NoError) {
                // Same mapping as ConfStepSounds.read: ArrayEof at the opening array becomes
                // ObjectEof.
                return error != MetaIoError.ArrayEof ? error : MetaIoError.ObjectEof;
            }
            error = readFields (reader);
            if (error != MetaIoError.NoError)
                return error;
            error = reader.EndArray ();
            if (error != MetaIoError.NoError)
                return error;
            return error;
        }
        /// <summary>
        /// base.readFields runs before label is read, so the base elements must come first in the
        /// stream. A failure in the base read returns without logging here.
        /// </summary>
        public override MetaIoError readFields (IDataReader reader) {
            MetaIoError error = MetaIoError.NoError;
            reset ();
            if ((error = base.readFields (reader)) != MetaIoError.NoError)
                return error;
            if ((error = reader.ReadString (ref label)) != MetaIoError.NoError) {
                MetaHelper.LogError ("Failed read 'ConfUnitAbility.label', " + error);
                return error;
            }
            if ((error = script.read (reader)) != MetaIoError.NoError) {
                MetaHelper.LogError ("Failed read 'ConfUnitAbility.script', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// This count must stay in step with everything that writeFields emits, which is
        /// ProtoBase's elements plus label and script. It needs updating if either side gains or
        /// loses a field.
        /// </summary>
        public override int getFieldsCount () {
            return 6;
        }
    }
}
