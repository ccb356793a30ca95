/*
 * Defines the request and response messages for a set of remote calls: restoring a world, listing
 * pending items (two variants), applying one pending item by id, and reading a game version. Each
 * class implements IMetaStruct in the same way: reset restores defaults, copyFrom resets and then
 * copies field by field (nested lists element by element), and clone builds a fresh instance and
 * copies into it. On the wire, write wraps writeFields in an array sized by getFieldsCount, and
 * read mirrors this through readFields. Fields carry no names or tags, so writeFields, readFields
 * and the peer must agree on their order. Trailing fields marked optional may be absent, and the
 * reader keeps their reset defaults.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Response to a world restore: an error code, the restored DataWorld, and a version number,
    /// written in that order.
    /// </summary>
    public class RPC_RSP_RESTORE_WORLD : IMetaStruct
    {
        /// <summary>
        /// Starts at SUCCESS, and reset returns it to SUCCESS, so an instance that was never read
        /// reports success.
        /// </summary>
        public game.EnumRpcError error = game.EnumRpcError.SUCCESS;
        public game.DataWorld data = new game.DataWorld();
        public uint version; // dir: [ s ]

        /// <summary>
        /// Must hold the same number as the literal that CLASS_ID returns; the two are separate, so
        /// a new id has to be changed in both places.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 88070778;

        public UInt32 CLASS_ID()
        {
            return 88070778;
        }

        public string CLASS_NAME()
        {
            return "RPC_RSP_RESTORE_WORLD";
        }

        /// <summary>
        /// Rebuilds data only when it is null, so that copyFrom and readFields can always call into
        /// it afterwards without a null check.
        /// </summary>
        public void reset()
        {
            error = game.EnumRpcError.SUCCESS;
            if(null == data)
            {
                data = new game.DataWorld();
            }
            // Clears the existing DataWorld in place instead of replacing it, so any reference to
            // it held elsewhere stays attached to this message.
            data.reset();
            version = 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException if other is any IMetaStruct other than this class,
        /// and a null other makes copyFrom fail on its first field access.
        /// </summary>
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_RSP_RESTORE_WORLD)other);
        }
        public void copyFrom(game.RPC_RSP_RESTORE_WORLD other)
        {
            // Resetting first guarantees that data exists before data.copyFrom is called on it.
            reset();
            error = other.error;
            // Fills this instance's own data object through copyFrom instead of assigning
            // other.data, so the two messages do not share that reference.
            data.copyFrom(other.data);
            version = other.version;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_RSP_RESTORE_WORLD();
            clone.copy(this);
            return clone;
        }

        /// <summary>
        /// Writes one array header whose count comes from getFieldsCount (3 here), then the fields,
        /// then the array end; the first failing step's error is returned unchanged.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            // The enum goes out as its int value; readFields casts it back with no range check, so
            // an unknown number arrives as an unnamed enum value instead of failing.
            if (MetaIoError.SUCCESS != (err = writer.WriteI32((int)error)))
            {
                return err;
            }
            // The nested world writes itself through its own write method, inside this message's
            // array.
            if (MetaIoError.SUCCESS != (err = data.write(writer)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writer.WriteU32(version)))
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Reads the array header, the fields, then the array end; each step runs only if the one
        /// before it succeeded.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                // A REACH_END at the header means no message is present, and it is reported as
                // NOT_MATCH; RPC_RSP_GET_PENDINGS.readFields checks for exactly this code to treat
                // its nested world as a missing optional field.
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            // Resetting before reading means that a failure partway through leaves the unread
            // fields at their defaults rather than at values from an earlier use of the instance.
            reset();
            // The code is read into a plain int because the enum field cannot be passed as a ref
            // int, and it is cast back afterwards.
            int error_ = 0;
            if ((err = reader.ReadI32(ref error_)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_RESTORE_WORLD.error', " + err);
                return err;
            }
            error = (game.EnumRpcError)error_;
            if ((err = data.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_RESTORE_WORLD.data', " + err);
                return err;
            }
            // Read by ref directly into the field; on failure, the field's value depends on the
            // reader.
            if ((err = reader.ReadU32(ref version)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_RESTORE_WORLD.version', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Must equal the number of top-level values writeFields emits, since write puts this
        /// number in the array header.
        /// </summary>
        public virtual int getFieldsCount() { return 3; }
    }
    /// <summary>
    /// Request that carries only a ticket string; it is the client side of the first pending-items
    /// call.
    /// </summary>
    public class RPC_REQ_GET_PENDINGS : IMetaStruct
    {
        public string ticket = string.Empty; // dir: [ c ]

        public static UInt32 STATIC_CLASS_ID = 67936811;

        public UInt32 CLASS_ID()
        {
            return 67936811;
        }

        public string CLASS_NAME()
        {
            return "RPC_REQ_GET_PENDINGS";
        }

        public void reset()
        {
            // Strings are immutable, so later copying the ticket reference in copyFrom is enough
            // to keep instances independent.
            ticket = string.Empty;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_REQ_GET_PENDINGS)other);
        }
        public void copyFrom(game.RPC_REQ_GET_PENDINGS other)
        {
            reset();
            ticket = other.ticket;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_REQ_GET_PENDINGS();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            // The single field is the whole payload, so the array header written by write has a
            // count of 1.
            if (MetaIoError.SUCCESS != (err = writer.WriteString(ticket)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            // Any read failure here is logged and returned, because this field is required.
            if ((err = reader.ReadString(ref ticket)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_PENDINGS.ticket', " + err);
                return err;
            }
            return err;
        }
        public virtual int getFieldsCount() { return 1; }
    }
    /// <summary>
    /// Response listing pending items, optionally followed by a world snapshot and a version; the
    /// last two may be missing when it is read.
    /// </summary>
    public class RPC_RSP_GET_PENDINGS : IMetaStruct
    {
        public game.EnumRpcError error = game.EnumRpcError.SUCCESS;
        /// <summary>
        /// On the wire this is a nested array: a header with the element count, then each
        /// DataPending in list order.
        /// </summary>
        public List<game.DataPending> items = new List<game.DataPending>(); // dir: [ s ]
        /// <summary>
        /// Marked optional; when it is absent on read, it stays in the state reset left it in.
        /// </summary>
        public game.DataWorld world = new game.DataWorld(); // dir: [ opt ] [ s ]
        /// <summary>
        /// Marked optional; when it is absent on read, it stays 0.
        /// </summary>
        public uint version; // dir: [ opt ] [ s ]

        public static UInt32 STATIC_CLASS_ID = 261818592;

        public UInt32 CLASS_ID()
        {
            return 261818592;
        }

        public string CLASS_NAME()
        {
            return "RPC_RSP_GET_PENDINGS";
        }

        public void reset()
        {
            error = game.EnumRpcError.SUCCESS;
            if(null == items)
            {
                items = new List<game.DataPending>();
            }
            // Clears the existing list instead of allocating a new one, so the instance keeps the
            // same list object.
            items.Clear();
            if(null == world)
            {
                world = new game.DataWorld();
            }
            world.reset();
            version = 0;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_RSP_GET_PENDINGS)other);
        }
        public void copyFrom(game.RPC_RSP_GET_PENDINGS other)
        {
            reset();
            error = other.error;
            // The null test in the loop condition lets a source with a null list copy as empty
            // instead of throwing.
            for (int i = 0; (null != other.items) && (i < other.items.Count); ++i)
            {
                // Each element is copied into a new DataPending, so the two messages end up with
                // separate element objects.
                var n1 = new game.DataPending();
                n1.copyFrom(other.items[i]);
                items.Add(n1);
            }
            // Fills this instance's world from other.world in place.
            world.copyFrom(other.world);
            version = other.version;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_RSP_GET_PENDINGS();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = writer.WriteI32((int)error)))
            {
                return err;
            }
            // A null list is written as an empty array (count 0), and the loop's null guard then
            // writes no elements, so the stream stays well formed.
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(((null != items) ? items.Count : 0))))
            {
                return err;
            }
            for (int i = 0; ((null != items) && (i < items.Count)); ++i)
            {
                if (MetaIoError.SUCCESS != (err = items[i].write(writer)))
                {
                    return err;
                }
            }
            if (MetaIoError.SUCCESS != (err = writer.EndArray()))
            {
                return err;
            }
            // Both optional fields are always written; their being optional affects only how
            // readFields handles a message that ends early.
            if (MetaIoError.SUCCESS != (err = world.write(writer)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writer.WriteU32(version)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Reads error and items as required fields, then world and version as optional ones; an
        /// optional field that is missing ends the read with SUCCESS.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            int error_ = 0;
            if ((err = reader.ReadI32(ref error_)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS.error', " + err);
                return err;
            }
            error = (game.EnumRpcError)error_;
            // Opens the inner items array written by writeFields; its size comes from the reader,
            // not from getFieldsCount.
            if ((err = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS.items.BeginArray', " + err);
                return err;
            }
            int i_n1 = 0;
            // Loads the element count; the loop below counts it down to zero, so a count of 0 adds
            // nothing and a negative count is treated the same way.
            if ((err = reader.GetArraySize(ref i_n1)) != 0)
            {
                return err;
            }
            for (; 0 < i_n1; --i_n1)
            {
                var n3 = default(game.DataPending);
                if ((err = n3.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS.items.[]', " + err);
                    return err;
                }
                // Elements are appended in wire order, and any element that fails to read stops
                // the whole message with that element's error.
                items.Add(n3);
            }
            if ((err = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS.items.EndArray', " + err);
                return err;
            }
            // NOT_MATCH from world.read is treated as the world being absent: a warning is logged
            // and SUCCESS is returned at once, which also skips version. For example, a message
            // carrying only error and items ends with world reset and version 0.
            if ((err = world.read(reader)) != 0)
            {
                if (err == MetaIoError.NOT_MATCH)
                {
                    MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_PENDINGS.world'");
                    return MetaIoError.SUCCESS;
                }
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS.world', " + err);
                return err;
            }
            // For a scalar, absence shows up as REACH_END rather than NOT_MATCH; a message ending
            // after world leaves version at 0 and still succeeds.
            if ((err = reader.ReadU32(ref version)) != 0)
            {
                if (err == MetaIoError.REACH_END)
                {
                    MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_PENDINGS.version'");
                    return MetaIoError.SUCCESS;
                }
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS.version', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Four values are written, but readFields accepts a message with two, three or four of
        /// them, because of the optional tail.
        /// </summary>
        public virtual int getFieldsCount() { return 4; }
    }
    /// <summary>
    /// Same shape and wire layout as RPC_REQ_GET_PENDINGS; only the class id and name set it apart.
    /// </summary>
    public class RPC_REQ_GET_PENDINGS_2 : IMetaStruct
    {
        public string ticket = string.Empty; // dir: [ c ]

        public static UInt32 STATIC_CLASS_ID = 176519493;

        public UInt32 CLASS_ID()
        {
            return 176519493;
        }

        public string CLASS_NAME()
        {
            return "RPC_REQ_GET_PENDINGS_2";
        }

        public void reset()
        {
            ticket = string.Empty;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_REQ_GET_PENDINGS_2)other);
        }
        public void copyFrom(game.RPC_REQ_GET_PENDINGS_2 other)
        {
            reset();
            ticket = other.ticket;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_REQ_GET_PENDINGS_2();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = writer.WriteString(ticket)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            if ((err = reader.ReadString(ref ticket)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_PENDINGS_2.ticket', " + err);
                return err;
            }
            return err;
        }
        public virtual int getFieldsCount() { return 1; }
    }
    /// <summary>
    /// Second form of the pending-items response: error, the pending items, a list of DataGame
    /// entries, and an optional trailing ext_id string.
    /// </summary>
    public class RPC_RSP_GET_PENDINGS_2 : IMetaStruct
    {
        public game.EnumRpcError error = game.EnumRpcError.SUCCESS;
        public List<game.DataPending> items = new List<game.DataPending>(); // dir: [ s ]
        /// <summary>
        /// A second nested array, written and read after items, each with its own header and count.
        /// </summary>
        public List<game.DataGame> state = new List<game.DataGame>(); // dir: [ s ]
        /// <summary>
        /// Optional; a message that ends before it leaves ext_id as the empty string set by reset.
        /// </summary>
        public string ext_id = string.Empty; // dir: [ opt ] [ s ]

        public static UInt32 STATIC_CLASS_ID = 76072609;

        public UInt32 CLASS_ID()
        {
            return 76072609;
        }

        public string CLASS_NAME()
        {
            return "RPC_RSP_GET_PENDINGS_2";
        }

        public void reset()
        {
            error = game.EnumRpcError.SUCCESS;
            if(null == items)
            {
                items = new List<game.DataPending>();
            }
            items.Clear();
            if(null == state)
            {
                state = new List<game.DataGame>();
            }
            // Both lists are cleared in place, which keeps any outside reference to them and drops
            // their earlier elements.
            state.Clear();
            ext_id = string.Empty;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_RSP_GET_PENDINGS_2)other);
        }
        public void copyFrom(game.RPC_RSP_GET_PENDINGS_2 other)
        {
            reset();
            error = other.error;
            for (int i = 0; (null != other.items) && (i < other.items.Count); ++i)
            {
                var n1 = new game.DataPending();
                n1.copyFrom(other.items[i]);
                items.Add(n1);
            }
            // Same null-tolerant element-by-element copy as for items, so each DataGame is a new
            // object filled from the source.
            for (int i = 0; (null != other.state) && (i < other.state.Count); ++i)
            {
                var n1 = new game.DataGame();
                n1.copyFrom(other.state[i]);
                state.Add(n1);
            }
            ext_id = other.ext_id;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_RSP_GET_PENDINGS_2();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = writer.WriteI32((int)error)))
            {
                return err;
            }
            // Each list is written as its own inner array; a null list is written as an empty
            // array, with a count of 0 and no elements.
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(((null != items) ? items.Count : 0))))
            {
                return err;
            }
            for (int i = 0; ((null != items) && (i < items.Count)); ++i)
            {
                if (MetaIoError.SUCCESS != (err = items[i].write(writer)))
                {
                    return err;
                }
            }
            if (MetaIoError.SUCCESS != (err = writer.EndArray()))
            {
                return err;
            }
            // The state array comes after the items array ends; readFields opens them in the same
            // order.
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(((null != state) ? state.Count : 0))))
            {
                return err;
            }
            for (int i = 0; ((null != state) && (i < state.Count)); ++i)
            {
                if (MetaIoError.SUCCESS != (err = state[i].write(writer)))
                {
                    return err;
                }
            }
            if (MetaIoError.SUCCESS != (err = writer.EndArray()))
            {
                return err;
            }
            // Always written, although readFields accepts a message that stops before it.
            if (MetaIoError.SUCCESS != (err = writer.WriteString(ext_id)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            int error_ = 0;
            if ((err = reader.ReadI32(ref error_)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.error', " + err);
                return err;
            }
            error = (game.EnumRpcError)error_;
            if ((err = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.items.BeginArray', " + err);
                return err;
            }
            int i_n1 = 0;
            // The element count for items, counted down to zero as each DataPending is read.
            if ((err = reader.GetArraySize(ref i_n1)) != 0)
            {
                return err;
            }
            for (; 0 < i_n1; --i_n1)
            {
                var n3 = default(game.DataPending);
                if ((err = n3.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.items.[]', " + err);
                    return err;
                }
                items.Add(n3);
            }
            if ((err = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.items.EndArray', " + err);
                return err;
            }
            if ((err = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.state.BeginArray', " + err);
                return err;
            }
            int i_n2 = 0;
            // A separate counter for state, so the two array sizes do not interfere with each
            // other.
            if ((err = reader.GetArraySize(ref i_n2)) != 0)
            {
                return err;
            }
            for (; 0 < i_n2; --i_n2)
            {
                // Each DataGame is created with new before read fills it, and it is added to the
                // list only when the read succeeds.
                var n3 = new game.DataGame();
                if ((err = n3.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.state.[]', " + err);
                    return err;
                }
                state.Add(n3);
            }
            if ((err = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.state.EndArray', " + err);
                return err;
            }
            // Only REACH_END counts as a missing ext_id and yields SUCCESS with a warning; any
            // other error is logged and returned as a failure.
            if ((err = reader.ReadString(ref ext_id)) != 0)
            {
                if (err == MetaIoError.REACH_END)
                {
                    MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_PENDINGS_2.ext_id'");
                    return MetaIoError.SUCCESS;
                }
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PENDINGS_2.ext_id', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Four top-level values are written: error, two arrays and ext_id.
        /// </summary>
        public virtual int getFieldsCount() { return 4; }
    }
    /// <summary>
    /// Request asking for one pending item, chosen by its numeric id, to be applied on behalf of
    /// the ticket holder.
    /// </summary>
    public class RPC_REQ_APPLY_PENDING : IMetaStruct
    {
        public string ticket = string.Empty; // dir: [ c ]
        /// <summary>
        /// Written after ticket; both fields are required when read.
        /// </summary>
        public uint id; // dir: [ c ]

        public static UInt32 STATIC_CLASS_ID = 190189800;

        public UInt32 CLASS_ID()
        {
            return 190189800;
        }

        public string CLASS_NAME()
        {
            return "RPC_REQ_APPLY_PENDING";
        }

        public void reset()
        {
            ticket = string.Empty;
            id = 0;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_REQ_APPLY_PENDING)other);
        }
        public void copyFrom(game.RPC_REQ_APPLY_PENDING other)
        {
            reset();
            ticket = other.ticket;
            id = other.id;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_REQ_APPLY_PENDING();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = writer.WriteString(ticket)))
            {
                return err;
            }
            // The order (ticket, then id) must match readFields and the peer, because fields are
            // positional.
            if (MetaIoError.SUCCESS != (err = writer.WriteU32(id)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            if ((err = reader.ReadString(ref ticket)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_APPLY_PENDING.ticket', " + err);
                return err;
            }
            // A message that ends after ticket fails here with the reader's error, since id has no
            // optional handling.
            if ((err = reader.ReadU32(ref id)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_APPLY_PENDING.id', " + err);
                return err;
            }
            return err;
        }
        public virtual int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Response to applying a pending item, holding only a numeric result.
    /// </summary>
    public class RPC_RSP_APPLY_PENDING : IMetaStruct
    {
        /// <summary>
        /// Unlike the other responses, this result is a plain uint written with WriteU32 rather
        /// than an EnumRpcError written with WriteI32, so its values do not pass through that enum.
        /// </summary>
        public uint error; // dir: [ s ]

        public static UInt32 STATIC_CLASS_ID = 119250042;

        public UInt32 CLASS_ID()
        {
            return 119250042;
        }

        public string CLASS_NAME()
        {
            return "RPC_RSP_APPLY_PENDING";
        }

        public void reset()
        {
            // 0 is the value after reset; the code gives 0 no special meaning.
            error = 0;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_RSP_APPLY_PENDING)other);
        }
        public void copyFrom(game.RPC_RSP_APPLY_PENDING other)
        {
            reset();
            error = other.error;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_RSP_APPLY_PENDING();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = writer.WriteU32(error)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            // Read by ref directly into the field; a failure here fails the whole message, because
            // there is no other field to fall back on.
            if ((err = reader.ReadU32(ref error)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_APPLY_PENDING.error', " + err);
                return err;
            }
            return err;
        }
        public virtual int getFieldsCount() { return 1; }
    }
    /// <summary>
    /// Request carrying a ticket, answered by RPC_RSP_GET_GAME_VERSION.
    /// </summary>
    public class RPC_REQ_GET_GAME_VERSION : IMetaStruct
    {
        public string ticket = string.Empty; // dir: [ c ]

        public static UInt32 STATIC_CLASS_ID = 195110905;

        public UInt32 CLASS_ID()
        {
            return 195110905;
        }

        public string CLASS_NAME()
        {
            return "RPC_REQ_GET_GAME_VERSION";
        }

        public void reset()
        {
            ticket = string.Empty;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_REQ_GET_GAME_VERSION)other);
        }
        public void copyFrom(game.RPC_REQ_GET_GAME_VERSION other)
        {
            reset();
            ticket = other.ticket;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_REQ_GET_GAME_VERSION();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = writer.WriteString(ticket)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            // The only field is required, and any read error is logged and returned.
            if ((err = reader.ReadString(ref ticket)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_GAME_VERSION.ticket', " + err);
                return err;
            }
            return err;
        }
        public virtual int getFieldsCount() { return 1; }
    }
    /// <summary>
    /// Response holding a single float version, kept in memory as an ObscuredFloat from the
    /// CodeStage anti-cheat library.
    /// </summary>
    public class RPC_RSP_GET_GAME_VERSION : IMetaStruct
    {
        /// <summary>
        /// ObscuredFloat keeps its value encoded in memory and converts implicitly to and from
        /// float, which is how the plain 0f literal initializes it.
        /// </summary>
        public ObscuredFloat version = 0f; // dir: [ s ]

        public static UInt32 STATIC_CLASS_ID = 174956801;

        public UInt32 CLASS_ID()
        {
            return 174956801;
        }

        public string CLASS_NAME()
        {
            return "RPC_RSP_GET_GAME_VERSION";
        }

        public void reset()
        {
            // Assigning 0f goes through the implicit conversion, which stores a newly encoded
            // value.
            version = 0f;
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((game.RPC_RSP_GET_GAME_VERSION)other);
        }
        public void copyFrom(game.RPC_RSP_GET_GAME_VERSION other)
        {
            reset();
            // ObscuredFloat is assigned as a value, so this instance's field changes independently
            // of other's.
            version = other.version;
        }

        public virtual IMetaStruct clone()
        {
            var clone = new game.RPC_RSP_GET_GAME_VERSION();
            clone.copy(this);
            return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err;
            if (MetaIoError.SUCCESS != (err = writer.BeginArray(getFieldsCount())))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = writeFields(writer)))
            {
                return err;
            }
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            // The implicit conversion decodes the value, so the wire carries a plain float, not
            // the encoded form.
            if (MetaIoError.SUCCESS != (err = writer.WriteFloat(version)))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            if (MetaIoError.SUCCESS != (err = reader.BeginArray()))
            {
                return ((MetaIoError.REACH_END != err) ? err : MetaIoError.NOT_MATCH);
            }
            if (MetaIoError.SUCCESS != (err = readFields(reader)))
            {
                return err;
            }
            if (MetaIoError.SUCCESS != (err = reader.EndArray()))
            {
                return err;
            }
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.SUCCESS;
            reset();
            // A plain float is used for the read because the reader fills a ref float, and a ref
            // float cannot bind to the ObscuredFloat field.
            float version_ = 0f;
            if ((err = reader.ReadFloat(ref version_)) != 0)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_GAME_VERSION.version', " + err);
                return err;
            }
            // The decoded value is assigned only after a successful read, so a failed read leaves
            // version at the 0f set by reset.
            version = version_;
            return err;
        }
        public virtual int getFieldsCount() { return 1; }
    }
}
