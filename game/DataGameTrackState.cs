/*
 * Holds two counters and a list of DataGameTrack records, and supports deep copying and
 * array-framed reading and writing of them. write wraps writeFields in an outer array, and read
 * unwraps that same array before calling readFields. Both sides use the field order next_id,
 * last_saved_id, items, so changing one side means changing the other. copyFrom and readFields
 * each call reset first, so old contents are replaced rather than merged. The items are nested as
 * an inner array, and each track writes and reads itself.
 */
using System.Collections.Generic;

/**
Game state
*/
namespace game
{
    public class DataGameTrackState : IMetaStruct
    {
        public uint next_id;
        public uint last_saved_id;
        public List<DataGameTrack> items = new List<DataGameTrack>();
        
        public static uint STATIC_CLASS_ID = 209081026;
        public uint CLASS_ID() { return 209081026; }
        public string CLASS_NAME() { return "DataGameTrackState"; }
        public void reset()
        {
            next_id = 0;
            last_saved_id = 0;
            // A null list is recreated here so the later Add calls in copyFrom and readFields
            // cannot hit a null list.
            if (items == null) items = new List<DataGameTrack>();
            items.Clear();
        }
        public virtual void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException when other is not a DataGameTrackState.
            copyFrom((DataGameTrackState)other);
        }
        public void copyFrom(DataGameTrackState other)
        {
            reset();
            next_id = other.next_id;
            last_saved_id = other.last_saved_id;
            // A null list on the source is treated as empty. Each track is copied into a new
            // instance, so the two states do not share track objects.
            for(int i = 0; other.items != null && i < other.items.Count; i++)
            {
                DataGameTrack obj = new DataGameTrack();
                obj.copyFrom(other.items[i]);
                items.Add(obj);
            }
        }
        public virtual IMetaStruct clone()
        {
            DataGameTrackState copy = new DataGameTrackState();
            copy.copy(this);
            return copy;
        }
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;

            // The outer array length comes from getFieldsCount, which is 3, matching the three
            // values writeFields emits.
            err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.NONE) return err;

            err = writeFields(writer);
            if (err != MetaIoError.NONE) return err;
            
            err = writer.EndArray();
            if (err != MetaIoError.NONE) return err;

            return MetaIoError.NONE;
        }    
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.NONE;
            

            err = writer.WriteU32(next_id);
            if (err != MetaIoError.NONE ) return err;
            err = writer.WriteU32(last_saved_id);
            if (err != MetaIoError.NONE ) return err;
            // A null list is written as an empty array, so readers always find an array here.
            err = writer.BeginArray(items != null ? items.Count : 0);
            if(err != MetaIoError.NONE) return err;
            for(int i = 0; items != null && i < items.Count; ++i)
            {
                err = items[i].write(writer);
                if(err != MetaIoError.NONE) return err;
            }
            err = writer.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;

            err = reader.BeginArray();
            // A non-array element is reported as ELEM_NOT_FOUND, so callers see a missing struct
            // rather than a type mismatch.
            if (err != MetaIoError.NONE) return err == MetaIoError.ELEM_IS_NOT_ARRAY ? MetaIoError.ELEM_NOT_FOUND : err;

            err = readFields(reader);
            if (err != MetaIoError.NONE) return err; 

            err = reader.EndArray();
            if (err != MetaIoError.NONE) return err; 

            return MetaIoError.NONE;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.NONE;
            // Because state is reset before reading, a failure partway leaves partial data; for
            // example, if last_saved_id fails, next_id is already read and items is empty.
            reset();
            
            err = reader.ReadU32(ref next_id);
            if (err != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'DataGameTrackState.next_id', " + err);
                return err;
            }
            err = reader.ReadU32(ref last_saved_id);
            if (err != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'DataGameTrackState.last_saved_id', " + err);
                return err;
            }
            err = reader.BeginArray();
            if(err != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'DataGameTrackState.items.BeginArray', " + err);
                return err;
            }
            int arraySize = 0;
            err = reader.GetArraySize(ref arraySize);
            if (err != MetaIoError.NONE) return err;
            if (items.Capacity < arraySize) items.Capacity = arraySize;
            // The count runs down while elements are appended in reading order. With a size of 2,
            // two tracks are added in stream order. The first failing element stops the loop, and
            // earlier elements stay in items.
            for (; arraySize > 0; --arraySize)
            {
                DataGameTrack elem = new DataGameTrack();
                err = elem.read(reader);
                if(err != MetaIoError.NONE)
                {
                    MetaHelper.LogError("Failed read 'DataGameTrackState.items.[]', " + err);
                    return err;
                }
                items.Add(elem);
            }
            err = reader.EndArray();
            if(err != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'DataGameTrackState.items.EndArray', " + err);
                return err;
            }


            return err;
        }
        /// <summary>
        /// This must equal the number of top-level values written by writeFields.
        /// </summary>
        public virtual int getFieldsCount() { return 3; }
    }
}
