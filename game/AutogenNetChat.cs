/*
 * Three chat message types that use the same IDataWriter and IDataReader array encoding: an event
 * with a signed code and an unsigned argument, a login with an unsigned id and a nickname, and a
 * logout with no payload. Unlike the structs elsewhere, these are classes. Their copy, clone,
 * write, read and field methods are virtual so derived types can replace them, while reset and
 * copyFrom are not. Each message is written as one array of getFieldsCount items, then read back
 * by opening that array, resetting, and reading the fields in the same order.
 */
using System;
namespace game
{
    public class NetChatEvent: IMetaStruct {
        public NetChatEvent() { }
        public static UInt32 STATIC_CLASS_ID = 159966189;
        public UInt32 CLASS_ID() { return 159966189; }
        public string CLASS_NAME() { return "NetChatEvent"; }
        public int code;
        /// <summary>
        /// arg goes through WriteU32 and ReadU32 while code uses the signed 32-bit calls; each must
        /// keep its matching call on both the write and the read side.
        /// </summary>
        public UInt32 arg;
        public void reset() {
            this.code = 0;
            this.arg = 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException when other is not a NetChatEvent. A derived
        /// instance is accepted, and only its two base fields are copied.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((NetChatEvent)other); }
        public void copyFrom(NetChatEvent other) {
            this.reset();
            this.code = other.code;
            this.arg = other.arg;
        }
        /// <summary>
        /// Always builds a plain NetChatEvent, so a subclass has to override clone to keep its own
        /// type.
        /// </summary>
        public virtual IMetaStruct clone() {
            NetChatEvent instance = new NetChatEvent();
            instance.copy(this);
            return instance;
        }
        public virtual MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        /// <summary>
        /// For code = 7 and arg = 9, the full write is BeginArray(2), WriteI32(7), WriteU32(9),
        /// EndArray().
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.WriteI32(this.code)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteU32(this.arg)) != MetaIoError.Ok) return err;
            return err;
        }
        /// <summary>
        /// An EOF while opening the array becomes InsufficientSize; later errors are returned
        /// unchanged.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            if ((err = reader.ReadI32(ref this.code)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'NetChatEvent.code', " + err); return err; }
            if ((err = reader.ReadU32(ref this.arg)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'NetChatEvent.arg', " + err); return err; }
            return err;
        }
        public virtual int getFieldsCount() { return 2; }
    }
    public class NetChatLogin: IMetaStruct {
        public NetChatLogin() {
        }
        public static UInt32 STATIC_CLASS_ID = 137241178;
        public UInt32 CLASS_ID() { return 137241178; }
        public string CLASS_NAME() { return "NetChatLogin"; }
        public UInt32 pid;
        /// <summary>
        /// Starts as the empty string, and reset restores that, so a new or reset login has an
        /// empty nick rather than null.
        /// </summary>
        public string nick = string.Empty;
        public void reset() {
            this.pid = 0;
            this.nick = string.Empty;
        }
        public virtual void copy(IMetaStruct other) { copyFrom((NetChatLogin)other); }
        public void copyFrom(NetChatLogin other) {
            this.reset();
            this.pid = other.pid;
            // Sharing the string reference is a full copy because strings are immutable.
            this.nick = other.nick;
        }
        public virtual IMetaStruct clone() {
            NetChatLogin instance = new NetChatLogin();
            instance.copy(this);
            return instance;
        }
        public virtual MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.WriteU32(this.pid)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(this.nick)) != MetaIoError.Ok) return err;
            return err;
        }
        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        /// <summary>
        /// Reads pid then nick, the order writeFields uses. A failure leaves the fields not yet
        /// read at their reset values.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            if ((err = reader.ReadU32(ref this.pid)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'NetChatLogin.pid', " + err); return err; }
            if ((err = reader.ReadString(ref this.nick)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'NetChatLogin.nick', " + err); return err; }
            return err;
        }
        public virtual int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Carries no fields but is still framed as an array: write produces BeginArray(0) followed by
    /// EndArray(), and read expects that empty array.
    /// </summary>
    public class NetChatLogout: IMetaStruct {
        public NetChatLogout() { }
        public static UInt32 STATIC_CLASS_ID = 65502024;
        public UInt32 CLASS_ID() { return 65502024; }
        public string CLASS_NAME() { return "NetChatLogout"; }
        public void reset() {
        }
        public virtual void copy(IMetaStruct other) { copyFrom((NetChatLogout)other); }
        public void copyFrom(NetChatLogout other) {
            this.reset();
        }
        public virtual IMetaStruct clone() {
            NetChatLogout instance = new NetChatLogout();
            instance.copy(this);
            return instance;
        }
        public virtual MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            return err;
        }
        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            return err;
        }
        /// <summary>
        /// Zero items, matching the empty writeFields.
        /// </summary>
        public virtual int getFieldsCount() { return 0; }
    }
}
