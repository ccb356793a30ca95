/*
 * Holds a time in milliseconds paired with a name, and serializes it as a two-element array
 * through IDataWriter and IDataReader. write and read wrap writeFields and readFields in
 * BeginArray and EndArray calls. Fields go in the fixed order time_ms then name, and that order
 * must match on both sides. Every step returns the first non-SUCCESS error at once, without
 * running the later steps.
 */
namespace game
{
    public class DataAnimLabel : IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns its own literal rather than this field, so the two values must be kept
        /// equal by hand.
        /// </summary>
        public static uint STATIC_CLASS_ID = 249686889;
        public uint time_ms;
        public string name = string.Empty;

        public DataAnimLabel()
        {

        }

        public uint CLASS_ID()
        {
            return 249686889;
        }

        public string CLASS_NAME()
        {
            return "DataAnimLabel";
        }

        // Begin fields

        public void reset()
        {
            time_ms = 0;
            name = string.Empty;
        }
        
        public EnumDataIoError write(IDataWriter writer)
        {
            var err = EnumDataIoError.SUCCESS;

            // The array length written here comes from getFieldsCount, so it must match the number
            // of values writeFields emits, which is two.
            if ((err = writer.BeginArray(getFieldsCount())) != EnumDataIoError.SUCCESS)
            {
                return err;
            }

            if ((err = writeFields(writer)) != EnumDataIoError.SUCCESS)
            {
                return err;
            }

            if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
            {
                return err;
            }

            return (EnumDataIoError.SUCCESS);
        }

        public EnumDataIoError writeFields(IDataWriter writer)
        {
            var err = EnumDataIoError.SUCCESS;

            // write field 'time_ms'
            if ((err = writer.WriteU32(time_ms)) != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            
            // write field 'name'
            if ((err = writer.WriteString(name)) != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            
            return (err);
        }

        public EnumDataIoError read(IDataReader reader)
        {
            var err = EnumDataIoError.SUCCESS;

            // enter this object
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }

            // read
            err = readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            
            // exit this object
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }

            return (err);
        }

        public EnumDataIoError readFields(IDataReader reader)
        {
            var ok = EnumDataIoError.SUCCESS;
            // Resetting first means that if a read fails, the fields after the failing one stay at
            // 0 and the empty string rather than keeping their earlier values.
            reset();
            
            var e1 = reader.ReadU32(ref time_ms);
            ok = e1;
            if (e1 != EnumDataIoError.SUCCESS)
            {
                // The field name and error code are logged here, and the error is then passed back
                // up through read.
                MetaHelper.LogError(("Failed read 'DataAnimLabel.time_ms', " + ok));
                return ok;
            }
            
            var e2 = reader.ReadString(ref name);
            ok = e2;
            if (e2 != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError(("Failed read 'DataAnimLabel.name', " + ok));
                return ok;
            }
            
            return (ok);
        }

        /// <summary>
        /// Counts time_ms and name; update it whenever writeFields gains or loses a value.
        /// </summary>
        public int getFieldsCount()
        {
            return 2;
        }

        public void copyFrom(DataAnimLabel other)
        {
            reset();
            
            time_ms = other.time_ms;

            // Strings are immutable, so sharing the reference behaves the same as copying the
            // text.
            name = other.name;

        }

        // End fields
    }
}
