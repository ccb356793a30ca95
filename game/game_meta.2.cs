// NOTE: This file is auto-generated, DO NOT MODIFY!!!

namespace game {
public class RPC_RSP_REGISTER_IAP : IMetaStruct {
  public string   payload = string.Empty;

  public static uint STATIC_CLASS_ID = 223115678u;

  public uint    CLASS_ID() {
    return 223115678u;
  }

  public string  CLASS_NAME() {
    return "RPC_RSP_REGISTER_IAP";
  }

  public void    reset() {
    this.payload = string.Empty;
  }

  /// <summary>
  /// The cast throws InvalidCastException when other is a different IMetaStruct type. A null other
  /// passes the cast but throws NullReferenceException inside copyFrom as soon as a field of other
  /// is read.
  /// </summary>
  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_RSP_REGISTER_IAP)other);
  }

  public void          copyFrom(RPC_RSP_REGISTER_IAP other) {
    // reset runs first and then every field is assigned from other, so afterwards this instance
    // matches other field by field. Strings are immutable, so the two instances sharing a string
    // reference cannot affect each other.
    this.reset();
    this.payload = other.payload;
  }

  /// <summary>
  /// A fresh instance is filled through the virtual copy. The caller gets a separate object with
  /// equal field values, and later changes to either object do not show in the other.
  /// </summary>
  public virtual IMetaStruct clone() {
    var result = new RPC_RSP_REGISTER_IAP(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    // The array header announces getFieldsCount elements, 1 here. That count must equal the number
    // of values writeFields emits, so adding a field means changing getFieldsCount, writeFields
    // and readFields together, in the same position.
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    // EndArray is reached only when the header and every field wrote OK. Otherwise the first
    // non-OK code is returned and the array is left unclosed in the writer.
    return  writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = writer.WriteString(this.payload)) != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      // NOT_FOUND at the array header becomes TYPE_MISMATCH, so a caller sees an absent or
      // non-array value as the wrong shape. Every other error code is passed through unchanged.
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    // readFields must consume exactly the values that writeFields produced, in the same order,
    // before EndArray closes the array.
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    // Clearing first means that any field not reached because of an early return keeps its default
    // value, not a value left over from an earlier read into this same instance.
    this.reset();
    // payload is required. Any non-OK code, NOT_FOUND included, is logged with the field name and
    // returned.
    if ((err = reader.ReadString(ref this.payload)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_RSP_REGISTER_IAP.payload', " + err);
      return err;
    }
    return err;
  }

  /// <summary>
  /// write uses this for the array header. read never consults it and relies on readFields taking
  /// the right number of values.
  /// </summary>
  public virtual int getFieldsCount() {
    return 1;
  }

    public RPC_RSP_REGISTER_IAP() {
    }
}
/// <summary>
/// A nine-value request. The wire layout is the field order below: the first six fields are
/// required on read, and the last three (gold, table_id, user_currency) are treated as an optional
/// tail.
/// </summary>
public class RPC_REQ_CHECK_IAP_ANDROID : IMetaStruct {
  public string   ticket = string.Empty;
  public string   payload = string.Empty;
  public string   signature = string.Empty;
  public string   signed_data = string.Empty;
  public string   sku = string.Empty;
  public string   order_id = string.Empty;
  /// <summary>
  /// Unsigned 32-bit, written with WriteU32 and read with ReadU32, so it ranges from 0 to
  /// 4294967295. reset returns it to 0.
  /// </summary>
  public uint     gold = 0;
  public string   table_id = string.Empty;
  public string   user_currency = string.Empty;

  public static uint STATIC_CLASS_ID = 6317768u;

  public uint    CLASS_ID() {
    return 6317768u;
  }

  public string  CLASS_NAME() {
    return "RPC_REQ_CHECK_IAP_ANDROID";
  }

  /// <summary>
  /// Restores the same defaults as the field initializers, empty strings and zero. readFields
  /// relies on this, because an absent optional field is simply left at these values.
  /// </summary>
  public void    reset() {
    this.ticket = string.Empty;
    this.payload = string.Empty;
    this.signature = string.Empty;
    this.signed_data = string.Empty;
    this.sku = string.Empty;
    this.order_id = string.Empty;
    this.gold = 0;
    this.table_id = string.Empty;
    this.user_currency = string.Empty;
  }

  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_REQ_CHECK_IAP_ANDROID)other);
  }

  public void          copyFrom(RPC_REQ_CHECK_IAP_ANDROID other) {
    this.reset();
    this.ticket = other.ticket;
    this.payload = other.payload;
    this.signature = other.signature;
    this.signed_data = other.signed_data;
    this.sku = other.sku;
    this.order_id = other.order_id;
    this.gold = other.gold;
    this.table_id = other.table_id;
    this.user_currency = other.user_currency;
  }

  public virtual IMetaStruct clone() {
    var result = new RPC_REQ_CHECK_IAP_ANDROID(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    // The header count is 9, matching the nine writes in writeFields: six strings, then the U32
    // gold, then two strings.
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    return  writer.EndArray();
  }

  /// <summary>
  /// The write order is ticket, payload, signature, signed_data, sku, order_id, gold, table_id,
  /// user_currency. readFields reads in exactly this order, so reordering one without the other
  /// shifts every later value into the wrong field. All nine are always written, even when empty or
  /// zero.
  /// </summary>
  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = writer.WriteString(this.ticket)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.payload)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.signature)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.signed_data)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.sku)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.order_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteU32(this.gold)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.table_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.user_currency)) != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    // EndArray also runs when readFields returned OK after an optional field reported NOT_FOUND,
    // so the array is closed with the remaining optional fields never read.
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    // Besides clearing old values, reset sets the defaults that the optional tail fields keep when
    // the reader reports them absent.
    this.reset();
    // The first six reads are required. Any failure, NOT_FOUND included, logs the field name and
    // returns that code, and every later field stays at its reset value.
    if ((err = reader.ReadString(ref this.ticket)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.ticket', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.payload)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.payload', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.signature)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.signature', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.signed_data)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.signed_data', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.sku)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.sku', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.order_id)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.order_id', " + err);
      return err;
    }
    // gold is optional. NOT_FOUND logs a warning and returns OK immediately, so table_id and
    // user_currency are never attempted. For example, NOT_FOUND here gives an OK result with gold
    // 0 and both later strings empty. Any other error code is still logged as an error and
    // returned.
    if ((err = reader.ReadU32(ref this.gold)) != MetaIoError.OK) {
      if (err == MetaIoError.NOT_FOUND) {
        MetaHelper.LogWarn("Missing optional field'RPC_REQ_CHECK_IAP_ANDROID.gold'");
        return MetaIoError.OK;
      }
      else {
        MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.gold', " + err);
        return err;
      }
    }
    // Handled like gold: NOT_FOUND returns OK with gold already filled and user_currency left
    // empty. Other codes fail the read.
    if ((err = reader.ReadString(ref this.table_id)) != MetaIoError.OK) {
      if (err == MetaIoError.NOT_FOUND) {
        MetaHelper.LogWarn("Missing optional field'RPC_REQ_CHECK_IAP_ANDROID.table_id'");
        return MetaIoError.OK;
      }
      else {
        MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.table_id', " + err);
        return err;
      }
    }
    // This is the last optional field. NOT_FOUND here returns OK with all eight earlier fields
    // filled and only user_currency left empty.
    if ((err = reader.ReadString(ref this.user_currency)) != MetaIoError.OK) {
      if (err == MetaIoError.NOT_FOUND) {
        MetaHelper.LogWarn("Missing optional field'RPC_REQ_CHECK_IAP_ANDROID.user_currency'");
        return MetaIoError.OK;
      }
      else {
        MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_ANDROID.user_currency', " + err);
        return err;
      }
    }
    // err is OK at this point, because every failing branch above has already returned.
    return err;
  }

  /// <summary>
  /// Nine, in step with the nine writes. Nothing checks this value against readFields, so the two
  /// must be kept in agreement by hand.
  /// </summary>
  public virtual int getFieldsCount() {
    return 9;
  }

    public RPC_REQ_CHECK_IAP_ANDROID() {
    }
}
/// <summary>
/// A response with a single signed 32-bit value, error, serialized as a one-element array.
/// </summary>
public class RPC_RSP_CHECK_IAP_ANDROID : IMetaStruct {
  /// <summary>
  /// A signed int written with WriteI32, so negative values survive the round trip. reset sets it
  /// to 0.
  /// </summary>
  public int     error;

  public static uint STATIC_CLASS_ID = 57135200u;

  public uint    CLASS_ID() {
    return 57135200u;
  }

  public string  CLASS_NAME() {
    return "RPC_RSP_CHECK_IAP_ANDROID";
  }

  public void    reset() {
    this.error = 0;
  }

  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_RSP_CHECK_IAP_ANDROID)other);
  }

  public void          copyFrom(RPC_RSP_CHECK_IAP_ANDROID other) {
    this.reset();
    this.error = other.error;
  }

  public virtual IMetaStruct clone() {
    var result = new RPC_RSP_CHECK_IAP_ANDROID(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    // The header count is 1, matching the single WriteI32 in writeFields.
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    return  writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = writer.WriteI32(this.error)) != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    this.reset();
    // error is required. NOT_FOUND gets no optional handling here, so a missing value fails the
    // whole read.
    if ((err = reader.ReadI32(ref this.error)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_RSP_CHECK_IAP_ANDROID.error', " + err);
      return err;
    }
    return err;
  }

  public virtual int getFieldsCount() {
    return 1;
  }

    public RPC_RSP_CHECK_IAP_ANDROID() {
    }
}
/// <summary>
/// A seven-value request in which every field is required on read: a string, two signed ints, two
/// strings, an unsigned field and a trailing string, written and read in declaration order.
/// </summary>
public class RPC_REQ_LOG_MONEY_BILLING : IMetaStruct {
  public string   ticket = string.Empty;
  /// <summary>
  /// Signed 32-bit, like error_code, and carried by WriteI32 and ReadI32, so negative values
  /// round-trip.
  /// </summary>
  public int      status = 0;
  public int      error_code = 0;
  public string   item_id = string.Empty;
  public string   transaction_id = string.Empty;
  /// <summary>
  /// Unsigned 32-bit, carried by WriteU32 and ReadU32, with a range of 0 to 4294967295.
  /// </summary>
  public uint     time_stamp = 0;
  public string   extra_info = string.Empty;

  public static uint STATIC_CLASS_ID = 30046908u;

  public uint    CLASS_ID() {
    return 30046908u;
  }

  public string  CLASS_NAME() {
    return "RPC_REQ_LOG_MONEY_BILLING";
  }

  public void    reset() {
    this.ticket = string.Empty;
    this.status = 0;
    this.error_code = 0;
    this.item_id = string.Empty;
    this.transaction_id = string.Empty;
    this.time_stamp = 0;
    this.extra_info = string.Empty;
  }

  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_REQ_LOG_MONEY_BILLING)other);
  }

  public void          copyFrom(RPC_REQ_LOG_MONEY_BILLING other) {
    this.reset();
    this.ticket = other.ticket;
    this.status = other.status;
    this.error_code = other.error_code;
    this.item_id = other.item_id;
    this.transaction_id = other.transaction_id;
    this.time_stamp = other.time_stamp;
    this.extra_info = other.extra_info;
  }

  public virtual IMetaStruct clone() {
    var result = new RPC_REQ_LOG_MONEY_BILLING(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    // The count of 7 matches the seven writes, whose types in order are string, I32, I32, string,
    // string, U32, string.
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    return  writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = writer.WriteString(this.ticket)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteI32(this.status)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteI32(this.error_code)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.item_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.transaction_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteU32(this.time_stamp)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.extra_info)) != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    this.reset();
    // Unlike the check requests with optional tails, this method has no optional handling.
    // NOT_FOUND on any field, extra_info included, is logged and returned as a failure.
    if ((err = reader.ReadString(ref this.ticket)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_LOG_MONEY_BILLING.ticket', " + err);
      return err;
    }
    if ((err = reader.ReadI32(ref this.status)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_LOG_MONEY_BILLING.status', " + err);
      return err;
    }
    if ((err = reader.ReadI32(ref this.error_code)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_LOG_MONEY_BILLING.error_code', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.item_id)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_LOG_MONEY_BILLING.item_id', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.transaction_id)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_LOG_MONEY_BILLING.transaction_id', " + err);
      return err;
    }
    // time_stamp must be readable as a U32. Any failure stops the read before extra_info, which
    // stays empty.
    if ((err = reader.ReadU32(ref this.time_stamp)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_LOG_MONEY_BILLING.time_stamp', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.extra_info)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_LOG_MONEY_BILLING.extra_info', " + err);
      return err;
    }
    return err;
  }

  public virtual int getFieldsCount() {
    return 7;
  }

    public RPC_REQ_LOG_MONEY_BILLING() {
    }
}
/// <summary>
/// A response with no fields. It still serializes as an array header with count 0 followed by
/// EndArray, and reading expects such an empty array to be present.
/// </summary>
public class RPC_RSP_LOG_MONEY_BILLING : IMetaStruct {

  /// <summary>
  /// As in the other classes, CLASS_ID returns its own literal, so this static and CLASS_ID stay
  /// equal only while neither is changed alone.
  /// </summary>
  public static uint STATIC_CLASS_ID = 47041556u;

  public uint    CLASS_ID() {
    return 47041556u;
  }

  public string  CLASS_NAME() {
    return "RPC_RSP_LOG_MONEY_BILLING";
  }

  /// <summary>
  /// With no fields, reset has nothing to clear. copyFrom and readFields still call it, keeping the
  /// same shape as the other classes.
  /// </summary>
  public void    reset() {
  }

  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_RSP_LOG_MONEY_BILLING)other);
  }

  /// <summary>
  /// There is nothing to copy, so the call leaves this instance unchanged. The cast in copy still
  /// rejects any other IMetaStruct type.
  /// </summary>
  public void          copyFrom(RPC_RSP_LOG_MONEY_BILLING other) {
    this.reset();
  }

  public virtual IMetaStruct clone() {
    var result = new RPC_RSP_LOG_MONEY_BILLING(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    return  writer.EndArray();
  }

  /// <summary>
  /// Nothing is written, so write emits only a zero-count array header and its end.
  /// </summary>
  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    // A missing array still turns NOT_FOUND into TYPE_MISMATCH, so even this empty message must be
    // present as an array to read OK.
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  /// <summary>
  /// Always returns OK and takes no values from the reader.
  /// </summary>
  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    this.reset();
    return err;
  }

  public virtual int getFieldsCount() {
    return 0;
  }

    public RPC_RSP_LOG_MONEY_BILLING() {
    }
}
/// <summary>
/// A seven-value request. The first five fields, gold included, are required on read; only table_id
/// and user_currency form an optional tail.
/// </summary>
public class RPC_REQ_CHECK_IAP_IOS : IMetaStruct {
  public string   ticket = string.Empty;
  public string   receipt = string.Empty;
  public string   tx_id = string.Empty;
  public string   sku = string.Empty;
  /// <summary>
  /// Unsigned 32-bit, like gold in the nine-value request. Here, though, NOT_FOUND on it is a
  /// failure rather than an OK early return.
  /// </summary>
  public uint     gold = 0;
  public string   table_id = string.Empty;
  public string   user_currency = string.Empty;

  public static uint STATIC_CLASS_ID = 257744920u;

  public uint    CLASS_ID() {
    return 257744920u;
  }

  public string  CLASS_NAME() {
    return "RPC_REQ_CHECK_IAP_IOS";
  }

  public void    reset() {
    this.ticket = string.Empty;
    this.receipt = string.Empty;
    this.tx_id = string.Empty;
    this.sku = string.Empty;
    this.gold = 0;
    this.table_id = string.Empty;
    this.user_currency = string.Empty;
  }

  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_REQ_CHECK_IAP_IOS)other);
  }

  public void          copyFrom(RPC_REQ_CHECK_IAP_IOS other) {
    this.reset();
    this.ticket = other.ticket;
    this.receipt = other.receipt;
    this.tx_id = other.tx_id;
    this.sku = other.sku;
    this.gold = other.gold;
    this.table_id = other.table_id;
    this.user_currency = other.user_currency;
  }

  public virtual IMetaStruct clone() {
    var result = new RPC_REQ_CHECK_IAP_IOS(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    // The header count is 7: four strings, the U32 gold, then two strings, matching writeFields.
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    return  writer.EndArray();
  }

  /// <summary>
  /// The order ticket, receipt, tx_id, sku, gold, table_id, user_currency must stay in step with
  /// readFields. Every field is always written, even when empty.
  /// </summary>
  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = writer.WriteString(this.ticket)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.receipt)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.tx_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.sku)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteU32(this.gold)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.table_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.user_currency)) != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    this.reset();
    if ((err = reader.ReadString(ref this.ticket)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_IOS.ticket', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.receipt)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_IOS.receipt', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.tx_id)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_IOS.tx_id', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.sku)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_IOS.sku', " + err);
      return err;
    }
    // gold is required here. Any non-OK code, NOT_FOUND included, is logged and returned, which
    // leaves table_id and user_currency empty.
    if ((err = reader.ReadU32(ref this.gold)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_IOS.gold', " + err);
      return err;
    }
    // table_id is optional. NOT_FOUND logs a warning and returns OK at once, so user_currency is
    // not attempted and stays empty. For example, the first five fields read fine and this one is
    // NOT_FOUND: the result is OK with both tail strings empty.
    if ((err = reader.ReadString(ref this.table_id)) != MetaIoError.OK) {
      if (err == MetaIoError.NOT_FOUND) {
        MetaHelper.LogWarn("Missing optional field'RPC_REQ_CHECK_IAP_IOS.table_id'");
        return MetaIoError.OK;
      }
      else {
        MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_IOS.table_id', " + err);
        return err;
      }
    }
    // This is the last optional field. NOT_FOUND returns OK with the six earlier fields filled,
    // while any other code is logged as an error and returned.
    if ((err = reader.ReadString(ref this.user_currency)) != MetaIoError.OK) {
      if (err == MetaIoError.NOT_FOUND) {
        MetaHelper.LogWarn("Missing optional field'RPC_REQ_CHECK_IAP_IOS.user_currency'");
        return MetaIoError.OK;
      }
      else {
        MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_IOS.user_currency', " + err);
        return err;
      }
    }
    return err;
  }

  public virtual int getFieldsCount() {
    return 7;
  }

    public RPC_REQ_CHECK_IAP_IOS() {
    }
}
/// <summary>
/// Same layout as the other error-only response, one signed 32-bit value in a one-element array.
/// The two types differ only by class name and class ID.
/// </summary>
public class RPC_RSP_CHECK_IAP_IOS : IMetaStruct {
  public int     error;

  public static uint STATIC_CLASS_ID = 51473546u;

  public uint    CLASS_ID() {
    return 51473546u;
  }

  public string  CLASS_NAME() {
    return "RPC_RSP_CHECK_IAP_IOS";
  }

  public void    reset() {
    this.error = 0;
  }

  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_RSP_CHECK_IAP_IOS)other);
  }

  public void          copyFrom(RPC_RSP_CHECK_IAP_IOS other) {
    this.reset();
    this.error = other.error;
  }

  public virtual IMetaStruct clone() {
    var result = new RPC_RSP_CHECK_IAP_IOS(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    // The single I32 written by writeFields gives a header count of 1.
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    return  writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = writer.WriteI32(this.error)) != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    this.reset();
    // error is required. Any non-OK code from ReadI32, NOT_FOUND included, fails the read.
    if ((err = reader.ReadI32(ref this.error)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_RSP_CHECK_IAP_IOS.error', " + err);
      return err;
    }
    return err;
  }

  public virtual int getFieldsCount() {
    return 1;
  }

    public RPC_RSP_CHECK_IAP_IOS() {
    }
}
/// <summary>
/// A seven-value request of four strings, the U32 gold and two strings. Unlike the two other check
/// requests, all seven fields are required on read, so there is no optional tail.
/// </summary>
public class RPC_REQ_CHECK_IAP_AMAZON : IMetaStruct {
  public string   ticket = string.Empty;
  public string   amzn_receipt = string.Empty;
  public string   amzn_user_id = string.Empty;
  public string   sku = string.Empty;
  /// <summary>
  /// Unsigned 32-bit, carried by WriteU32 and ReadU32. reset returns it to 0.
  /// </summary>
  public uint     gold = 0;
  public string   table_id = string.Empty;
  public string   user_currency = string.Empty;

  public static uint STATIC_CLASS_ID = 184164212u;

  public uint    CLASS_ID() {
    return 184164212u;
  }

  public string  CLASS_NAME() {
    return "RPC_REQ_CHECK_IAP_AMAZON";
  }

  public void    reset() {
    this.ticket = string.Empty;
    this.amzn_receipt = string.Empty;
    this.amzn_user_id = string.Empty;
    this.sku = string.Empty;
    this.gold = 0;
    this.table_id = string.Empty;
    this.user_currency = string.Empty;
  }

  public virtual void copy(IMetaStruct other) {
    this.copyFrom((RPC_REQ_CHECK_IAP_AMAZON)other);
  }

  public void          copyFrom(RPC_REQ_CHECK_IAP_AMAZON other) {
    this.reset();
    this.ticket = other.ticket;
    this.amzn_receipt = other.amzn_receipt;
    this.amzn_user_id = other.amzn_user_id;
    this.sku = other.sku;
    this.gold = other.gold;
    this.table_id = other.table_id;
    this.user_currency = other.user_currency;
  }

  public virtual IMetaStruct clone() {
    var result = new RPC_REQ_CHECK_IAP_AMAZON(); 
    result.copy(this);
    return result;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    // The count of 7 covers the seven writes in writeFields, in declaration order.
    err = writer.BeginArray(this.getFieldsCount());
    if (err != MetaIoError.OK) {
      return err;
    }
    err = this.writeFields(writer);
    if (err != MetaIoError.OK) {
      return err;
    }
    return  writer.EndArray();
  }

  /// <summary>
  /// Written in the order ticket, amzn_receipt, amzn_user_id, sku, gold, table_id, user_currency.
  /// readFields expects the same order.
  /// </summary>
  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = writer.WriteString(this.ticket)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.amzn_receipt)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.amzn_user_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.sku)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteU32(this.gold)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.table_id)) != MetaIoError.OK) {
      return err;
    }
    if ((err = writer.WriteString(this.user_currency)) != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return err != MetaIoError.NOT_FOUND? err : MetaIoError.TYPE_MISMATCH;
    }
    err = this.readFields(reader);
    if (err != MetaIoError.OK) {
      return err;
    }
    err = reader.EndArray();
    if (err != MetaIoError.OK) {
      return err;
    }
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    this.reset();
    if ((err = reader.ReadString(ref this.ticket)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_AMAZON.ticket', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.amzn_receipt)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_AMAZON.amzn_receipt', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.amzn_user_id)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_AMAZON.amzn_user_id', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.sku)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_AMAZON.sku', " + err);
      return err;
    }
    // gold is required here, as in the seven-value request above it. A failure leaves table_id and
    // user_currency empty.
    if ((err = reader.ReadU32(ref this.gold)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_AMAZON.gold', " + err);
      return err;
    }
    // table_id and user_currency are required here, unlike the matching fields in the two other
    // check requests. NOT_FOUND fails the read instead of returning OK.
    if ((err = reader.ReadString(ref this.table_id)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_AMAZON.table_id', " + err);
      return err;
    }
    if ((err = reader.ReadString(ref this.user_currency)) != MetaIoError.OK) {
      MetaHelper.LogError("Failed read 'RPC_REQ_CHECK_IAP_AMAZON.user_currency', " + err);
      return err;
    }
    return err;
  }

  /// <summary>
  /// Seven, matching writeFields. read never compares it with the values actually consumed.
  /// </summary>
  public virtual int getFieldsCount() {
    return 7;
  }

    public RPC_REQ_CHECK_IAP_AMAZON() {
    }
}
// Auto generated.
} // namespace game
