/*
 * Holds three settings on top of ScriptBase: an unsigned revive value, a list of ItemAmount
 * entries and a signed start_angle_idx. It copies them between instances and moves them to an
 * IDataWriter or from an IDataReader. Copying and reading both start from reset(), so the target
 * never keeps earlier list entries. On the wire the object is one array: the ScriptBase fields,
 * then revive, then a nested array of ItemAmount records, then start_angle_idx. readFields must
 * consume them in exactly the order writeFields emits them, and every I/O step stops at the first
 * MetaIoError that is not OK.
 */
using System.Collections.Generic;

namespace game
{
    public class Script_DropLoot : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 178763838;
        public uint CLASS_ID()
        {
            return Script_DropLoot.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_DropLoot";
        }
        public uint revive = 0;
        public List<ItemAmount> force_items = new List<ItemAmount>();
        public int start_angle_idx = 0;
        /// <summary>
        /// Restores defaults: zero for both numbers and an empty force_items list. A null list is
        /// replaced first, so Clear and the later Add calls never meet null.
        /// </summary>
        public void reset()
        {
            base.reset();
            revive = 0;
            if (force_items == null)
            {
                force_items = new List<ItemAmount>();
            }
            force_items.Clear();
            start_angle_idx = 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException when other is not a Script_DropLoot, so callers
        /// must pass the matching type.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_DropLoot)other);
        }
        public void copyFrom(Script_DropLoot other)
        {
            // Resetting first empties force_items, so the copy replaces the list instead of
            // appending to it.
            reset();
            base.copyFrom(other);
            revive = other.revive;
            // Each element is copied into a fresh ItemAmount, so the two lists share no element
            // objects. A null source list just leaves this one empty.
            for(int force_items_elem_idx = 0; other.force_items != null && force_items_elem_idx < other.force_items.Count; ++force_items_elem_idx)
            {
                ItemAmount force_items_elem = new ItemAmount();
                force_items_elem.copyFrom(other.force_items[force_items_elem_idx]);
                force_items.Add(force_items_elem);
            }
            start_angle_idx = other.start_angle_idx;
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_DropLoot object_clone = new Script_DropLoot();
            object_clone.copy(this);
            return object_clone;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError writer_error = writer.BeginArray(getFieldsCount());
            if (writer_error != MetaIoError.OK)
            {
                return writer_error;
            }
            writer_error = writeFields(writer);
            if (writer_error != MetaIoError.OK)
            {
                return writer_error;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError writer_error = MetaIoError.OK;
            if ((writer_error = base.writeFields(writer)) != MetaIoError.OK)
            {
                return writer_error;
            }
            if ((writer_error = writer.WriteU32(revive)) != MetaIoError.OK)
            {
                return writer_error;
            }
            // A null list is written as an empty nested array, so the reader still finds the
            // BeginArray/EndArray pair it expects.
            if ((writer_error = writer.BeginArray(force_items != null ? force_items.Count : 0)) != MetaIoError.OK)
            {
                return writer_error;
            }
            for (int force_items_elem_idx = 0; force_items != null && force_items_elem_idx < force_items.Count; ++force_items_elem_idx)
            {
                if ((writer_error = force_items[force_items_elem_idx].write(writer)) != MetaIoError.OK)
                {
                    return writer_error;
                }
            }
            if ((writer_error = writer.EndArray()) != MetaIoError.OK)
            {
                return writer_error;
            }
            if ((writer_error = writer.WriteI32(start_angle_idx)) != MetaIoError.OK)
            {
                return writer_error;
            }
            return writer_error;
        }
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError reader_error = MetaIoError.OK;
            reader_error = reader.BeginArray();
            if (reader_error != MetaIoError.OK)
            {
                // A value that is not an array is reported as READ_CLASS_ERROR; any other failure
                // passes through unchanged.
                return ((reader_error != MetaIoError.ELEMENT_NOT_ARRAY) ? reader_error : MetaIoError.READ_CLASS_ERROR);
            }
            reader_error = readFields(reader);
            if(reader_error != MetaIoError.OK)
            {
                return reader_error;
            }
            reader_error = reader.EndArray();
            if (reader_error != MetaIoError.OK)
            {
                return reader_error;
            }
            return reader_error;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError reader_error = MetaIoError.OK;
            // Because the reset comes before reading, a failure leaves the object at its defaults
            // plus whatever fields were read before the failing step.
            reset();
            if ((reader_error = base.readFields(reader)) != MetaIoError.OK)
            {
                return reader_error;
            }
            if ((reader_error = reader.ReadU32(ref revive)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_DropLoot.revive', " + reader_error);
                return reader_error;
            }
            if ((reader_error = reader.BeginArray()) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_DropLoot.force_items.BeginArray', " + reader_error);
                return reader_error;
            }
            int force_items_size = 0;
            reader_error = reader.GetArraySize(out force_items_size);
            if (reader_error != MetaIoError.OK)
            {
                return reader_error;
            }
            // Capacity only ever grows here. For example, a list with capacity 4 and an incoming
            // size of 10 is enlarged to 10 once, instead of growing step by step during the Adds.
            if (force_items.Capacity < force_items_size)
            {
                force_items.Capacity = force_items_size;
            }
            // Counts the size down to zero, reading one ItemAmount per pass. A size of 0 or less
            // reads nothing and leaves the list empty.
            for (; force_items_size > 0; force_items_size--)
            {
                ItemAmount force_items_elem = new ItemAmount();
                if ((reader_error = force_items_elem.read(reader)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_DropLoot.force_items.[]', " + reader_error);
                    return reader_error;
                }
                force_items.Add(force_items_elem);
            }
            if ((reader_error = reader.EndArray()) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_DropLoot.force_items.EndArray', " + reader_error);
                return reader_error;
            }
            if ((reader_error = reader.ReadI32(ref start_angle_idx)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_DropLoot.start_angle_idx', " + reader_error);
                return reader_error;
            }
            return reader_error;
        }
        /// <summary>
        /// Matches the three fields declared in this class; write passes it to BeginArray as the
        /// header size.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }

    }
}
