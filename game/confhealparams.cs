/*
 * Holds three heal settings, two unsigned integers and one float kept as an ObscuredFloat, and
 * serializes them as a single three-value array. write opens the array with the count from
 * getFieldsCount, writeFields emits percentage, amount and seconds in that order, and EndArray
 * closes it; read and readFields consume the values in the same order. copy, clone and copyFrom
 * all reset first and then assign each field from the source.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class ConfHealParams : IMetaStruct
    {
        public uint percentage;
        public uint amount;
        /// <summary>
        /// ObscuredFloat converts implicitly from and to float, so this initializer, reset and
        /// WriteFloat all work with plain float values.
        /// </summary>
        public ObscuredFloat seconds = 0.0f;

        #region class_factory

        /// <summary>
        /// CLASS_ID() returns its own literal rather than reading this field, so the two values
        /// only stay equal while both are edited together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 244115590u;

        public uint CLASS_ID() { return 244115590u; }
        public string CLASS_NAME() { return "ConfHealParams"; }

        #endregion

        #region functions

        public void reset()
        {
            percentage = 0;
            amount = 0;
            seconds = 0.0f;
        }

        public virtual void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException for any other IMetaStruct type; a null argument
            // passes the cast and then fails inside copyFrom when other is dereferenced.
            copyFrom((ConfHealParams) other);
        }

        public void copyFrom(ConfHealParams other)
        {
            reset();

            percentage = other.percentage;
            amount = other.amount;
            seconds = other.seconds;
        }

        public virtual IMetaStruct clone()
        {
            var result = new ConfHealParams();
            result.copy(this);
            return result;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.None)
                return error;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;
            // Returns at the first failed write, which leaves the later fields unwritten and, when
            // called from write, the array not yet closed.
            if ((error = writer.WriteU32(percentage)) != MetaIoError.None)
                return error;
            if ((error = writer.WriteU32(amount)) != MetaIoError.None)
                return error;
            if ((error = writer.WriteFloat(seconds)) != MetaIoError.None)
                return error;

            return error;
        }

        public virtual MetaIoError read(IDataReader reader)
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

        public virtual MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();

            if ((error = reader.ReadU32(ref percentage)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'ConfHealParams.percentage', " + error);
                return error;
            }

            if ((error = reader.ReadU32(ref amount)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'ConfHealParams.amount', " + error);
                return error;
            }

            // ReadFloat fills a plain float by ref, so the value lands in this local and reaches
            // seconds only on success; if this read fails, seconds keeps the 0 from reset while
            // percentage and amount hold the values already read.
            float floatvalue = 0.0f;
            if ((error = reader.ReadFloat(ref floatvalue)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'ConfHealParams.seconds', " + error);
                return error;
            }

            seconds = floatvalue;


            return error;
        }

        public virtual int getFieldsCount()
        {
            // Must equal the number of values writeFields emits, here percentage, amount and
            // seconds.
            return 3;
        }

        #endregion
    }
}
