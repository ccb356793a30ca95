/*
 * Defines seven record structs that implement IMetaStruct and hold saved game data, and moves each
 * one to and from an IDataWriter or IDataReader. Each record is written as one array: BeginArray
 * with the field count, the fields in a fixed order from writeFields, then EndArray. read uses the
 * same framing around readFields. readFields always calls reset first, so defaults fill any field
 * the stream does not reach, and a FieldNotFound on an optional trailing field ends the read with
 * success. copy, copyFrom and clone copy field by field after a reset, getPrimaryId gives each
 * record's key, and I/O failures stop at the first error and return a MetaIoError code.
 */
using System;
using System.Reflection;

#pragma warning disable RECS0082 // Parameter has the same name as a member and hides it
#pragma warning disable CS3018   // CLS-compliance checking

using msg_handle_t= System.UInt32;
using msg_class_t = System.UInt32;

namespace game {
	// *INDENT-OFF*

// ==========================================================
// USER TYPES

// ----------------------------------------------------------
// TYPE STRUCT DataDungeon
// ----------------------------------------------------------


    public struct DataDungeon : IMetaStruct {

        /// <summary>
        /// Static field holding the same value that CLASS_ID returns; the two must stay equal.
        /// </summary>
        public static uint    STATIC_CLASS_ID = 0x0F167F41;

        /// <summary>
        /// CLASS_ID and CLASS_NAME hardcode the id constant and the name string, so renaming the
        /// struct does not change CLASS_NAME unless this literal is edited too.
        /// </summary>
        public  uint CLASS_ID() { return 0x0F167F41; }
        public  string CLASS_NAME() { return "DataDungeon"; }

        
	    /// <summary>
	    /// All eight fields are uint and use the U32 calls. The wire layout comes from the call
	    /// order in writeFields and readFields, not from the order of these declarations.
	    /// </summary>
	    public uint player_id ;
	    public uint id ;
	    public uint difficulty ;
	    public uint difficults_done ;
	    public uint collected ;
	    public uint curr_level ;
	    public uint start_stamp ;
	    public uint new_star ;


        /// <summary>
        /// Every field returns to 0. readFields and copyFrom both depend on this, so a new field
        /// must get its default here, or a read that stops early leaves it holding an old value.
        /// </summary>
        public void reset() {
		    player_id = 0U;
		    id = 0U;
		    difficulty = 0U;
		    difficults_done = 0U;
		    collected = 0U;
		    curr_level = 0U;
		    start_stamp = 0U;
		    new_star = 0U;
	    }

        /// <summary>
        /// Casting to DataDungeon throws InvalidCastException if another IMetaStruct type is
        /// passed, and a null argument also throws when it is unboxed.
        /// </summary>
        public void copy(IMetaStruct other) {
            copyFrom((DataDungeon)other);
        }
		
        /// <summary>
        /// reset() before copying has no effect once every field is assigned, but it keeps any new
        /// field at its default if the field is not added to the copy.
        /// </summary>
        public void copyFrom(DataDungeon other) {
		    reset();
		    player_id = other.player_id;
		    id = other.id;
		    difficulty = other.difficulty;
		    difficults_done = other.difficults_done;
		    collected = other.collected;
		    curr_level = other.curr_level;
		    start_stamp = other.start_stamp;
		    new_star = other.new_star;
	    }

        /// <summary>
        /// clone() returns a boxed copy. Since this is a struct, changes to the result do not
        /// affect this value.
        /// </summary>
        public IMetaStruct clone() {
            var other = new DataDungeon();
            // other is a local variable, so copy changes it in place. Passing this boxes the
            // current value into IMetaStruct, and copy unboxes it again, so other ends up with
            // equal field values.
            other.copy(this);
            return other;
        }


        /// <summary>
        /// If BeginArray or writeFields fails, write returns at once and EndArray is never called,
        /// so the array stays open in the writer.
        /// </summary>
        public MetaIoError write(IDataWriter writer) {
            
            // The count passed to BeginArray must match the number of writes in writeFields;
            // adding a field means changing both, plus getFieldsCount.
            var error = writer.BeginArray(this.getFieldsCount());
            // For DataDungeon this opens an array of 8, one slot for each WriteU32 call in
            // writeFields.
            if (error != MetaIoError.None) { return error; }

            error = writeFields(writer);
            if (error != MetaIoError.None) { return error; }

            // EndArray's own result is returned directly, so None here means all three steps
            // succeeded.
            return writer.EndArray();
        }

        /// <summary>
        /// Writes fields in the same order readFields reads them; reordering either side breaks old
        /// data. The method stops at the first writer error.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {

            MetaIoError error = MetaIoError.None;

		    error = writer.WriteU32(this.player_id);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.id);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.difficulty);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.difficults_done);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.collected);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.curr_level);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.start_stamp);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.new_star);
		    if (error != MetaIoError.None) { return error; }

            return error;
        }
        
        /// <summary>
        /// readFields runs between BeginArray and EndArray. An error from readFields returns before
        /// EndArray, so the reader is left inside the array.
        /// </summary>
        public MetaIoError read(IDataReader reader) {

            var error = MetaIoError.None;

            error = reader.BeginArray();
            // A FieldNotFound at the array start is reported as FoundDiffType, so callers can tell
            // a missing nested record apart from a missing trailing field, which readFields may
            // accept as optional.
            if (error != MetaIoError.None) { return (error == MetaIoError.FieldNotFound) ? MetaIoError.FoundDiffType : error; }

            // If readFields returns early with None because an optional trailing field was
            // missing, control still goes on to EndArray below.
            error = readFields(reader);
            if (error != MetaIoError.None) { return error; }

            error = reader.EndArray();
            if (error != MetaIoError.None) { return error; }
            
            return error;
        }

        /// <summary>
        /// Fields are read in the writeFields order, and each failure logs the field name with the
        /// error code. For example, if the read fails on collected, player_id, id, difficulty and
        /// difficults_done keep their stream values, while curr_level, start_stamp and new_star
        /// stay at 0 from reset().
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            
            var error = MetaIoError.None;

            // reset() runs before any field is read, so fields after a failed or missing one keep
            // their defaults instead of stale values from an earlier read.
            reset();

		    if ((error = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataDungeon.player_id', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataDungeon.id', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref difficulty)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataDungeon.difficulty', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref difficults_done)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataDungeon.difficults_done', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref collected)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataDungeon.collected', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref curr_level)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataDungeon.curr_level', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref start_stamp)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataDungeon.start_stamp', " + error);
			    return error;
            }

		    // new_star is optional: older data that ends after start_stamp still reads
		    // successfully, with new_star left at 0. Other errors on this field fail the read as
		    // usual.
		    if ((error = reader.ReadU32(ref new_star)) != MetaIoError.None) {
                if (error == MetaIoError.FieldNotFound) {
					MetaHelper.LogWarn("Missing optional field'DataDungeon.new_star'");

					return MetaIoError.None;
				}
                MetaHelper.LogError("Failed read 'DataDungeon.new_star', " + error);
			    return error;
            }
            
            // Reaching this point means every read returned None, so error is None.
            return error;
        }

        /// <summary>
        /// Must equal the number of values written by writeFields (8). Keep it in step when adding
        /// fields.
        /// </summary>
        public int getFieldsCount() { return 8; }

        /// <summary>
        /// The key is id alone; player_id plays no part in it.
        /// </summary>
        public uint getPrimaryId() { 
            return id;
        }
    }

// ----------------------------------------------------------
// TYPE STRUCT DataTreasureSearchDungeon
// ----------------------------------------------------------


    public struct DataTreasureSearchDungeon : IMetaStruct {

        public static uint    STATIC_CLASS_ID = 0x0ECE9495;

        /// <summary>
        /// Same identity pattern as DataDungeon: the static field and CLASS_ID carry one constant,
        /// and CLASS_NAME holds the type name.
        /// </summary>
        public  uint CLASS_ID() { return 0x0ECE9495; }
        public  string CLASS_NAME() { return "DataTreasureSearchDungeon"; }

        
	    /// <summary>
	    /// There are ten fields. difficulty and random_seed are int and use the I32 calls; every
	    /// other field is uint and uses U32.
	    /// </summary>
	    public uint player_id ;
	    public uint id ;
	    public int difficulty ;
	    public uint difficults_done ;
	    public uint curr_level ;
	    public uint current_room_index ;
	    public uint reward_room_index ;
	    public uint rooms_completed ;
	    public uint last_played_room_levels_index ;
	    public int random_seed ;


        public void reset() {
		    player_id = 0U;
		    id = 0U;
		    // difficulty resets to -1, not 0, so a record that is read or copied after reset()
		    // starts at -1 until the stream supplies a value. This is why difficulty is signed and
		    // written with WriteI32 while the other counters are unsigned.
		    difficulty = -1;
		    difficults_done = 0U;
		    curr_level = 0U;
		    current_room_index = 0U;
		    reward_room_index = 0U;
		    rooms_completed = 0U;
		    last_played_room_levels_index = 0U;
		    // 0 is also the random_seed value that an older record without that field reads as.
		    random_seed = 0;
	    }

        public void copy(IMetaStruct other) {
            copyFrom((DataTreasureSearchDungeon)other);
        }
		
        /// <summary>
        /// reset() sets difficulty to -1 first, but the assignment below overwrites it, so the copy
        /// keeps the source's difficulty whatever it is, including -1.
        /// </summary>
        public void copyFrom(DataTreasureSearchDungeon other) {
		    reset();
		    player_id = other.player_id;
		    id = other.id;
		    difficulty = other.difficulty;
		    difficults_done = other.difficults_done;
		    curr_level = other.curr_level;
		    current_room_index = other.current_room_index;
		    reward_room_index = other.reward_room_index;
		    rooms_completed = other.rooms_completed;
		    last_played_room_levels_index = other.last_played_room_levels_index;
		    random_seed = other.random_seed;
	    }

        public IMetaStruct clone() {
            var other = new DataTreasureSearchDungeon();
            // As in DataDungeon.clone, the local other is changed by copy and then boxed on
            // return.
            other.copy(this);
            return other;
        }


        /// <summary>
        /// Opens an array of 10, one slot for each of the ten Write calls in writeFields.
        /// </summary>
        public MetaIoError write(IDataWriter writer) {
            
            var error = writer.BeginArray(this.getFieldsCount());
            if (error != MetaIoError.None) { return error; }

            error = writeFields(writer);
            if (error != MetaIoError.None) { return error; }

            return writer.EndArray();
        }

        /// <summary>
        /// Field order matches readFields. difficulty and random_seed are signed and use the I32
        /// calls on both sides.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {

            MetaIoError error = MetaIoError.None;

		    error = writer.WriteU32(this.player_id);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.id);
		    if (error != MetaIoError.None) { return error; }

		    // WriteI32 keeps the sign, so a difficulty of -1 round-trips as -1.
		    error = writer.WriteI32(this.difficulty);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.difficults_done);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.curr_level);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.current_room_index);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.reward_room_index);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.rooms_completed);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.last_played_room_levels_index);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteI32(this.random_seed);
		    if (error != MetaIoError.None) { return error; }

            return error;
        }
        
        /// <summary>
        /// Framing matches DataDungeon.read: FieldNotFound at the array start is returned as
        /// FoundDiffType, and any other BeginArray error is returned as it is.
        /// </summary>
        public MetaIoError read(IDataReader reader) {

            var error = MetaIoError.None;

            error = reader.BeginArray();
            if (error != MetaIoError.None) { return (error == MetaIoError.FieldNotFound) ? MetaIoError.FoundDiffType : error; }

            error = readFields(reader);
            if (error != MetaIoError.None) { return error; }

            error = reader.EndArray();
            if (error != MetaIoError.None) { return error; }
            
            return error;
        }

        /// <summary>
        /// Because reset() runs first, a read that fails before difficulty ends with difficulty at
        /// -1, not 0, while the other unread fields are 0.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            
            var error = MetaIoError.None;

            reset();

		    if ((error = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.player_id', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.id', " + error);
			    return error;
            }

		    // ReadI32 here pairs with WriteI32 in writeFields; changing either side to a U32 call
		    // would make the two sides disagree on this field's type.
		    if ((error = reader.ReadI32(ref difficulty)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.difficulty', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref difficults_done)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.difficults_done', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref curr_level)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.curr_level', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref current_room_index)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.current_room_index', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref reward_room_index)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.reward_room_index', " + error);
			    return error;
            }

		    // Fields from current_room_index through last_played_room_levels_index are required,
		    // so a record that ends among them fails with the error logged.
		    if ((error = reader.ReadU32(ref rooms_completed)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.rooms_completed', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref last_played_room_levels_index)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.last_played_room_levels_index', " + error);
			    return error;
            }

		    // random_seed is the only optional field in this record; when the data ends before it,
		    // the read succeeds with random_seed left at 0 from reset(). Any error other than
		    // FieldNotFound is still logged and returned.
		    if ((error = reader.ReadI32(ref random_seed)) != MetaIoError.None) {
                if (error == MetaIoError.FieldNotFound) {
					MetaHelper.LogWarn("Missing optional field'DataTreasureSearchDungeon.random_seed'");

					return MetaIoError.None;
				}
                MetaHelper.LogError("Failed read 'DataTreasureSearchDungeon.random_seed', " + error);
			    return error;
            }
            
            return error;
        }

        /// <summary>
        /// Must equal the number of values written by writeFields (10).
        /// </summary>
        public int getFieldsCount() { return 10; }

        /// <summary>
        /// The key is id. player_id and random_seed do not affect it.
        /// </summary>
        public uint getPrimaryId() { 
            return id;
        }
    }

// ----------------------------------------------------------
// TYPE STRUCT DataUserSetting
// ----------------------------------------------------------


    public struct DataUserSetting : IMetaStruct {

        public static uint    STATIC_CLASS_ID = 0x0E8F0652;

        /// <summary>
        /// Same identity pattern: a fixed class id constant and the literal type name.
        /// </summary>
        public  uint CLASS_ID() { return 0x0E8F0652; }
        public  string CLASS_NAME() { return "DataUserSetting"; }

        
	    /// <summary>
	    /// The order is id, value, player_id. player_id comes last here, unlike most records in
	    /// this file, which lets it be read as an optional trailing field.
	    /// </summary>
	    public uint id ;
	    public int value ;
	    public uint player_id ;


        public void reset() {
		    id = 0U;
		    // value is signed and resets to 0, the same default the unsigned fields get.
		    value = 0;
		    player_id = 0U;
	    }

        public void copy(IMetaStruct other) {
            copyFrom((DataUserSetting)other);
        }
		
        public void copyFrom(DataUserSetting other) {
		    // reset() runs before the three assignments; since all three fields are assigned, the
		    // result equals other.
		    reset();
		    id = other.id;
		    value = other.value;
		    player_id = other.player_id;
	    }

        public IMetaStruct clone() {
            var other = new DataUserSetting();
            other.copy(this);
            return other;
        }


        public MetaIoError write(IDataWriter writer) {
            
            // Opens an array of 3: id, value and player_id.
            var error = writer.BeginArray(this.getFieldsCount());
            if (error != MetaIoError.None) { return error; }

            error = writeFields(writer);
            if (error != MetaIoError.None) { return error; }

            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer) {

            MetaIoError error = MetaIoError.None;

		    error = writer.WriteU32(this.id);
		    if (error != MetaIoError.None) { return error; }

		    // value is int, so it goes out through WriteI32, matching ReadI32 in readFields.
		    error = writer.WriteI32(this.value);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.player_id);
		    if (error != MetaIoError.None) { return error; }

            return error;
        }
        
        public MetaIoError read(IDataReader reader) {

            var error = MetaIoError.None;

            error = reader.BeginArray();
            // FieldNotFound at the array start becomes FoundDiffType, as in the other records.
            if (error != MetaIoError.None) { return (error == MetaIoError.FieldNotFound) ? MetaIoError.FoundDiffType : error; }

            error = readFields(reader);
            if (error != MetaIoError.None) { return error; }

            error = reader.EndArray();
            if (error != MetaIoError.None) { return error; }
            
            return error;
        }

        /// <summary>
        /// id and value are required. A failure on either logs and returns, and player_id stays at
        /// 0.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            
            var error = MetaIoError.None;

            reset();

		    // id is read first, so the key is set before the optional player_id is reached.
		    if ((error = reader.ReadU32(ref id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataUserSetting.id', " + error);
			    return error;
            }

		    if ((error = reader.ReadI32(ref value)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataUserSetting.value', " + error);
			    return error;
            }

		    // player_id is optional; a record holding only id and value reads successfully with
		    // player_id left at 0.
		    if ((error = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                if (error == MetaIoError.FieldNotFound) {
					MetaHelper.LogWarn("Missing optional field'DataUserSetting.player_id'");

					return MetaIoError.None;
				}
                MetaHelper.LogError("Failed read 'DataUserSetting.player_id', " + error);
			    return error;
            }
            
            return error;
        }

        /// <summary>
        /// Must equal the number of values written by writeFields (3).
        /// </summary>
        public int getFieldsCount() { return 3; }

        /// <summary>
        /// The key is id, so a record read without player_id still has a key.
        /// </summary>
        public uint getPrimaryId() { 
            return id;
        }
    }

// ----------------------------------------------------------
// TYPE STRUCT DataMigrate
// ----------------------------------------------------------


    public struct DataMigrate : IMetaStruct {

        public static uint    STATIC_CLASS_ID = 0x0DA08760;

        /// <summary>
        /// Same identity pattern as the other records: a constant class id and the type name.
        /// </summary>
        public  uint CLASS_ID() { return 0x0DA08760; }
        public  string CLASS_NAME() { return "DataMigrate"; }

        
	    /// <summary>
	    /// id, player_id and uid are all uint and go on the wire in this order.
	    /// </summary>
	    public uint id ;
	    public uint player_id ;
	    public uint uid ;


        public void reset() {
		    id = 0U;
		    player_id = 0U;
		    uid = 0U;
	    }

        public void copy(IMetaStruct other) {
            copyFrom((DataMigrate)other);
        }
		
        /// <summary>
        /// All three fields are copied after reset(), so the result equals other.
        /// </summary>
        public void copyFrom(DataMigrate other) {
		    reset();
		    id = other.id;
		    player_id = other.player_id;
		    uid = other.uid;
	    }

        public IMetaStruct clone() {
            var other = new DataMigrate();
            other.copy(this);
            return other;
        }


        public MetaIoError write(IDataWriter writer) {
            
            // Opens an array of 3 for id, player_id and uid.
            var error = writer.BeginArray(this.getFieldsCount());
            if (error != MetaIoError.None) { return error; }

            error = writeFields(writer);
            if (error != MetaIoError.None) { return error; }

            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer) {

            MetaIoError error = MetaIoError.None;

		    error = writer.WriteU32(this.id);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.player_id);
		    if (error != MetaIoError.None) { return error; }

		    // uid is written last, as the third value in the array.
		    error = writer.WriteU32(this.uid);
		    if (error != MetaIoError.None) { return error; }

            return error;
        }
        
        public MetaIoError read(IDataReader reader) {

            var error = MetaIoError.None;

            error = reader.BeginArray();
            // As in the other records, a missing array start is returned as FoundDiffType.
            if (error != MetaIoError.None) { return (error == MetaIoError.FieldNotFound) ? MetaIoError.FoundDiffType : error; }

            error = readFields(reader);
            if (error != MetaIoError.None) { return error; }

            error = reader.EndArray();
            if (error != MetaIoError.None) { return error; }
            
            return error;
        }

        /// <summary>
        /// All three fields are required; a record with any of them missing fails to read.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            
            var error = MetaIoError.None;

            reset();

		    if ((error = reader.ReadU32(ref id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataMigrate.id', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataMigrate.player_id', " + error);
			    return error;
            }

		    // uid is the last field but not optional: a FieldNotFound here is logged as an error
		    // and returned, unlike the trailing fields of DataDungeon or DataUserSetting.
		    if ((error = reader.ReadU32(ref uid)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataMigrate.uid', " + error);
			    return error;
            }
            
            // Reaching this point means all three reads succeeded, and error is None.
            return error;
        }

        /// <summary>
        /// Must equal the number of values written by writeFields (3).
        /// </summary>
        public int getFieldsCount() { return 3; }

        /// <summary>
        /// The key is id, not player_id or uid.
        /// </summary>
        public uint getPrimaryId() { 
            return id;
        }
    }

// ----------------------------------------------------------
// TYPE STRUCT DataPotionCraftLevel
// ----------------------------------------------------------


    public struct DataPotionCraftLevel : IMetaStruct {

        public static uint    STATIC_CLASS_ID = 0x00462CC7;

        /// <summary>
        /// Same identity pattern as the other records.
        /// </summary>
        public  uint CLASS_ID() { return 0x00462CC7; }
        public  string CLASS_NAME() { return "DataPotionCraftLevel"; }

        
	    /// <summary>
	    /// Same three-uint layout as DataManaLimit: player_id, level, xp. The two types differ only
	    /// in their class id, their name, and how readFields treats xp.
	    /// </summary>
	    public uint player_id ;
	    public uint level ;
	    public uint xp ;


        public void reset() {
		    player_id = 0U;
		    level = 0U;
		    xp = 0U;
	    }

        public void copy(IMetaStruct other) {
            copyFrom((DataPotionCraftLevel)other);
        }
		
        public void copyFrom(DataPotionCraftLevel other) {
		    // reset() then three assignments, so the copy equals other.
		    reset();
		    player_id = other.player_id;
		    level = other.level;
		    xp = other.xp;
	    }

        public IMetaStruct clone() {
            var other = new DataPotionCraftLevel();
            other.copy(this);
            return other;
        }


        public MetaIoError write(IDataWriter writer) {
            
            // Opens an array of 3 for player_id, level and xp.
            var error = writer.BeginArray(this.getFieldsCount());
            if (error != MetaIoError.None) { return error; }

            error = writeFields(writer);
            if (error != MetaIoError.None) { return error; }

            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer) {

            MetaIoError error = MetaIoError.None;

		    error = writer.WriteU32(this.player_id);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.level);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.xp);
		    if (error != MetaIoError.None) { return error; }

            return error;
        }
        
        public MetaIoError read(IDataReader reader) {

            var error = MetaIoError.None;

            error = reader.BeginArray();
            // A missing array start is reported as FoundDiffType here, unlike DataManaLimit.read.
            if (error != MetaIoError.None) { return (error == MetaIoError.FieldNotFound) ? MetaIoError.FoundDiffType : error; }

            error = readFields(reader);
            if (error != MetaIoError.None) { return error; }

            error = reader.EndArray();
            if (error != MetaIoError.None) { return error; }
            
            return error;
        }

        public MetaIoError readFields(IDataReader reader) {
            
            var error = MetaIoError.None;

            reset();

		    // player_id and level are required; a failure on either logs and returns with xp at 0.
		    if ((error = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPotionCraftLevel.player_id', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref level)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPotionCraftLevel.level', " + error);
			    return error;
            }

		    // xp is optional here, so a record with only player_id and level reads with xp at 0.
		    // DataManaLimit has the same layout but requires xp.
		    if ((error = reader.ReadU32(ref xp)) != MetaIoError.None) {
                if (error == MetaIoError.FieldNotFound) {
					MetaHelper.LogWarn("Missing optional field'DataPotionCraftLevel.xp'");

					return MetaIoError.None;
				}
                MetaHelper.LogError("Failed read 'DataPotionCraftLevel.xp', " + error);
			    return error;
            }
            
            return error;
        }

        /// <summary>
        /// Must equal the number of values written by writeFields (3).
        /// </summary>
        public int getFieldsCount() { return 3; }

        /// <summary>
        /// Keyed by player_id rather than by an id field, so at most one such record per player is
        /// expected under this key.
        /// </summary>
        public uint getPrimaryId() { 
            return player_id;
        }
    }

// ----------------------------------------------------------
// TYPE STRUCT DataManaLimit
// ----------------------------------------------------------


    public struct DataManaLimit : IMetaStruct {

        public static uint    STATIC_CLASS_ID = 0x02A14CAC;

        /// <summary>
        /// Same identity pattern, with a class id distinct from DataPotionCraftLevel's even though
        /// the fields match.
        /// </summary>
        public  uint CLASS_ID() { return 0x02A14CAC; }
        public  string CLASS_NAME() { return "DataManaLimit"; }

        
	    /// <summary>
	    /// player_id, level and xp are all uint and use the U32 calls in this order.
	    /// </summary>
	    public uint player_id ;
	    public uint level ;
	    public uint xp ;


        public void reset() {
		    player_id = 0U;
		    level = 0U;
		    xp = 0U;
	    }

        public void copy(IMetaStruct other) {
            copyFrom((DataManaLimit)other);
        }
		
        public void copyFrom(DataManaLimit other) {
		    // reset() then three assignments, so the copy equals other.
		    reset();
		    player_id = other.player_id;
		    level = other.level;
		    xp = other.xp;
	    }

        public IMetaStruct clone() {
            var other = new DataManaLimit();
            other.copy(this);
            return other;
        }


        public MetaIoError write(IDataWriter writer) {
            
            // Opens an array of 3 for player_id, level and xp.
            var error = writer.BeginArray(this.getFieldsCount());
            if (error != MetaIoError.None) { return error; }

            error = writeFields(writer);
            if (error != MetaIoError.None) { return error; }

            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer) {

            MetaIoError error = MetaIoError.None;

		    error = writer.WriteU32(this.player_id);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.level);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.xp);
		    if (error != MetaIoError.None) { return error; }

            return error;
        }
        
        public MetaIoError read(IDataReader reader) {

            var error = MetaIoError.None;

            error = reader.BeginArray();
            // Here FieldNotFound at the array start is reported as UnexpectedEndOfStream, while
            // every other record in this file reports FoundDiffType, so a caller matching on the
            // code sees a different value for this record.
            if (error != MetaIoError.None) { return (error == MetaIoError.FieldNotFound) ? MetaIoError.UnexpectedEndOfStream : error; }

            error = readFields(reader);
            if (error != MetaIoError.None) { return error; }

            error = reader.EndArray();
            if (error != MetaIoError.None) { return error; }
            
            return error;
        }

        public MetaIoError readFields(IDataReader reader) {
            
            var error = MetaIoError.None;

            reset();

		    // All three reads are required and log on failure; reset() has already set every field
		    // to 0.
		    if ((error = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataManaLimit.player_id', " + error);
			    return error;
            }

		    if ((error = reader.ReadU32(ref level)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataManaLimit.level', " + error);
			    return error;
            }

		    // Unlike DataPotionCraftLevel, xp is required here; a missing value fails the whole
		    // read.
		    if ((error = reader.ReadU32(ref xp)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataManaLimit.xp', " + error);
			    return error;
            }
            
            return error;
        }

        /// <summary>
        /// Must equal the number of values written by writeFields (3).
        /// </summary>
        public int getFieldsCount() { return 3; }

        /// <summary>
        /// Keyed by player_id, as in DataPotionCraftLevel.
        /// </summary>
        public uint getPrimaryId() { 
            return player_id;
        }
    }

// ----------------------------------------------------------
// TYPE STRUCT DataVar
// ----------------------------------------------------------


    public struct DataVar : IMetaStruct {

        public static uint    STATIC_CLASS_ID = 0x0B949C76;

        /// <summary>
        /// Same identity pattern as the other records.
        /// </summary>
        public  uint CLASS_ID() { return 0x0B949C76; }
        public  string CLASS_NAME() { return "DataVar"; }

        
	    /// <summary>
	    /// Eight fields of three kinds: two strings, four doubles and two uints.
	    /// </summary>
	    public string name ;
	    public double x ;
	    public double y ;
	    public double z ;
	    public double w ;
	    public string s ;
	    public uint player_id ;
	    public uint id ;


        public void reset() {
		    // Strings reset to string.Empty so that a record missing in the stream never leaves
		    // name or s null.
		    name = string.Empty;
		    // The four doubles reset to 0.0, which is also what they hold if the read fails before
		    // reaching them.
		    x = 0.0;
		    y = 0.0;
		    z = 0.0;
		    w = 0.0;
		    s = string.Empty;
		    player_id = 0U;
		    id = 0U;
	    }

        public void copy(IMetaStruct other) {
            copyFrom((DataVar)other);
        }
		
        /// <summary>
        /// Strings are immutable, so sharing the references with other is enough to give an
        /// independent copy.
        /// </summary>
        public void copyFrom(DataVar other) {
		    reset();
		    name = other.name;
		    x = other.x;
		    y = other.y;
		    z = other.z;
		    w = other.w;
		    s = other.s;
		    player_id = other.player_id;
		    id = other.id;
	    }

        public IMetaStruct clone() {
            // The local other starts from the default struct, with null strings, but copy runs
            // reset() and then assigns other's strings, so the returned value carries the source's
            // name and s.
            var other = new DataVar();
            other.copy(this);
            return other;
        }


        public MetaIoError write(IDataWriter writer) {
            
            // Opens an array of 8, matching the two WriteString, four WriteDouble and two WriteU32
            // calls.
            var error = writer.BeginArray(this.getFieldsCount());
            if (error != MetaIoError.None) { return error; }

            error = writeFields(writer);
            if (error != MetaIoError.None) { return error; }

            return writer.EndArray();
        }

        /// <summary>
        /// name and s come first as strings, then four doubles, then the two ids. Field order
        /// matches readFields.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {

            MetaIoError error = MetaIoError.None;

		    // The body goes out as name, x, y, z, w, s, player_id, id. The string s sits between
		    // the doubles and the ids, and readFields expects the same sequence.
		    error = writer.WriteString(this.name);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteDouble(this.x);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteDouble(this.y);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteDouble(this.z);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteDouble(this.w);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteString(this.s);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.player_id);
		    if (error != MetaIoError.None) { return error; }

		    error = writer.WriteU32(this.id);
		    if (error != MetaIoError.None) { return error; }

            return error;
        }
        
        public MetaIoError read(IDataReader reader) {

            var error = MetaIoError.None;

            error = reader.BeginArray();
            // A missing array start becomes FoundDiffType, as in the other records.
            if (error != MetaIoError.None) { return (error == MetaIoError.FieldNotFound) ? MetaIoError.FoundDiffType : error; }

            error = readFields(reader);
            if (error != MetaIoError.None) { return error; }

            error = reader.EndArray();
            if (error != MetaIoError.None) { return error; }
            
            return error;
        }

        /// <summary>
        /// Every field up to s is required. A failure there logs and returns, with the later fields
        /// at their reset values and the strings at string.Empty.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            
            var error = MetaIoError.None;

            reset();

		    // name is passed by ref and starts as string.Empty from reset() before the reader
		    // fills it.
		    if ((error = reader.ReadString(ref name)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataVar.name', " + error);
			    return error;
            }

		    if ((error = reader.ReadDouble(ref x)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataVar.x', " + error);
			    return error;
            }

		    if ((error = reader.ReadDouble(ref y)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataVar.y', " + error);
			    return error;
            }

		    if ((error = reader.ReadDouble(ref z)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataVar.z', " + error);
			    return error;
            }

		    if ((error = reader.ReadDouble(ref w)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataVar.w', " + error);
			    return error;
            }

		    if ((error = reader.ReadString(ref s)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataVar.s', " + error);
			    return error;
            }

		    // Optional trailing fields: if player_id is absent, the read stops here with success,
		    // so id also keeps its reset value of 0 and getPrimaryId returns 0. Once player_id is
		    // present, a missing id is likewise tolerated, but any other error on either field
		    // still fails the read.
		    if ((error = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                if (error == MetaIoError.FieldNotFound) {
					MetaHelper.LogWarn("Missing optional field'DataVar.player_id'");

					return MetaIoError.None;
				}
                MetaHelper.LogError("Failed read 'DataVar.player_id', " + error);
			    return error;
            }

		    // Example: a stream holding name, four doubles, s and player_id 7 but no id reads with
		    // success, with player_id 7, id 0 and a warning logged.
		    if ((error = reader.ReadU32(ref id)) != MetaIoError.None) {
                if (error == MetaIoError.FieldNotFound) {
					MetaHelper.LogWarn("Missing optional field'DataVar.id'");

					return MetaIoError.None;
				}
                MetaHelper.LogError("Failed read 'DataVar.id', " + error);
			    return error;
            }
            
            // Reaching this point means all eight fields were read, and error is None.
            return error;
        }

        /// <summary>
        /// Must equal the number of values written by writeFields (8).
        /// </summary>
        public int getFieldsCount() { return 8; }

        /// <summary>
        /// The key is id, which stays 0 for any record read without player_id or without id.
        /// </summary>
        public uint getPrimaryId() { 
            return id;
        }
    }

    
	// *INDENT-ON*
}
