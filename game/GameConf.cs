/*
 * Defines four serializable configuration records. The first holds seven sound entries for attack
 * outcomes. The second holds a relative-difficulty entry with localized titles and stat deltas.
 * The last two pair a level with an armor value or a dps value. All four follow one pattern: reset
 * restores defaults, copyFrom resets and then copies, clone copies into a fresh instance, and
 * write/read wrap writeFields/readFields in an array whose header holds getFieldsCount entries.
 * Fields are written and read by position only, so the order in writeFields, the order in
 * readFields and getFieldsCount must change together.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// A value type whose seven members are ConfSound entries, one per attack outcome. Each entry is
/// serialized as a nested structure through its own IMetaStruct methods.
/// </summary>
public struct ConfAttackSoundFX : IMetaStruct {
  public ConfSound attack;
  public ConfSound attack_strong;
  public ConfSound miss;
  public ConfSound hit;
  public ConfSound crit;
  public ConfSound dodge;
  public ConfSound block;

  /// <summary>
  /// CLASS_ID returns this same number as a literal instead of reading the field, so the two agree
  /// only while both are edited together.
  /// </summary>
  public static uint STATIC_CLASS_ID = 154530556;
  public uint CLASS_ID() { return 154530556; }
  public string CLASS_NAME() { return "ConfAttackSoundFX"; }

  /// <summary>
  /// Each entry is created if null and reset, and then its clip and presets are overwritten. This
  /// runs after ConfSound.reset, so whatever defaults that method sets for clip and presets are
  /// replaced. Every entry ends with an empty clip and the single preset "slight pitch".
  /// </summary>
  public void reset() {
    if( attack == null )
      attack = new ConfSound();
    attack.reset();
    attack.clip = string.Empty;
    if( attack.presets == null )
      attack.presets = new List<string>();
    attack.presets.Clear();
    attack.presets.Add("slight pitch");
    if( attack_strong == null )
      attack_strong = new ConfSound();
    attack_strong.reset();
    attack_strong.clip = string.Empty;
    if( attack_strong.presets == null )
      attack_strong.presets = new List<string>();
    attack_strong.presets.Clear();
    attack_strong.presets.Add("slight pitch");
    if( miss == null )
      miss = new ConfSound();
    miss.reset();
    miss.clip = string.Empty;
    if( miss.presets == null )
      miss.presets = new List<string>();
    miss.presets.Clear();
    miss.presets.Add("slight pitch");
    if( hit == null )
      hit = new ConfSound();
    hit.reset();
    hit.clip = string.Empty;
    if( hit.presets == null )
      hit.presets = new List<string>();
    hit.presets.Clear();
    hit.presets.Add("slight pitch");
    if( crit == null )
      crit = new ConfSound();
    crit.reset();
    crit.clip = string.Empty;
    if( crit.presets == null )
      crit.presets = new List<string>();
    crit.presets.Clear();
    crit.presets.Add("slight pitch");
    if( dodge == null )
      dodge = new ConfSound();
    dodge.reset();
    dodge.clip = string.Empty;
    if( dodge.presets == null )
      dodge.presets = new List<string>();
    dodge.presets.Clear();
    dodge.presets.Add("slight pitch");
    if( block == null )
      block = new ConfSound();
    block.reset();
    block.clip = string.Empty;
    if( block.presets == null )
      block.presets = new List<string>();
    block.presets.Clear();
    block.presets.Add("slight pitch");
  }

  /// <summary>
  /// Unboxes the argument to ConfAttackSoundFX; passing a different type throws
  /// InvalidCastException and passing null throws NullReferenceException.
  /// </summary>
  public void copy(IMetaStruct other) {
    copyFrom((ConfAttackSoundFX)other);
  }

  public void copyFrom( ConfAttackSoundFX other ) {
    // reset runs first so every destination entry is non-null before copyFrom is called on it.
    reset();
    attack.copyFrom(other.attack);
    attack_strong.copyFrom(other.attack_strong);
    miss.copyFrom(other.miss);
    hit.copyFrom(other.hit);
    crit.copyFrom(other.crit);
    dodge.copyFrom(other.dodge);
    block.copyFrom(other.block);
  }

  public IMetaStruct clone() {
    // A new struct starts with all seven entries null; copy reaches reset through copyFrom, which
    // creates them before the copy.
    ConfAttackSoundFX o = new ConfAttackSoundFX();
    o.copy(this);
    return o;
  }

  public MetaIoError write(IDataWriter writer) {
    // The header announces 7 items, one nested structure per sound entry.
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if( err != MetaIoError.None ) return err;
    err = writeFields(writer);
    if( err != MetaIoError.None ) return err;
    return writer.EndArray();
  }

  public MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.None;
    // Wire order is attack, attack_strong, miss, hit, crit, dodge, block; the first failing write
    // stops the sequence and its error is returned.
    if( (err = ((IMetaStruct)attack).write(writer)) != MetaIoError.None ) return err;
    if( (err = ((IMetaStruct)attack_strong).write(writer)) != MetaIoError.None ) return err;
    if( (err = ((IMetaStruct)miss).write(writer)) != MetaIoError.None ) return err;
    if( (err = ((IMetaStruct)hit).write(writer)) != MetaIoError.None ) return err;
    if( (err = ((IMetaStruct)crit).write(writer)) != MetaIoError.None ) return err;
    if( (err = ((IMetaStruct)dodge).write(writer)) != MetaIoError.None ) return err;
    return ((IMetaStruct)block).write(writer);
  }

  public MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    err = reader.BeginArray();
    // An end-of-array result at the opening marker means the record is absent, so it is reported
    // as NotEnoughData rather than passed through.
    if( err != MetaIoError.None ) return err != MetaIoError.EoA ? err : MetaIoError.NotEnoughData;
    err = readFields(reader);
    if( err != MetaIoError.None ) return err;
    err = reader.EndArray();
    if( err != MetaIoError.None ) return err;
    return err;
  }

  public MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    // Resetting first means a read that fails part-way keeps the entries already read and leaves
    // the later ones at their reset defaults.
    reset();
    // Each failure is logged with the field name before the error is returned, so the log shows
    // which entry broke the stream.
    if( (err = ((IMetaStruct)attack).read(reader)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfAttackSoundFX.attack', " + err); return err; }
    if( (err = ((IMetaStruct)attack_strong).read(reader)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfAttackSoundFX.attack_strong', " + err); return err; }
    if( (err = ((IMetaStruct)miss).read(reader)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfAttackSoundFX.miss', " + err); return err; }
    if( (err = ((IMetaStruct)hit).read(reader)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfAttackSoundFX.hit', " + err); return err; }
    if( (err = ((IMetaStruct)crit).read(reader)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfAttackSoundFX.crit', " + err); return err; }
    if( (err = ((IMetaStruct)dodge).read(reader)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfAttackSoundFX.dodge', " + err); return err; }
    if( (err = ((IMetaStruct)block).read(reader)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfAttackSoundFX.block', " + err); return err; }
    return err;
  }

  /// <summary>
  /// Must equal the number of nested writes in writeFields.
  /// </summary>
  public int getFieldsCount() { return 7; }
}

/// <summary>
/// A relative-difficulty entry: an enum type, two titles that can each come from a single key or a
/// list, and three integer deltas.
/// </summary>
public class ConfLocationLevelDifficultyItem : IMetaStruct {
  /// <summary>
  /// Stored as Int32 on the wire and cast back on read, so numbers the enum does not name are kept
  /// unchanged.
  /// </summary>
  public EnumLevelRelativeDifficulty type;
  public string _title = string.Empty;
  public string _equip_title = string.Empty;
  public int delta_armor;
  public int delta_weapon;
  public int delta_total;
  /// <summary>
  /// Fallback sources for title and equip_title, used only while the matching single-key string is
  /// empty.
  /// </summary>
  public List<string> __title = new List<string>();
  public List<string> __equip_title = new List<string>();

  public ConfLocationLevelDifficultyItem() {
  }

  public static uint STATIC_CLASS_ID = 245587919;
  public uint CLASS_ID() { return 245587919; }
  public string CLASS_NAME() { return "ConfLocationLevelDifficultyItem"; }

  public string title
  {
    // A non-empty _title goes through MetaHelper.L_T; an empty one switches to
    // MetaHelper.L_FromList over __title. The getter reads _title.Length, so _title must not be
    // null.
    get { return _title.Length > 0 ? MetaHelper.L_T(_title) : MetaHelper.L_FromList(__title); }
    // Writes only the single key, so assigning an empty string makes the getter use the list
    // again.
    set { _title = value; }
  }

  public string equip_title
  {
    get { return _equip_title.Length > 0 ? MetaHelper.L_T(_equip_title) : MetaHelper.L_FromList(__equip_title); }
    set { _equip_title = value; }
  }

  /// <summary>
  /// The lists are created if null and otherwise cleared in place, so the same list objects are
  /// reused.
  /// </summary>
  public void reset() {
    type = EnumLevelRelativeDifficulty.NONE;
    _title = string.Empty;
    _equip_title = string.Empty;
    delta_armor = 0;
    delta_weapon = 0;
    delta_total = 0;
    if( __title == null )
      __title = new List<string>();
    __title.Clear();
    if( __equip_title == null )
      __equip_title = new List<string>();
    __equip_title.Clear();
  }

  public virtual void copy( IMetaStruct other ) {
    copyFrom((ConfLocationLevelDifficultyItem)other);
  }

  /// <summary>
  /// List contents are appended one by one into this instance's own lists, so later changes to
  /// other's lists do not show here. A null source list leaves the target empty.
  /// </summary>
  public void copyFrom( ConfLocationLevelDifficultyItem other ) {
    reset();
    type = other.type;
    _title = other._title;
    _equip_title = other._equip_title;
    delta_armor = other.delta_armor;
    delta_weapon = other.delta_weapon;
    delta_total = other.delta_total;
    for( int i1 = 0; other.__title != null && i1 < other.__title.Count; ++i1 )
      __title.Add(other.__title[i1]);
    for( int i1 = 0; other.__equip_title != null && i1 < other.__equip_title.Count; ++i1 )
      __equip_title.Add(other.__equip_title[i1]);
  }

  public virtual IMetaStruct clone() {
    ConfLocationLevelDifficultyItem o = new ConfLocationLevelDifficultyItem();
    o.copy(this);
    return o;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if( err != MetaIoError.None ) return err;
    err = writeFields(writer);
    if( err != MetaIoError.None ) return err;
    return writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.None;
    // Six scalars come first, in declaration order, with the enum written as its Int32 value.
    if( (err = writer.WriteI32((Int32)type)) != MetaIoError.None ) return err;
    if( (err = writer.WriteString(_title)) != MetaIoError.None ) return err;
    if( (err = writer.WriteString(_equip_title)) != MetaIoError.None ) return err;
    if( (err = writer.WriteI32(delta_armor)) != MetaIoError.None ) return err;
    if( (err = writer.WriteI32(delta_weapon)) != MetaIoError.None ) return err;
    if( (err = writer.WriteI32(delta_total)) != MetaIoError.None ) return err;
    // Each list is written as its own array with a count header; a null list is written as an
    // empty array of size 0.
    if( (err = writer.BeginArray(__title != null ? __title.Count : 0)) != MetaIoError.None ) return err;
    for( int i1 = 0; __title != null && i1 < __title.Count; ++i1 )
      if( (err = writer.WriteString(__title[i1])) != MetaIoError.None ) return err;
    if( (err = writer.EndArray()) != MetaIoError.None ) return err;
    if( (err = writer.BeginArray(__equip_title != null ? __equip_title.Count : 0)) != MetaIoError.None ) return err;
    for( int i1 = 0; __equip_title != null && i1 < __equip_title.Count; ++i1 )
      if( (err = writer.WriteString(__equip_title[i1])) != MetaIoError.None ) return err;
    // Eight top-level items in total: six scalars and two arrays.
    return writer.EndArray();
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    err = reader.BeginArray();
    if( err != MetaIoError.None ) return err != MetaIoError.EoA ? err : MetaIoError.NotEnoughData;
    err = readFields(reader);
    if( err != MetaIoError.None ) return err;
    err = reader.EndArray();
    if( err != MetaIoError.None ) return err;
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    // Reset clears both lists, so the elements read below are appended to empty lists rather than
    // to old contents.
    reset();
    int _rc_type = 0;
    if( (err = reader.ReadI32(ref _rc_type)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.type', " + err); return err; }
    // The cast does not validate the number against the enum.
    type = (EnumLevelRelativeDifficulty)_rc_type;
    if( (err = reader.ReadString(ref _title)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem._title', " + err); return err; }
    if( (err = reader.ReadString(ref _equip_title)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem._equip_title', " + err); return err; }
    if( (err = reader.ReadI32(ref delta_armor)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.delta_armor', " + err); return err; }
    if( (err = reader.ReadI32(ref delta_weapon)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.delta_weapon', " + err); return err; }
    if( (err = reader.ReadI32(ref delta_total)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.delta_total', " + err); return err; }
    // The nested array is opened, its size is queried, and exactly that many strings are read.
    if( (err = reader.BeginArray()) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.__title.BeginArray', " + err); return err; }
    int _tail_rc___title = 0; 
    // A failure here returns the error without a log entry.
    if( (err = reader.GetArraySize(ref _tail_rc___title)) != MetaIoError.None ) return err;
    // Capacity is raised only when it is smaller than needed. For example, size 3 with capacity 0
    // sets capacity 3 before the three Adds.
    if( __title.Capacity < _tail_rc___title )
      __title.Capacity = _tail_rc___title;
    // Counts the size down to zero; a size of 0 or less reads no elements.
    for(; _tail_rc___title > 0; --_tail_rc___title ) {
      // Each element starts as an empty string and is filled by ReadString through ref.
      string _el_rc___title = string.Empty;
      if( (err = reader.ReadString(ref _el_rc___title)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.__title.[]', " + err); return err; }
      __title.Add(_el_rc___title);
    }
    if( (err = reader.EndArray()) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.__title.EndArray', " + err); return err; }
    // Same steps as for __title, applied to the equipment title list.
    if( (err = reader.BeginArray()) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.__equip_title.BeginArray', " + err); return err; }
    int _tail_rc___equip_title = 0; 
    if( (err = reader.GetArraySize(ref _tail_rc___equip_title)) != MetaIoError.None ) return err;
    if( __equip_title.Capacity < _tail_rc___equip_title )
      __equip_title.Capacity = _tail_rc___equip_title;
    for(; _tail_rc___equip_title > 0; --_tail_rc___equip_title ) {
      string _el_rc___equip_title = string.Empty;
      if( (err = reader.ReadString(ref _el_rc___equip_title)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.__equip_title.[]', " + err); return err; }
      __equip_title.Add(_el_rc___equip_title);
    }
    if( (err = reader.EndArray()) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfLocationLevelDifficultyItem.__equip_title.EndArray', " + err); return err; }
    return err;
  }

  /// <summary>
  /// Six scalars plus the two list arrays.
  /// </summary>
  public virtual int getFieldsCount() { return 8; }
}

/// <summary>
/// Pairs a level with an armor value; both fields are unsigned 32-bit and travel in the order
/// level, armor.
/// </summary>
public class ConfArmor2Level : IMetaStruct {
  public uint level;
  public uint armor;

  public ConfArmor2Level() {
  }

  public static uint STATIC_CLASS_ID = 196543226;
  public uint CLASS_ID() { return 196543226; }
  public string CLASS_NAME() { return "ConfArmor2Level"; }

  public void reset() {
    level = 0;
    armor = 0;
  }

  public virtual void copy( IMetaStruct other ) {
    copyFrom((ConfArmor2Level)other);
  }

  public void copyFrom( ConfArmor2Level other ) {
    reset();
    level = other.level;
    armor = other.armor;
  }

  public virtual IMetaStruct clone() {
    ConfArmor2Level o = new ConfArmor2Level();
    o.copy(this);
    return o;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if( err != MetaIoError.None ) return err;
    err = writeFields(writer);
    if( err != MetaIoError.None ) return err;
    return writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.None;
    // Level is written first, and readFields reads it first.
    if( (err = writer.WriteU32(level)) != MetaIoError.None ) return err;
    return writer.WriteU32(armor);
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    err = reader.BeginArray();
    if( err != MetaIoError.None ) return err != MetaIoError.EoA ? err : MetaIoError.NotEnoughData;
    err = readFields(reader);
    if( err != MetaIoError.None ) return err;
    err = reader.EndArray();
    if( err != MetaIoError.None ) return err;
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    reset();
    if( (err = reader.ReadU32(ref level)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfArmor2Level.level', " + err); return err; }
    if( (err = reader.ReadU32(ref armor)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfArmor2Level.armor', " + err); return err; }
    return err;
  }

  /// <summary>
  /// One item for level and one for armor.
  /// </summary>
  public virtual int getFieldsCount() { return 2; }
}

/// <summary>
/// Pairs a level with a dps value. dps is held as an ObscuredFloat from the anti-cheat library,
/// which converts implicitly to and from float.
/// </summary>
public class ConfWeapon2Level : IMetaStruct {
  public uint level;
  /// <summary>
  /// Initialized from a float literal through the implicit conversion; reset assigns 0.0f the same
  /// way.
  /// </summary>
  public ObscuredFloat dps = 0.0f;

  public ConfWeapon2Level() {
  }

  public static uint STATIC_CLASS_ID = 99893864;
  public uint CLASS_ID() { return 99893864; }
  public string CLASS_NAME() { return "ConfWeapon2Level"; }

  public void reset() {
    level = 0;
    dps = 0.0f;
  }

  public virtual void copy( IMetaStruct other ) {
    copyFrom((ConfWeapon2Level)other);
  }

  public void copyFrom( ConfWeapon2Level other ) {
    reset();
    level = other.level;
    // Assigns the ObscuredFloat value directly rather than going through float.
    dps = other.dps;
  }

  public virtual IMetaStruct clone() {
    ConfWeapon2Level o = new ConfWeapon2Level();
    o.copy(this);
    return o;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if( err != MetaIoError.None ) return err;
    err = writeFields(writer);
    if( err != MetaIoError.None ) return err;
    return writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.None;
    if( (err = writer.WriteU32(level)) != MetaIoError.None ) return err;
    // The explicit cast writes a plain float, so the stream holds the ordinary value and not the
    // ObscuredFloat's internal form.
    return writer.WriteFloat((float)dps);
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    err = reader.BeginArray();
    if( err != MetaIoError.None ) return err != MetaIoError.EoA ? err : MetaIoError.NotEnoughData;
    err = readFields(reader);
    if( err != MetaIoError.None ) return err;
    err = reader.EndArray();
    if( err != MetaIoError.None ) return err;
    return err;
  }

  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.None;
    reset();
    if( (err = reader.ReadU32(ref level)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfWeapon2Level.level', " + err); return err; }
    // ReadFloat needs a float ref, so the value is read into this local first and then converted
    // into dps.
    float _rc_dps = 0;
    if( (err = reader.ReadFloat(ref _rc_dps)) != MetaIoError.None ) { MetaHelper.LogError("Failed read 'ConfWeapon2Level.dps', " + err); return err; }
    dps = _rc_dps;
    return err;
  }

  /// <summary>
  /// One item for level and one for dps.
  /// </summary>
  public virtual int getFieldsCount() { return 2; }
}


} // ~namespace game
