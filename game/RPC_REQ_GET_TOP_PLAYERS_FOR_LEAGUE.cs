/*
 * Holds a request made of a ticket string and three unsigned limits, and converts it to and from
 * an IDataWriter/IDataReader stream as one array of four entries. write opens the array sized by
 * getFieldsCount, calls writeFields, then closes the array. read does the same in reverse through
 * readFields, which calls reset first, so a failed read leaves defaults in every field it did not
 * reach. copy, copyFrom and clone copy the values through reset followed by field assignment. The
 * field order in writeFields and readFields and the count from getFieldsCount must stay in step.
 */
using System;
namespace game
{
    public class RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE : IMetaStruct
    {
        /// <summary>
        /// Must equal the value CLASS_ID returns, but the two are separate literals, so change both
        /// together.
        /// </summary>
        public static uint STATIC_CLASS_ID = (uint)198841417L;
        public uint CLASS_ID()
        {
            return (uint)198841417L;
        }
        public string CLASS_NAME()
        {
            return "RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE";
        }
        public System.String           ticket = string.Empty;
        public System.UInt32           top_limit;
        public System.UInt32           before_limit;
        public System.UInt32           after_limit;
        public void reset()
        {
            ticket = string.Empty;
            top_limit = 0;
            before_limit = 0;
            after_limit = 0;
            {
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if other is an IMetaStruct of a different type.
        /// </summary>
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE)(other));
        }
        public void copyFrom(RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE other)
        {
            {
                reset();
                ticket = other.ticket;
                top_limit = other.top_limit;
                before_limit = other.before_limit;
                after_limit = other.after_limit;
            }
        }
        public virtual IMetaStruct clone()
        {
            var instance = new RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE();
            instance.copy(this);
            return instance;
        }
        public virtual MetaIoError write(IDataWriter writer)
        {
            // The array header announces getFieldsCount entries, so adding a field means updating
            // writeFields, readFields and that count together.
            var errWrite = writer.BeginArray(this.getFieldsCount());
            if (errWrite != MetaIoError.OK) { return errWrite; }
            { errWrite = writeFields(writer);if (errWrite != MetaIoError.OK) { return errWrite; } }
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var errWrite = MetaIoError.OK;
            if ((errWrite = writer.WriteString(ticket)) != MetaIoError.OK) { return errWrite; }
            if ((errWrite = writer.WriteU32(top_limit)) != MetaIoError.OK) { return errWrite; }
            if ((errWrite = writer.WriteU32(before_limit)) != MetaIoError.OK) { return errWrite; }
            if ((errWrite = writer.WriteU32(after_limit)) != MetaIoError.OK) { return errWrite; }
            return errWrite;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            // A missing outer array (NOT_FOUND) is reported to the caller as NOT_MATCH, while
            // errors after the array has opened pass through unchanged.
            var errRead = MetaIoError.OK;
            { errRead = reader.BeginArray(); if (errRead != MetaIoError.OK) { return (errRead == MetaIoError.NOT_FOUND) ? MetaIoError.NOT_MATCH : errRead; } }
            { errRead = readFields(reader); if (errRead != MetaIoError.OK) { return errRead; } }
            { errRead = reader.EndArray(); if (errRead != MetaIoError.OK) { return errRead; } }
            return errRead;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            var errRead = MetaIoError.OK;
            // Clearing first means that on a failed read, fields before the failing one hold
            // stream values and the rest hold defaults (empty string or zero).
            reset();
            // Each read stops at its first error and logs the field name; all four fields are
            // required, so NOT_FOUND is returned as an error here.
            if ((errRead = reader.ReadString(ref this.ticket)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE.ticket', " + errRead); return errRead; }
            if ((errRead = reader.ReadU32(ref this.top_limit)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE.top_limit', " + errRead); return errRead; }
            if ((errRead = reader.ReadU32(ref this.before_limit)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE.before_limit', " + errRead); return errRead; }
            if ((errRead = reader.ReadU32(ref this.after_limit)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE.after_limit', " + errRead); return errRead; }
            return errRead;
        }
        public virtual Int32 getFieldsCount()
        {
            return 4;
        }
    } // end of class: RPC_REQ_GET_TOP_PLAYERS_FOR_LEAGUE

} // end of namespace: game
