/*
 * Adds three distance settings, a bounds scale and a maximum and minimum range, to the ScriptBase
 * fields and serializes them as floats after the base fields in one array. Defaults after
 * construction and after reset are 1.0 for unit_bounds_scale and 0 for both ranges. Each value is
 * read into a plain float and assigned to its ObscuredFloat field only when that read succeeds.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_TargetInRange : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Defaults to 1.0, unlike the two ranges; reset restores the same three defaults as these
        /// initializers.
        /// </summary>
        public ObscuredFloat unit_bounds_scale = 1.0f;
        public ObscuredFloat range = 0.0f;
        public ObscuredFloat range_min = 0.0f;

        #region class_factory

        public static uint STATIC_CLASS_ID = 133730478u;

        public uint CLASS_ID() { return 133730478u; }
        public string CLASS_NAME() { return "Script_TargetInRange"; }

        #endregion

        public Script_TargetInRange()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();

            unit_bounds_scale = 1.0f;
            range = 0.0f;
            range_min = 0.0f;
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException when other is not a Script_TargetInRange.
            copyFrom((Script_TargetInRange) other);
        }

        public void copyFrom(Script_TargetInRange other)
        {
            reset();
            base.copyFrom(other);

            // The three values are assigned after the base copy, each overwriting the default that
            // reset just set.
            unit_bounds_scale = other.unit_bounds_scale;
            range = other.range;
            range_min = other.range_min;
        }

        public override IMetaStruct clone()
        {
            var result = new Script_TargetInRange();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.None)
                return error;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            {
                if ((error = base.writeFields(writer)) != MetaIoError.None)
                    return error;
            }

            {
                // This order, unit_bounds_scale, range, range_min, is the order readFields reads
                // them in, so the two lists change together.
                if ((error = writer.WriteFloat(unit_bounds_scale)) != MetaIoError.None)
                    return error;
                if ((error = writer.WriteFloat(range)) != MetaIoError.None)
                    return error;
                if ((error = writer.WriteFloat(range_min)) != MetaIoError.None)
                    return error;
            }

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            error = reader.BeginArray();
            if (error != MetaIoError.None)
                return error == MetaIoError.LastEntry ? MetaIoError.IllegalFormat : error;
            error = readFields(reader);
            if (error != MetaIoError.None)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.None)
                return error;
            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();

            // Base fields are read first because writeFields put them ahead of the three floats.
            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            float unit_bounds_scale_float = 0.0f;
            if ((error = reader.ReadFloat(ref unit_bounds_scale_float)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_TargetInRange.unit_bounds_scale', " + error);
                return error;
            }

            unit_bounds_scale = unit_bounds_scale_float;

            // Worked case: if reading range fails, unit_bounds_scale already holds the value just
            // read, range and range_min keep the 0 from reset, and the error is logged and
            // returned.
            float range_float = 0.0f;
            if ((error = reader.ReadFloat(ref range_float)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_TargetInRange.range', " + error);
                return error;
            }

            range = range_float;

            float range_min_float = 0.0f;
            if ((error = reader.ReadFloat(ref range_min_float)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_TargetInRange.range_min', " + error);
                return error;
            }

            range_min = range_min_float;


            return error;
        }

        public override int getFieldsCount()
        {
            // Counts the three floats declared here; ScriptBase fields are not included.
            return 3;
        }

        #endregion
    }
}
