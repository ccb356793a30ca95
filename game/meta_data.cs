/*
 * Defines seven record types that share one IMetaStruct contract for resetting, deep-copying,
 * cloning and serializing through IDataWriter and IDataReader. Each write opens an array sized by
 * getFieldsCount, emits its fields through writeFields in a fixed order, and closes the array.
 * Each read opens an array, lets readFields reset the object and read the same fields in the same
 * order, then closes it. Nested records, such as DataLogin inside DataGame and DataGame inside
 * DataDevGame, travel as their own inner arrays. Some trailing fields are optional on read: when
 * one is absent, the read stops early with Ok and the later fields keep their reset values.
 */
using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// DataLogin is a value type, so a containing class stores it inline. Calls made directly on
    /// that stored field change it in place. A default-constructed instance has a null ext_id until
    /// reset, copyFrom or readFields runs.
    /// </summary>
    public struct DataLogin : IMetaStruct
    {
        public string ext_id;

        /// <summary>
        /// CLASS_ID returns the same number as a literal instead of reading this static field, so
        /// the two must be edited together to stay equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 257088846;
        public uint CLASS_ID() { return 257088846; }
        public string CLASS_NAME() { return "DataLogin"; }

        public void reset()
        {
            ext_id = String.Empty;
        }

        /// <summary>
        /// The cast unboxes the argument. Passing an IMetaStruct of any other type throws
        /// InvalidCastException, and passing null throws NullReferenceException.
        /// </summary>
        public void copy(IMetaStruct other)
        {
            copyFrom((DataLogin)other);
        }

        public void copyFrom(DataLogin other)
        {
            reset();
            this.ext_id = other.ext_id
            ;
        }

        /// <summary>
        /// The local copy is filled in place and then boxed on return, so the caller gets its own
        /// IMetaStruct instance and not a view of this one.
        /// </summary>
        public IMetaStruct clone()
        {
            var clone = new DataLogin();
            clone.copy(this);
            return clone;
        }

        /// <summary>
        /// Frames the fields as an array whose declared length comes from getFieldsCount. Any
        /// writer error is returned at once, without writing the closing EndArray.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ioRes = writer.BeginArray(getFieldsCount());
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = writeFields(writer);
            if (ioRes != MetaIoError.Ok) return ioRes;
            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // field ext_id
            if ((ioRes = writer.WriteString(ext_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field ext_id
            return ioRes;
        }

        /// <summary>
        /// A NotFound from the opening BeginArray is reported as BadFormat. DataGame.readFields
        /// relies on that code to treat some of its nested records as absent. Errors from
        /// readFields or EndArray pass through unchanged.
        /// </summary>
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            ioRes = reader.BeginArray();
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes == MetaIoError.NotFound ? MetaIoError.BadFormat : ioRes;
             }
            ioRes = readFields(reader);
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = reader.EndArray();
            if(ioRes != MetaIoError.Ok) return ioRes;
            return ioRes;
        }

        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // Resetting first clears any earlier value, so reading into a reused instance does not
            // leave stale data behind.
            reset();
            // field ext_id
            if ((ioRes = reader.ReadString(ref ext_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataLogin.ext_id', " + ioRes);
                return ioRes;
            }
            return ioRes;
        }

        /// <summary>
        /// Must equal the number of values writeFields emits, because write declares the array
        /// length from it.
        /// </summary>
        public int getFieldsCount()
        {
            return 1;
        }
    }

    /// <summary>
    /// Root game state and a reference type, so its nested objects and lists are allocated by field
    /// initializers. The wire order of its nine entries is set by writeFields and readFields.
    /// </summary>
    public class DataGame : IMetaStruct
    {
        /// <summary>
        /// Declared before client_version but serialized after it. Declaration order has no effect
        /// on the wire; only the order in writeFields and readFields matters.
        /// </summary>
        public uint version;
        public string client_version = String.Empty;
        public DataLogin login = new DataLogin();
        public DataWorld world = new DataWorld();
        public List<DataNotification> notifications = new List<DataNotification>();
        public DataGoldLogState gold_log = new DataGoldLogState();
        public DataWallState wall = new DataWallState();
        public List<DataVar> lmemory = new List<DataVar>();
        public DataGameTrackState game_track = new DataGameTrackState();

        /// <summary>
        /// Does not call reset, so members keep their initializers. In particular, login.ext_id
        /// stays null until reset, copyFrom or readFields runs.
        /// </summary>
        public DataGame() {}

        public static uint STATIC_CLASS_ID = 59245739;
        public uint CLASS_ID() { return 59245739; }
        public string CLASS_NAME() { return "DataGame"; }

        /// <summary>
        /// Recreates any reference member a caller set to null and then resets it, so afterwards
        /// every member can be dereferenced. copyFrom and readFields depend on this. The lists are
        /// cleared, not replaced, so they keep their capacity.
        /// </summary>
        public void reset()
        {
            client_version = String.Empty;
            version = 0;
            // login is a struct field, so it cannot be null and needs no check. reset acts on the
            // stored value directly.
            login.reset();
            if(world == null) { world = new DataWorld(); }
            world.reset();
            if(notifications == null) { notifications = new List<DataNotification>(); }
            notifications.Clear();
            if(gold_log == null) { gold_log = new DataGoldLogState(); }
            gold_log.reset();
            if(wall == null) { wall = new DataWallState(); }
            wall.reset();
            if(lmemory == null) { lmemory = new List<DataVar>(); }
            lmemory.Clear();
            if(game_track == null) { game_track = new DataGameTrackState(); }
            game_track.reset();
        }

        public virtual void copy(IMetaStruct other)
        {
            copyFrom((DataGame)other);
        }

        /// <summary>
        /// Deep copy. reset empties both lists first, so the loops append only the source's
        /// elements instead of adding to old ones. A null list on the source is copied as an empty
        /// list, because each loop condition checks for null.
        /// </summary>
        public void copyFrom(DataGame other)
        {
            reset();
            this.client_version = other.client_version
            ;
            this.version = other.version
            ;
            this.login.copyFrom(other.login);
            this.world.copyFrom(other.world);
            // Each element is a new DataNotification filled by copyFrom, and that new element is
            // added instead of the source's own element.
            for(int i = 0; other.notifications != null && i < other.notifications.Count; ++i)
            {
                var clone = new DataNotification();
                clone.copyFrom(other.notifications[i]);
                this.notifications.Add(clone);
            }
            this.gold_log.copyFrom(other.gold_log);
            this.wall.copyFrom(other.wall);
            for(int i = 0; other.lmemory != null && i < other.lmemory.Count; ++i)
            {
                DataVar tmp = new DataVar();
                tmp.copyFrom(other.lmemory[i]);
                this.lmemory.Add(tmp);
            }
            this.game_track.copyFrom(other.game_track);
        }

        /// <summary>
        /// Returns a new DataGame filled through copy, so the result is as deep as copyFrom makes
        /// it.
        /// </summary>
        public virtual IMetaStruct clone()
        {
           var clone = new DataGame();
           clone.copy(this);
           return clone;
        }

        /// <summary>
        /// The declared length is 9, matching what writeFields writes: two scalars, five nested
        /// records and two arrays.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError ioRes = writer.BeginArray(getFieldsCount());
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = writeFields(writer);
            if (ioRes != MetaIoError.Ok) return ioRes;
            return writer.EndArray();
        }

         /// <summary>
         /// Writes client_version, version, login, world, notifications, gold_log, wall, lmemory,
         /// game_track, in that order. readFields reads in the same order, so any reordering or new
         /// field must be made in both places and in getFieldsCount. The first failing write
         /// returns its error, and nothing after it is written.
         /// </summary>
         public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // field client_version
            if((ioRes = writer.WriteString(client_version)) != MetaIoError.Ok)
            { return ioRes; }; // end field client_version
            // field version
            if((ioRes = writer.WriteU32(version)) != MetaIoError.Ok)
            { return ioRes; }; // end field version
            // field login
            if((ioRes = login.write(writer)) != MetaIoError.Ok)
            { return ioRes; }; // end field login
            // Nested records write their own inner array framing, so each counts as one entry in
            // this record's outer array.
            if((ioRes = world.write(writer)) != MetaIoError.Ok)
            { return ioRes; }; // end field world
            // field notifications
            if((ioRes = writer.BeginArray((notifications != null ? notifications.Count : 0))) != MetaIoError.Ok)
            { return ioRes; }
            // A null list is written as an empty array: BeginArray(0) above, this loop skipped by
            // its null check, and EndArray below. A reader therefore always finds the array, with
            // size 0.
            for(int i = 0; notifications != null && i < notifications.Count; ++i)
            {
                if((ioRes = notifications[i].write(writer)) != MetaIoError.Ok)
                { return ioRes; }
            }
            if((ioRes = writer.EndArray()) != MetaIoError.Ok)
            { return ioRes; }; // end field notifications
            if((ioRes = gold_log.write(writer)) != MetaIoError.Ok)
            { return ioRes; }; // end field gold_log
            if((ioRes = wall.write(writer)) != MetaIoError.Ok)
            { return ioRes; }; // end field wall
            // field lmemory
            if((ioRes = writer.BeginArray((lmemory != null ? lmemory.Count : 0))) != MetaIoError.Ok)
            { return ioRes; }
            // Same null-safe pattern as notifications. Elements are written in list order, which
            // is the order readFields appends them back in.
            for(int i = 0; lmemory != null && i < lmemory.Count; ++i)
            {
                if((ioRes = lmemory[i].write(writer)) != MetaIoError.Ok)
                { return ioRes; }
            }
            if((ioRes = writer.EndArray()) != MetaIoError.Ok)
            { return ioRes; }; // end field lmemory
            if((ioRes = game_track.write(writer)) != MetaIoError.Ok)
            { return ioRes; }; // end field game_track

            return ioRes;
        }

        /// <summary>
        /// A readFields that stops early at a missing optional field still returns Ok, so EndArray
        /// is then called as usual.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            ioRes = reader.BeginArray();
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes == MetaIoError.NotFound ? MetaIoError.BadFormat : ioRes;
            }
            ioRes = readFields(reader);
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = reader.EndArray();
            if(ioRes != MetaIoError.Ok) return ioRes;
            return ioRes;
        }

        /// <summary>
        /// Starts with reset, so lists are empty and scalars zero. client_version, version, login
        /// and world are required: any failure is logged and returned, leaving the object partly
        /// filled with whatever was read before it.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            reset();
            // field client_version
            if((ioRes = reader.ReadString(ref client_version)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataGame.client_version', " + ioRes);
                return ioRes;
            }
            // field version
            if((ioRes = reader.ReadU32(ref version)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataGame.version', " + ioRes);
                return ioRes;
            }
            if((ioRes = login.read(reader)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataGame.login', " + ioRes);
                return ioRes;
            }
            if((ioRes = world.read(reader)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataGame.world', " + ioRes);
                return ioRes;
            }
            // field notifications
            if((ioRes = reader.BeginArray()) != MetaIoError.Ok)
            {
                // An absent notifications array ends the whole read with Ok. gold_log, wall,
                // lmemory and game_track then keep the values reset gave them.
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataGame.notifications.BeginArray'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataGame.notifications.BeginArray', " + ioRes);
                return ioRes;
            }
            int notificationsSize = 0;
            // Gets the element count of the array just opened. With a count of 3, the loop below
            // runs three times as the counter goes 3, 2, 1, 0.
            ioRes = reader.GetArraySize(ref notificationsSize);
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes;
            }
            // Raises capacity once up front, so the Adds below don't trigger repeated growth.
            // reset cleared the list, so it ends up holding only the elements read here.
            if(notifications.Capacity < notificationsSize)
            { notifications.Capacity = notificationsSize; }
            while(notificationsSize > 0)
            {
                --notificationsSize;
                var tmp = new DataNotification();
                // Each element is read into a fresh instance and added only after a successful
                // read. A failing element is not appended, but elements read before it stay in the
                // list.
                if((ioRes = tmp.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'DataGame.notifications.[]', " + ioRes);
                    return ioRes;
                }
                notifications.Add(tmp);
            }
            if((ioRes = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataGame.notifications.EndArray', " + ioRes);
                return ioRes;
            }
            if((ioRes = gold_log.read(reader)) != MetaIoError.Ok)
            {
                // BadFormat from this nested read marks gold_log as absent, matching how the read
                // methods in this file turn a NotFound opening array into BadFormat. The method
                // then returns Ok and skips wall, lmemory and game_track.
                if(ioRes == MetaIoError.BadFormat)
                {
                    MetaHelper.LogWarn("Missing optional field'DataGame.gold_log'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataGame.gold_log', " + ioRes);
                return ioRes;
            }
            if((ioRes = wall.read(reader)) != MetaIoError.Ok)
            {
                // Same rule as gold_log. If wall is absent, lmemory and game_track keep their
                // reset values.
                if(ioRes == MetaIoError.BadFormat)
                {
                    MetaHelper.LogWarn("Missing optional field'DataGame.wall'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataGame.wall', " + ioRes);
                return ioRes;
            }
            // field lmemory
            if((ioRes = reader.BeginArray()) != MetaIoError.Ok)
            {
                // Array fields are judged absent by NotFound from their own BeginArray, while
                // nested records above are judged absent by BadFormat from their read.
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataGame.lmemory.BeginArray'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataGame.lmemory.BeginArray', " + ioRes);
                return ioRes;
            }
            int lmemorySize = 0;
            ioRes = reader.GetArraySize(ref lmemorySize);
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes;
            }
            if(lmemory.Capacity < lmemorySize)
            { lmemory.Capacity = lmemorySize; }
            // Counts down the size read just above. A size of 0 adds nothing and goes straight to
            // EndArray.
            while(lmemorySize > 0)
            {
                --lmemorySize;
                DataVar tmp = new DataVar();
                if((ioRes = tmp.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'DataGame.lmemory.[]', " + ioRes);
                    return ioRes;
                }
                lmemory.Add(tmp);
            }
            if((ioRes = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataGame.lmemory.EndArray', " + ioRes);
                return ioRes;
            }
            if((ioRes = game_track.read(reader)) != MetaIoError.Ok)
            {
                // game_track is the last field, so treating its absence as Ok skips nothing
                // further. Other errors are still logged and returned.
                if(ioRes == MetaIoError.BadFormat)
                {
                    MetaHelper.LogWarn("Missing optional field'DataGame.game_track'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataGame.game_track', " + ioRes);
                return ioRes;
            }
            return ioRes;
        }

        /// <summary>
        /// Must stay 9 to match writeFields, since write uses it as the declared array length.
        /// </summary>
        public virtual int getFieldsCount()
        {
            return 9;
        }
    }

    /// <summary>
    /// Wraps a complete DataGame together with two numbers. On the wire, the whole DataGame is the
    /// first of three entries, nested as its own array.
    /// </summary>
    public class DataDevGame : IMetaStruct
    {
        public DataGame state = new DataGame();
        public uint location;
        /// <summary>
        /// The only signed number in this file. It is written with WriteI32 and read with ReadI32,
        /// and those two calls must be kept as a pair.
        /// </summary>
        public int arena;

        public DataDevGame() {}

        public static uint STATIC_CLASS_ID = 244260209;
        public uint CLASS_ID() { return 244260209; }
        public string CLASS_NAME() { return "DataDevGame"; }

        public void reset()
        {
            // state is recreated if null and then reset, which clears all nested game state as
            // described for DataGame.reset.
            if(state == null) { state = new DataGame(); }
            state.reset();
            location = 0;
            arena = 0;
        }

        public virtual void copy(IMetaStruct other)
        {
            copyFrom((DataDevGame)other);
        }

        /// <summary>
        /// Delegates state to DataGame.copyFrom, so state is copied as deeply as that method copies
        /// it. location and arena are plain value copies.
        /// </summary>
        public void copyFrom(DataDevGame other)
        {
            reset();
            this.state.copyFrom(other.state);
            this.location = other.location
            ;
            this.arena = other.arena
            ;
        }

        public virtual IMetaStruct clone()
        {
           var clone = new DataDevGame();
           clone.copy(this);
           return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError ioRes = writer.BeginArray(getFieldsCount());
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = writeFields(writer);
            if (ioRes != MetaIoError.Ok) return ioRes;
            return writer.EndArray();
        }

         public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // state goes first and writes its own nine-entry inner array, so this record's outer
            // array still declares only 3 entries.
            if((ioRes = state.write(writer)) != MetaIoError.Ok)
            { return ioRes; }; // end field state
            // field location
            if((ioRes = writer.WriteU32(location)) != MetaIoError.Ok)
            { return ioRes; }; // end field location
            // field arena
            if((ioRes = writer.WriteI32(arena)) != MetaIoError.Ok)
            { return ioRes; }; // end field arena

            return ioRes;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            ioRes = reader.BeginArray();
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes == MetaIoError.NotFound ? MetaIoError.BadFormat : ioRes;
            }
            ioRes = readFields(reader);
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = reader.EndArray();
            if(ioRes != MetaIoError.Ok) return ioRes;
            return ioRes;
        }

        /// <summary>
        /// All three fields are required. Unlike DataGame's optional trailing records, a BadFormat
        /// from state.read, including the one produced by a missing inner array, is logged and
        /// returned as an error.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            reset();
            if((ioRes = state.read(reader)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataDevGame.state', " + ioRes);
                return ioRes;
            }
            // field location
            if((ioRes = reader.ReadU32(ref location)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataDevGame.location', " + ioRes);
                return ioRes;
            }
            // field arena
            if((ioRes = reader.ReadI32(ref arena)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataDevGame.arena', " + ioRes);
                return ioRes;
            }
            return ioRes;
        }

        public virtual int getFieldsCount()
        {
            return 3;
        }
    }

    /// <summary>
    /// Holds the same four values as DataVersion but serializes data_version before mtime. Reading
    /// one type's output with the other would swap those two values.
    /// </summary>
    public struct DataPlayerVersion : IMetaStruct
    {
        public string ext_id;
        public uint player_id;
        public uint data_version;
        public uint mtime;

        public static uint STATIC_CLASS_ID = 132311157;
        public uint CLASS_ID() { return 132311157; }
        public string CLASS_NAME() { return "DataPlayerVersion"; }

        public void reset()
        {
            ext_id = String.Empty;
            player_id = 0;
            data_version = 0;
            mtime = 0;
        }

        public void copy(IMetaStruct other)
        {
            copyFrom((DataPlayerVersion)other);
        }

        public void copyFrom(DataPlayerVersion other)
        {
            reset();
            this.ext_id = other.ext_id
            ;
            this.player_id = other.player_id
            ;
            this.data_version = other.data_version
            ;
            this.mtime = other.mtime
            ;
        }

        public IMetaStruct clone()
        {
            var clone = new DataPlayerVersion();
            clone.copy(this);
            return clone;
        }

        /// <summary>
        /// Declares 4 entries, one for each value writeFields emits.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ioRes = writer.BeginArray(getFieldsCount());
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = writeFields(writer);
            if (ioRes != MetaIoError.Ok) return ioRes;
            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // field ext_id
            if ((ioRes = writer.WriteString(ext_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field ext_id
            // field player_id
            if((ioRes = writer.WriteU32(player_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field player_id
            // field data_version
            if((ioRes = writer.WriteU32(data_version)) != MetaIoError.Ok)
            { return ioRes; }; // end field data_version
            // field mtime
            if((ioRes = writer.WriteU32(mtime)) != MetaIoError.Ok)
            { return ioRes; }; // end field mtime
            return ioRes;
        }

        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            ioRes = reader.BeginArray();
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes == MetaIoError.NotFound ? MetaIoError.BadFormat : ioRes;
             }
            ioRes = readFields(reader);
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = reader.EndArray();
            if(ioRes != MetaIoError.Ok) return ioRes;
            return ioRes;
        }

        /// <summary>
        /// Every field is required. The first failure is logged with the field name and returned,
        /// and fields after it keep their reset values.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            reset();
            // field ext_id
            if ((ioRes = reader.ReadString(ref ext_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPlayerVersion.ext_id', " + ioRes);
                return ioRes;
            }
            // field player_id
            if((ioRes = reader.ReadU32(ref player_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPlayerVersion.player_id', " + ioRes);
                return ioRes;
            }
            // field data_version
            if((ioRes = reader.ReadU32(ref data_version)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPlayerVersion.data_version', " + ioRes);
                return ioRes;
            }
            // field mtime
            if((ioRes = reader.ReadU32(ref mtime)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPlayerVersion.mtime', " + ioRes);
                return ioRes;
            }
            return ioRes;
        }

        public int getFieldsCount()
        {
            return 4;
        }
    }

    /// <summary>
    /// Serialized in the order ext_id, player_id, mtime, data_version. readFields follows the same
    /// order, and getFieldsCount counts these four values.
    /// </summary>
    public struct DataVersion : IMetaStruct
    {
        public string ext_id;
        public uint player_id;
        public uint mtime;
        public uint data_version;

        public static uint STATIC_CLASS_ID = 267432722;
        public uint CLASS_ID() { return 267432722; }
        public string CLASS_NAME() { return "DataVersion"; }

        public void reset()
        {
            ext_id = String.Empty;
            player_id = 0;
            mtime = 0;
            data_version = 0;
        }

        public void copy(IMetaStruct other)
        {
            copyFrom((DataVersion)other);
        }

        public void copyFrom(DataVersion other)
        {
            reset();
            this.ext_id = other.ext_id
            ;
            this.player_id = other.player_id
            ;
            this.mtime = other.mtime
            ;
            this.data_version = other.data_version
            ;
        }

        public IMetaStruct clone()
        {
            var clone = new DataVersion();
            clone.copy(this);
            return clone;
        }

        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ioRes = writer.BeginArray(getFieldsCount());
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = writeFields(writer);
            if (ioRes != MetaIoError.Ok) return ioRes;
            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // field ext_id
            if ((ioRes = writer.WriteString(ext_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field ext_id
            // field player_id
            if((ioRes = writer.WriteU32(player_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field player_id
            // field mtime
            if((ioRes = writer.WriteU32(mtime)) != MetaIoError.Ok)
            { return ioRes; }; // end field mtime
            // field data_version
            if((ioRes = writer.WriteU32(data_version)) != MetaIoError.Ok)
            { return ioRes; }; // end field data_version
            return ioRes;
        }

        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            ioRes = reader.BeginArray();
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes == MetaIoError.NotFound ? MetaIoError.BadFormat : ioRes;
             }
            ioRes = readFields(reader);
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = reader.EndArray();
            if(ioRes != MetaIoError.Ok) return ioRes;
            return ioRes;
        }

        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            reset();
            // field ext_id
            if ((ioRes = reader.ReadString(ref ext_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataVersion.ext_id', " + ioRes);
                return ioRes;
            }
            // field player_id
            if((ioRes = reader.ReadU32(ref player_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataVersion.player_id', " + ioRes);
                return ioRes;
            }
            // field mtime
            if((ioRes = reader.ReadU32(ref mtime)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataVersion.mtime', " + ioRes);
                return ioRes;
            }
            // field data_version
            if((ioRes = reader.ReadU32(ref data_version)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataVersion.data_version', " + ioRes);
                return ioRes;
            }
            return ioRes;
        }

        public int getFieldsCount()
        {
            return 4;
        }
    }

    /// <summary>
    /// Reference type pairing a number with a string. fb_id starts as an empty string, not null, so
    /// a freshly constructed instance already has both fields set.
    /// </summary>
    public class DataFbId : IMetaStruct
    {
        public uint id;
        public string fb_id = String.Empty;

        public DataFbId() {}

        public static uint STATIC_CLASS_ID = 261950631;
        public uint CLASS_ID() { return 261950631; }
        public string CLASS_NAME() { return "DataFbId"; }

        public void reset()
        {
            id = 0;
            fb_id = String.Empty;
        }

        public virtual void copy(IMetaStruct other)
        {
            copyFrom((DataFbId)other);
        }

        /// <summary>
        /// reset runs first and then both fields are overwritten. The string reference is shared
        /// with the source, which is harmless because strings are immutable.
        /// </summary>
        public void copyFrom(DataFbId other)
        {
            reset();
            this.id = other.id
            ;
            this.fb_id = other.fb_id
            ;
        }

        public virtual IMetaStruct clone()
        {
           var clone = new DataFbId();
           clone.copy(this);
           return clone;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError ioRes = writer.BeginArray(getFieldsCount());
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = writeFields(writer);
            if (ioRes != MetaIoError.Ok) return ioRes;
            return writer.EndArray();
        }

         public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // field id
            if((ioRes = writer.WriteU32(id)) != MetaIoError.Ok)
            { return ioRes; }; // end field id
            // field fb_id
            if((ioRes = writer.WriteString(fb_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field fb_id

            return ioRes;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            ioRes = reader.BeginArray();
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes == MetaIoError.NotFound ? MetaIoError.BadFormat : ioRes;
            }
            ioRes = readFields(reader);
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = reader.EndArray();
            if(ioRes != MetaIoError.Ok) return ioRes;
            return ioRes;
        }

        /// <summary>
        /// Both fields are required. id is read before fb_id, matching writeFields; a failure on
        /// either is logged and returned.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            reset();
            // field id
            if((ioRes = reader.ReadU32(ref id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataFbId.id', " + ioRes);
                return ioRes;
            }
            // field fb_id
            if((ioRes = reader.ReadString(ref fb_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataFbId.fb_id', " + ioRes);
                return ioRes;
            }
            return ioRes;
        }

        public virtual int getFieldsCount()
        {
            return 2;
        }
    }

    public partial struct DataPending : IMetaStruct
    {
        /// <summary>
        /// Returned by getPrimaryId. On read, the first six numbers are required, and everything
        /// from restore_plr_id onward may be missing.
        /// </summary>
        public uint id;
        public uint player_id;
        public uint proto_id;
        public uint amount;
        public uint is_received;
        public uint ctime;
        public uint restore_plr_id;
        public uint level;
        public uint loot_level;
        public uint source;
        public uint type;
        public string extra;

        public static uint STATIC_CLASS_ID = 70851176;
        public uint CLASS_ID() { return 70851176; }
        public string CLASS_NAME() { return "DataPending"; }

        /// <summary>
        /// extra becomes empty, not null. A default-constructed DataPending holds a null extra
        /// until reset, copy or readFields runs.
        /// </summary>
        public void reset()
        {
            id = 0;
            player_id = 0;
            proto_id = 0;
            amount = 0;
            is_received = 0;
            ctime = 0;
            restore_plr_id = 0;
            level = 0;
            loot_level = 0;
            source = 0;
            type = 0;
            extra = String.Empty;
        }

        public void copy(IMetaStruct other)
        {
            copyFrom((DataPending)other);
        }

        /// <summary>
        /// A field-by-field value copy. The reset call has no lasting effect, because every field
        /// it clears is assigned again right after.
        /// </summary>
        public void copyFrom(DataPending other)
        {
            reset();
            this.id = other.id
            ;
            this.player_id = other.player_id
            ;
            this.proto_id = other.proto_id
            ;
            this.amount = other.amount
            ;
            this.is_received = other.is_received
            ;
            this.ctime = other.ctime
            ;
            this.restore_plr_id = other.restore_plr_id
            ;
            this.level = other.level
            ;
            this.loot_level = other.loot_level
            ;
            this.source = other.source
            ;
            this.type = other.type
            ;
            this.extra = other.extra
            ;
        }

        public IMetaStruct clone()
        {
            var clone = new DataPending();
            clone.copy(this);
            return clone;
        }

        /// <summary>
        /// Declares 12 entries and always writes all twelve. Optional handling exists only on the
        /// reading side.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ioRes = writer.BeginArray(getFieldsCount());
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = writeFields(writer);
            if (ioRes != MetaIoError.Ok) return ioRes;
            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            // field id
            if((ioRes = writer.WriteU32(id)) != MetaIoError.Ok)
            { return ioRes; }; // end field id
            // field player_id
            if((ioRes = writer.WriteU32(player_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field player_id
            // field proto_id
            if((ioRes = writer.WriteU32(proto_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field proto_id
            // field amount
            if((ioRes = writer.WriteU32(amount)) != MetaIoError.Ok)
            { return ioRes; }; // end field amount
            // field is_received
            if((ioRes = writer.WriteU32(is_received)) != MetaIoError.Ok)
            { return ioRes; }; // end field is_received
            // field ctime
            if((ioRes = writer.WriteU32(ctime)) != MetaIoError.Ok)
            { return ioRes; }; // end field ctime
            // field restore_plr_id
            if((ioRes = writer.WriteU32(restore_plr_id)) != MetaIoError.Ok)
            { return ioRes; }; // end field restore_plr_id
            // field level
            if((ioRes = writer.WriteU32(level)) != MetaIoError.Ok)
            { return ioRes; }; // end field level
            // field loot_level
            if((ioRes = writer.WriteU32(loot_level)) != MetaIoError.Ok)
            { return ioRes; }; // end field loot_level
            // field source
            if((ioRes = writer.WriteU32(source)) != MetaIoError.Ok)
            { return ioRes; }; // end field source
            // field type
            if((ioRes = writer.WriteU32(type)) != MetaIoError.Ok)
            { return ioRes; }; // end field type
            // field extra
            if((ioRes = writer.WriteString(extra)) != MetaIoError.Ok)
            { return ioRes; }; // end field extra
            return ioRes;
        }

        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            ioRes = reader.BeginArray();
            if(ioRes != MetaIoError.Ok)
            {
                return ioRes == MetaIoError.NotFound ? MetaIoError.BadFormat : ioRes;
             }
            ioRes = readFields(reader);
            if (ioRes != MetaIoError.Ok) return ioRes;
            ioRes = reader.EndArray();
            if(ioRes != MetaIoError.Ok) return ioRes;
            return ioRes;
        }

        /// <summary>
        /// id, player_id, proto_id, amount, is_received and ctime are required. From restore_plr_id
        /// on, NotFound ends the read with Ok, so shorter data still loads.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ioRes = MetaIoError.Ok;
            reset();
            // field id
            if((ioRes = reader.ReadU32(ref id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPending.id', " + ioRes);
                return ioRes;
            }
            // field player_id
            if((ioRes = reader.ReadU32(ref player_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPending.player_id', " + ioRes);
                return ioRes;
            }
            // field proto_id
            if((ioRes = reader.ReadU32(ref proto_id)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPending.proto_id', " + ioRes);
                return ioRes;
            }
            // field amount
            if((ioRes = reader.ReadU32(ref amount)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPending.amount', " + ioRes);
                return ioRes;
            }
            // field is_received
            if((ioRes = reader.ReadU32(ref is_received)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPending.is_received', " + ioRes);
                return ioRes;
            }
            // field ctime
            if((ioRes = reader.ReadU32(ref ctime)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'DataPending.ctime', " + ioRes);
                return ioRes;
            }
            // field restore_plr_id
            if((ioRes = reader.ReadU32(ref restore_plr_id)) != MetaIoError.Ok)
            {
                // Example: if ReadU32 returns NotFound here, the warning is logged and the method
                // returns Ok. level, loot_level, source and type stay 0 and extra stays empty from
                // reset. read then calls EndArray as normal.
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPending.restore_plr_id'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataPending.restore_plr_id', " + ioRes);
                return ioRes;
            }
            // field level
            if((ioRes = reader.ReadU32(ref level)) != MetaIoError.Ok)
            {
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPending.level'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataPending.level', " + ioRes);
                return ioRes;
            }
            // field loot_level
            if((ioRes = reader.ReadU32(ref loot_level)) != MetaIoError.Ok)
            {
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPending.loot_level'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataPending.loot_level', " + ioRes);
                return ioRes;
            }
            // field source
            if((ioRes = reader.ReadU32(ref source)) != MetaIoError.Ok)
            {
                // Only NotFound is treated as absence. Any other error, such as a malformed value,
                // is still logged and returned.
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPending.source'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataPending.source', " + ioRes);
                return ioRes;
            }
            // field type
            if((ioRes = reader.ReadU32(ref type)) != MetaIoError.Ok)
            {
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPending.type'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataPending.type', " + ioRes);
                return ioRes;
            }
            // field extra
            if((ioRes = reader.ReadString(ref extra)) != MetaIoError.Ok)
            {
                // extra is the last field, so its absence skips nothing. Any error other than
                // NotFound is still returned.
                if(ioRes == MetaIoError.NotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPending.extra'");
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'DataPending.extra', " + ioRes);
                return ioRes;
            }
            return ioRes;
        }

        /// <summary>
        /// Counts all twelve values, including the six that readFields accepts as absent.
        /// </summary>
        public int getFieldsCount()
        {
            return 12;
        }

        /// <summary>
        /// Returns id alone as the record's primary key; no other field contributes.
        /// </summary>
        public uint getPrimaryId()
        {
            return id;
        }
    }
}
