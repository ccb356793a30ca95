/*
 * Holds a login request made of a ticket string, two byte flags and a 32-bit locale value, and
 * reads and writes it as a four-entry array through IDataWriter and IDataReader. write and read
 * wrap writeFields and readFields in BeginArray/EndArray, and readFields resets first, then reads
 * the fields in the same order they are written. The last field, companion_is_fresh, is optional
 * on read: if the stream lacks it, the read still succeeds and the field stays 0. copy, copyFrom
 * and clone duplicate all four fields by assignment.
 */
using System;
namespace game
{
    public class RPC_REQ_PVP_ARENA_LOGIN : IMetaStruct
    {
        /// <summary>
        /// Must equal the value CLASS_ID returns; both are separate literals, so change them
        /// together.
        /// </summary>
        public static uint STATIC_CLASS_ID = (uint)20465437L;
        public uint CLASS_ID()
        {
            return (uint)20465437L;
        }
        public string CLASS_NAME()
        {
            return "RPC_REQ_PVP_ARENA_LOGIN";
        }
        public System.String           ticket = string.Empty;
        /// <summary>
        /// Byte fields go through WriteU8/ReadU8, so any value from 0 to 255 round-trips unchanged.
        /// </summary>
        public System.Byte             companion_exists;
        public System.UInt32           locale;
        public System.Byte             companion_is_fresh;
        public void reset()
        {
            ticket = string.Empty;
            companion_exists = 0;
            locale = 0;
            companion_is_fresh = 0;
            {
            }
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((RPC_REQ_PVP_ARENA_LOGIN)(other));
        }
        public void copyFrom(RPC_REQ_PVP_ARENA_LOGIN other)
        {
            {
                reset();
                ticket = other.ticket;
                companion_exists = other.companion_exists;
                locale = other.locale;
                companion_is_fresh = other.companion_is_fresh;
            }
        }
        public virtual IMetaStruct clone()
        {
            var instance = new RPC_REQ_PVP_ARENA_LOGIN();
            instance.copy(this);
            return instance;
        }
        public virtual MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount returns 4 even though the reader tolerates a missing fourth field;
            // writeFields always emits all four.
            var errWrite = writer.BeginArray(this.getFieldsCount());
            if (errWrite != MetaIoError.OK) { return errWrite; }
            { errWrite = writeFields(writer);if (errWrite != MetaIoError.OK) { return errWrite; } }
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var errWrite = MetaIoError.OK;
            if ((errWrite = writer.WriteString(ticket)) != MetaIoError.OK) { return errWrite; }
            if ((errWrite = writer.WriteU8(companion_exists)) != MetaIoError.OK) { return errWrite; }
            if ((errWrite = writer.WriteU32(locale)) != MetaIoError.OK) { return errWrite; }
            if ((errWrite = writer.WriteU8(companion_is_fresh)) != MetaIoError.OK) { return errWrite; }
            return errWrite;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            // A missing outer array (NOT_FOUND) becomes NOT_MATCH for the caller; later errors are
            // returned unchanged.
            var errRead = MetaIoError.OK;
            { errRead = reader.BeginArray(); if (errRead != MetaIoError.OK) { return (errRead == MetaIoError.NOT_FOUND) ? MetaIoError.NOT_MATCH : errRead; } }
            { errRead = readFields(reader); if (errRead != MetaIoError.OK) { return errRead; } }
            { errRead = reader.EndArray(); if (errRead != MetaIoError.OK) { return errRead; } }
            return errRead;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            var errRead = MetaIoError.OK;
            // reset supplies the 0 that companion_is_fresh keeps when the optional-field branch
            // below returns OK.
            reset();
            if ((errRead = reader.ReadString(ref this.ticket)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_LOGIN.ticket', " + errRead); return errRead; }
            if ((errRead = reader.ReadU8(ref this.companion_exists)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_LOGIN.companion_exists', " + errRead); return errRead; }
            if ((errRead = reader.ReadU32(ref this.locale)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_LOGIN.locale', " + errRead); return errRead; }
            // Only NOT_FOUND counts as absence: it logs a warning and returns OK, so a payload
            // that ends after locale still parses. Any other error is logged and returned as a
            // failure.
            if ((errRead = reader.ReadU8(ref this.companion_is_fresh)) != MetaIoError.OK) { { if (errRead == MetaIoError.NOT_FOUND) { MetaHelper.LogWarn("Missing optional field'RPC_REQ_PVP_ARENA_LOGIN.companion_is_fresh'"); return MetaIoError.OK; } MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_LOGIN.companion_is_fresh', " + errRead); return errRead; } }
            return errRead;
        }
        public virtual Int32 getFieldsCount()
        {
            return 4;
        }
    } // end of class: RPC_REQ_PVP_ARENA_LOGIN

} // end of namespace: game
