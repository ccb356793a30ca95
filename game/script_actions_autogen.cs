/*
 * Defines serializable script-action records, each a ScriptBase subclass holding settings for
 * firing projectiles, playing or stopping sounds, starting music and playing animations. Every
 * class follows one pattern: reset restores defaults, copyFrom resets and then copies the base and
 * own fields, clone builds a fresh instance and copies into it, and write and read wrap
 * writeFields and readFields in an array framed by getFieldsCount. Values go through IDataWriter
 * and IDataReader by position, with the base class's fields first, so each read sequence must
 * mirror its write sequence exactly. Read failures are logged per field and returned as
 * MetaIoError codes rather than thrown.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game {
/// <summary>
/// Holds a projectile id, the equipment slot and bone it is cast from, and an attack sound config.
/// Its wire order is projectile, sfx, from_slot, from_bone, which differs from the declaration
/// order below, so the writeFields and readFields sequences define the format, not the field list.
/// </summary>
public class Script_ProjectileWeaponCast : ScriptBase, IMetaStruct
{
  public uint projectile = 0;
  public EnumEquipmentSlot from_slot;
  /// <summary>
  /// Created once with the object and never replaced; reset, copyFrom and readFields all change
  /// this instance in place.
  /// </summary>
  public ConfAttackSoundFX sfx = new ConfAttackSoundFX();
  public string from_bone = string.Empty;
  
  /// <summary>
  /// Must stay equal to the literal returned by CLASS_ID, which returns its own constant instead of
  /// reading this field, so changing only one makes them disagree.
  /// </summary>
  public static uint STATIC_CLASS_ID = 144487328; // Script_ProjectileWeaponCast
  public uint CLASS_ID() { return 144487328; }
  public string CLASS_NAME() { return "Script_ProjectileWeaponCast"; }

  /// <summary>
  /// Declared without override, so it hides the base reset: a call through a ScriptBase reference
  /// reaches only the base version, while calls inside this class, as in copyFrom and readFields,
  /// reach this one. It resets inherited state before its own fields.
  /// </summary>
  public void reset()
  {
    base.reset();
    projectile = 0;
    sfx.reset();
    from_slot = EnumEquipmentSlot.none;
    from_bone = string.Empty;
  }

  /// <summary>
  /// The cast throws InvalidCastException when other is not a Script_ProjectileWeaponCast or a
  /// subclass of it.
  /// </summary>
  public override void copy(IMetaStruct other)
  {
    copyFrom((Script_ProjectileWeaponCast)other);
  }

  /// <summary>
  /// Resetting first means nothing from the previous state survives. sfx is copied member by member
  /// into this instance's own object, so the two records never share it; strings are shared by
  /// reference, which is harmless because strings are immutable.
  /// </summary>
  public void copyFrom(Script_ProjectileWeaponCast other)
  {
    reset();
    base.copyFrom(other);
    projectile = other.projectile;
    sfx.copyFrom(other.sfx);
    from_slot = other.from_slot;
    from_bone = other.from_bone;
  }

  /// <summary>
  /// Starts from a default instance and fills it through copy, so the clone is exactly as deep as
  /// copyFrom makes it.
  /// </summary>
  public override IMetaStruct clone()
  {
    var p = new Script_ProjectileWeaponCast();
    p.copy(this);
    return p;
  }

  /// <summary>
  /// Wraps the fields in one array whose declared length is getFieldsCount. The first non-OK result
  /// from BeginArray, writeFields or EndArray is returned and the later steps are skipped, leaving
  /// the writer partly written.
  /// </summary>
  public override MetaIoError write(IDataWriter writer)
  {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) return err;
    err = writeFields(writer);
    if (err != MetaIoError.OK) return err;
    return writer.EndArray();
  }

  /// <summary>
  /// Base fields go first, then the own fields in the exact order readFields expects, with the enum
  /// written as its int value. Inserting or reordering a line here without the same change in
  /// readFields shifts every later value.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer)
  {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU32(projectile)) != MetaIoError.OK) return err;
    if ((err = sfx.write(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)from_slot)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(from_bone)) != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// A null value where an array is expected is reported as ARRAY_INCOMPATIBLE instead of
  /// NULL_VALUE; other BeginArray errors pass through unchanged. EndArray is checked after the
  /// fields, so its failure is still returned even though every field has already been assigned.
  /// </summary>
  public override MetaIoError read(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) return err == MetaIoError.NULL_VALUE ? MetaIoError.ARRAY_INCOMPATIBLE : err;
    err = readFields(reader);
    if (err != MetaIoError.OK) return err;
    err = reader.EndArray();
    if (err != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// Resetting first means that on a failure partway, the fields already read hold stream values
  /// and the rest hold defaults. A failure in base.readFields returns without a log line here,
  /// while own-field failures log the qualified field name together with the error code.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
    if ((err = reader.ReadU32(ref projectile)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileWeaponCast.projectile', " + err); return err; };
    if ((err = sfx.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileWeaponCast.sfx', " + err); return err; };
    // The enum arrives as a raw int and is cast; a C# enum cast accepts any int, so a value
    // outside EnumEquipmentSlot is stored as it is.
    int from_slot_int = 0;
    if ((err = reader.ReadI32(ref from_slot_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileWeaponCast.from_slot', " + err); return err; };
    from_slot = (EnumEquipmentSlot)from_slot_int;
    if ((err = reader.ReadString(ref from_bone)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileWeaponCast.from_bone', " + err); return err; };
    return err;
  }

  /// <summary>
  /// Counts only the four values this class writes itself after the base fields: projectile, sfx,
  /// from_slot and from_bone.
  /// </summary>
  public override int getFieldsCount() { return 4; }
}
/// <summary>
/// Carries every setting for launching a projectile: prefabs, target and party, firing position and
/// origin, damage modifiers, speed, a script to run on hit, pierce, weapon and crit selection. Its
/// 22 own values are written after the base fields in declaration order.
/// </summary>
public class Script_ProjectileFire : ScriptBase, IMetaStruct
{
  public uint projectile = 0;
  public string prefab = string.Empty;
  public string prefab_hit = string.Empty;
  public ConfTarget target = new ConfTarget();
  public EnumParty party;
  public ConfPosition pos = new ConfPosition();
  /// <summary>
  /// Flags and counts stored as single bytes; damage_units and auto_lookat start at 1 and
  /// knock_down at 0, both here and in reset, and each is written and read as an unsigned 8-bit
  /// value.
  /// </summary>
  public byte damage_units = 1;
  public EnumProjectileCollideMode collide_mode;
  public byte auto_lookat = 1;
  public byte knock_down = 0;
  public EnumEquipmentSlot from_slot;
  public string from_bone = string.Empty;
  public ConfPosition from_pos = new ConfPosition();
  public ConfAttackSoundFX sfx = new ConfAttackSoundFX();
  /// <summary>
  /// ObscuredFloat, from CodeStage Anti-Cheat, converts implicitly to and from float; writeFields
  /// and readFields rely on that conversion for both speed and multiply_damage.
  /// </summary>
  public ObscuredFloat speed = 0.0f;
  public ConfScript hit_script = new ConfScript();
  public ObscuredFloat multiply_damage = 1.0f;
  public ConfRange fixed_damage = new ConfRange();
  public string anim_trigger = string.Empty;
  public uint pierce = 0;
  public uint weapon = 0;
  public EnumCritChance crit_chance;
  
  public static uint STATIC_CLASS_ID = 95703541; // Script_ProjectileFire
  public uint CLASS_ID() { return 95703541; }
  public string CLASS_NAME() { return "Script_ProjectileFire"; }

  /// <summary>
  /// Nested configs are reset and then adjusted, so pos and from_pos end with type NONE and
  /// fixed_damage with min and max of 0, whatever their own reset methods set. Enum defaults come
  /// only from here: party becomes QUERY_ENEMIES, collide_mode ONLY_TARGET and crit_chance RANDOM.
  /// </summary>
  public void reset()
  {
    base.reset();
    projectile = 0;
    prefab = string.Empty;
    prefab_hit = string.Empty;
    target.reset();
    party = EnumParty.QUERY_ENEMIES;
    pos.reset();
    pos.type = EnumPositionType.NONE;
    damage_units = 1;
    collide_mode = EnumProjectileCollideMode.ONLY_TARGET;
    auto_lookat = 1;
    knock_down = 0;
    from_slot = EnumEquipmentSlot.none;
    from_bone = string.Empty;
    from_pos.reset();
    from_pos.type = EnumPositionType.NONE;
    sfx.reset();
    speed = 0.0f;
    hit_script.reset();
    multiply_damage = 1.0f;
    fixed_damage.reset();
    fixed_damage.min = 0.0f;
    fixed_damage.max = 0.0f;
    anim_trigger = string.Empty;
    pierce = 0;
    weapon = 0;
    crit_chance = EnumCritChance.RANDOM;
  }

  public override void copy(IMetaStruct other)
  {
    copyFrom((Script_ProjectileFire)other);
  }

  /// <summary>
  /// Uses the same reset-then-copy order as the other classes. target, pos, from_pos, sfx,
  /// hit_script and fixed_damage are copied into this instance's own objects, so later changes to
  /// one record do not reach the other.
  /// </summary>
  public void copyFrom(Script_ProjectileFire other)
  {
    reset();
    base.copyFrom(other);
    projectile = other.projectile;
    prefab = other.prefab;
    prefab_hit = other.prefab_hit;
    target.copyFrom(other.target);
    party = other.party;
    pos.copyFrom(other.pos);
    damage_units = other.damage_units;
    collide_mode = other.collide_mode;
    auto_lookat = other.auto_lookat;
    knock_down = other.knock_down;
    from_slot = other.from_slot;
    from_bone = other.from_bone;
    from_pos.copyFrom(other.from_pos);
    sfx.copyFrom(other.sfx);
    speed = other.speed;
    hit_script.copyFrom(other.hit_script);
    multiply_damage = other.multiply_damage;
    fixed_damage.copyFrom(other.fixed_damage);
    anim_trigger = other.anim_trigger;
    pierce = other.pierce;
    weapon = other.weapon;
    crit_chance = other.crit_chance;
  }

  public override IMetaStruct clone()
  {
    var p = new Script_ProjectileFire();
    p.copy(this);
    return p;
  }

  /// <summary>
  /// Same framing as the other write methods; the array length comes from getFieldsCount, which is
  /// 22 here.
  /// </summary>
  public override MetaIoError write(IDataWriter writer)
  {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) return err;
    err = writeFields(writer);
    if (err != MetaIoError.OK) return err;
    return writer.EndArray();
  }

  /// <summary>
  /// This sequence is the wire format: base fields, then 22 values. For example, a default
  /// damage_units of 1 goes out as the single byte 1 directly after pos, and party, collide_mode,
  /// from_slot and crit_chance each go out as 32-bit ints.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer)
  {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU32(projectile)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(prefab)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(prefab_hit)) != MetaIoError.OK) return err;
    if ((err = target.write(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)party)) != MetaIoError.OK) return err;
    if ((err = pos.write(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU8(damage_units)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)collide_mode)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU8(auto_lookat)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU8(knock_down)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)from_slot)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(from_bone)) != MetaIoError.OK) return err;
    if ((err = from_pos.write(writer)) != MetaIoError.OK) return err;
    if ((err = sfx.write(writer)) != MetaIoError.OK) return err;
    // The implicit ObscuredFloat-to-float conversion supplies the plain value that WriteFloat
    // takes; multiply_damage below works the same way.
    if ((err = writer.WriteFloat(speed)) != MetaIoError.OK) return err;
    if ((err = hit_script.write(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteFloat(multiply_damage)) != MetaIoError.OK) return err;
    if ((err = fixed_damage.write(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(anim_trigger)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU32(pierce)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU32(weapon)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)crit_chance)) != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// NULL_VALUE at the array start becomes ARRAY_INCOMPATIBLE, as in the other read methods; the
  /// fields are then read and EndArray is checked.
  /// </summary>
  public override MetaIoError read(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) return err == MetaIoError.NULL_VALUE ? MetaIoError.ARRAY_INCOMPATIBLE : err;
    err = readFields(reader);
    if (err != MetaIoError.OK) return err;
    err = reader.EndArray();
    if (err != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// Because of the reset, a stream that fails at speed leaves every later field at its default,
  /// e.g. multiply_damage at 1.0, pierce at 0 and crit_chance at RANDOM, while the fields before
  /// speed keep the values just read.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
    if ((err = reader.ReadU32(ref projectile)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.projectile', " + err); return err; };
    if ((err = reader.ReadString(ref prefab)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.prefab', " + err); return err; };
    if ((err = reader.ReadString(ref prefab_hit)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.prefab_hit', " + err); return err; };
    if ((err = target.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.target', " + err); return err; };
    // Each enum is read into a local int and then cast, so out-of-range numbers are kept without
    // any check.
    int party_int = 0;
    if ((err = reader.ReadI32(ref party_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.party', " + err); return err; };
    party = (EnumParty)party_int;
    if ((err = pos.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.pos', " + err); return err; };
    if ((err = reader.ReadU8(ref damage_units)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.damage_units', " + err); return err; };
    int collide_mode_int = 0;
    if ((err = reader.ReadI32(ref collide_mode_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.collide_mode', " + err); return err; };
    collide_mode = (EnumProjectileCollideMode)collide_mode_int;
    if ((err = reader.ReadU8(ref auto_lookat)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.auto_lookat', " + err); return err; };
    if ((err = reader.ReadU8(ref knock_down)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.knock_down', " + err); return err; };
    int from_slot_int = 0;
    if ((err = reader.ReadI32(ref from_slot_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.from_slot', " + err); return err; };
    from_slot = (EnumEquipmentSlot)from_slot_int;
    if ((err = reader.ReadString(ref from_bone)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.from_bone', " + err); return err; };
    if ((err = from_pos.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.from_pos', " + err); return err; };
    if ((err = sfx.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.sfx', " + err); return err; };
    // The reader fills a plain local float, which is then assigned to the ObscuredFloat field by
    // implicit conversion.
    float speed_float = 0.0f;
    if ((err = reader.ReadFloat(ref speed_float)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.speed', " + err); return err; };
    speed = speed_float;
    if ((err = hit_script.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.hit_script', " + err); return err; };
    float multiply_damage_float = 0.0f;
    if ((err = reader.ReadFloat(ref multiply_damage_float)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.multiply_damage', " + err); return err; };
    multiply_damage = multiply_damage_float;
    if ((err = fixed_damage.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.fixed_damage', " + err); return err; };
    if ((err = reader.ReadString(ref anim_trigger)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.anim_trigger', " + err); return err; };
    if ((err = reader.ReadU32(ref pierce)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.pierce', " + err); return err; };
    if ((err = reader.ReadU32(ref weapon)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.weapon', " + err); return err; };
    int crit_chance_int = 0;
    if ((err = reader.ReadI32(ref crit_chance_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ProjectileFire.crit_chance', " + err); return err; };
    crit_chance = (EnumCritChance)crit_chance_int;
    return err;
  }

  /// <summary>
  /// Must equal the number of own writes in writeFields (22), because write passes it to BeginArray
  /// as the array length.
  /// </summary>
  public override int getFieldsCount() { return 22; }
}
/// <summary>
/// Holds a single enable value, written and read as an unsigned 32-bit int after the base fields.
/// </summary>
public class Script_EnableAmbientSound : ScriptBase, IMetaStruct
{
  public uint enable = 0;
  
  public static uint STATIC_CLASS_ID = 26328608; // Script_EnableAmbientSound
  public uint CLASS_ID() { return 26328608; }
  public string CLASS_NAME() { return "Script_EnableAmbientSound"; }

  /// <summary>
  /// Inherited state is reset first, then enable returns to 0.
  /// </summary>
  public void reset()
  {
    base.reset();
    enable = 0;
  }

  public override void copy(IMetaStruct other)
  {
    copyFrom((Script_EnableAmbientSound)other);
  }

  /// <summary>
  /// Reset, then base state, then enable; the order matches the other copyFrom methods.
  /// </summary>
  public void copyFrom(Script_EnableAmbientSound other)
  {
    reset();
    base.copyFrom(other);
    enable = other.enable;
  }

  public override IMetaStruct clone()
  {
    var p = new Script_EnableAmbientSound();
    p.copy(this);
    return p;
  }

  public override MetaIoError write(IDataWriter writer)
  {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) return err;
    err = writeFields(writer);
    if (err != MetaIoError.OK) return err;
    return writer.EndArray();
  }

  /// <summary>
  /// Base fields first, then the one own value.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer)
  {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU32(enable)) != MetaIoError.OK) return err;
    return err;
  }

  public override MetaIoError read(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) return err == MetaIoError.NULL_VALUE ? MetaIoError.ARRAY_INCOMPATIBLE : err;
    err = readFields(reader);
    if (err != MetaIoError.OK) return err;
    err = reader.EndArray();
    if (err != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// If base.readFields fails, the error is returned without a log line here and enable stays at 0
  /// from reset.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
    if ((err = reader.ReadU32(ref enable)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_EnableAmbientSound.enable', " + err); return err; };
    return err;
  }

  /// <summary>
  /// Counts the one value this class adds, enable.
  /// </summary>
  public override int getFieldsCount() { return 1; }
}
/// <summary>
/// Describes playing a sound: where the clip comes from, a position, the sound config and a loop
/// value stored as an unsigned 32-bit int.
/// </summary>
public class Script_SoundPlay : ScriptBase, IMetaStruct
{
  public EnumClipSource source;
  public ConfPosition pos = new ConfPosition();
  public ConfSound sound = new ConfSound();
  public uint loop = 0;
  
  public static uint STATIC_CLASS_ID = 56091472; // Script_SoundPlay
  public uint CLASS_ID() { return 56091472; }
  public string CLASS_NAME() { return "Script_SoundPlay"; }

  /// <summary>
  /// source defaults to GLOB, and pos is forced to type CURRENT at (0, 0, 0) after its own reset.
  /// sound is recreated when it is null, so copyFrom and readFields, which call reset before using
  /// sound, get a usable object even after null was assigned to the field from outside.
  /// </summary>
  public void reset()
  {
    base.reset();
    source = EnumClipSource.GLOB;
    pos.reset();
    pos.type = EnumPositionType.CURRENT;
    pos.x = 0.0f;
    pos.y = 0.0f;
    pos.z = 0.0f;
    if (sound == null) sound = new ConfSound();
    sound.reset();
    loop = 0;
  }

  public override void copy(IMetaStruct other)
  {
    copyFrom((Script_SoundPlay)other);
  }

  /// <summary>
  /// After reset, sound is never null, so copying into it member by member cannot hit a null
  /// target.
  /// </summary>
  public void copyFrom(Script_SoundPlay other)
  {
    reset();
    base.copyFrom(other);
    source = other.source;
    pos.copyFrom(other.pos);
    sound.copyFrom(other.sound);
    loop = other.loop;
  }

  public override IMetaStruct clone()
  {
    var p = new Script_SoundPlay();
    p.copy(this);
    return p;
  }

  public override MetaIoError write(IDataWriter writer)
  {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) return err;
    err = writeFields(writer);
    if (err != MetaIoError.OK) return err;
    return writer.EndArray();
  }

  /// <summary>
  /// Wire order: base fields, source as an int, pos, sound, then loop.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer)
  {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)source)) != MetaIoError.OK) return err;
    if ((err = pos.write(writer)) != MetaIoError.OK) return err;
    if ((err = sound.write(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteU32(loop)) != MetaIoError.OK) return err;
    return err;
  }

  public override MetaIoError read(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) return err == MetaIoError.NULL_VALUE ? MetaIoError.ARRAY_INCOMPATIBLE : err;
    err = readFields(reader);
    if (err != MetaIoError.OK) return err;
    err = reader.EndArray();
    if (err != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// reset runs first, which also restores sound if it was null before sound.read is called; a
  /// failure partway leaves the remaining fields at those defaults.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
    int source_int = 0;
    if ((err = reader.ReadI32(ref source_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_SoundPlay.source', " + err); return err; };
    source = (EnumClipSource)source_int;
    if ((err = pos.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_SoundPlay.pos', " + err); return err; };
    if ((err = sound.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_SoundPlay.sound', " + err); return err; };
    if ((err = reader.ReadU32(ref loop)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_SoundPlay.loop', " + err); return err; };
    return err;
  }

  /// <summary>
  /// Counts the four own values: source, pos, sound and loop.
  /// </summary>
  public override int getFieldsCount() { return 4; }
}
/// <summary>
/// Names a sound to stop and the source its clip comes from; source defaults to SELF here, unlike
/// GLOB in Script_SoundPlay.
/// </summary>
public class Script_SoundStop : ScriptBase, IMetaStruct
{
  public EnumClipSource source;
  public ConfSound sound = new ConfSound();
  
  public static uint STATIC_CLASS_ID = 76032860; // Script_SoundStop
  public uint CLASS_ID() { return 76032860; }
  public string CLASS_NAME() { return "Script_SoundStop"; }

  /// <summary>
  /// Recreates sound when null before resetting it, the same guard as Script_SoundPlay, so copyFrom
  /// and readFields can use it right after.
  /// </summary>
  public void reset()
  {
    base.reset();
    source = EnumClipSource.SELF;
    if (sound == null) sound = new ConfSound();
    sound.reset();
  }

  public override void copy(IMetaStruct other)
  {
    copyFrom((Script_SoundStop)other);
  }

  /// <summary>
  /// Reset, base state, then source and a member-by-member copy of sound into this instance's own
  /// object.
  /// </summary>
  public void copyFrom(Script_SoundStop other)
  {
    reset();
    base.copyFrom(other);
    source = other.source;
    sound.copyFrom(other.sound);
  }

  public override IMetaStruct clone()
  {
    var p = new Script_SoundStop();
    p.copy(this);
    return p;
  }

  public override MetaIoError write(IDataWriter writer)
  {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) return err;
    err = writeFields(writer);
    if (err != MetaIoError.OK) return err;
    return writer.EndArray();
  }

  /// <summary>
  /// Wire order: base fields, source as an int, then sound.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer)
  {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)source)) != MetaIoError.OK) return err;
    if ((err = sound.write(writer)) != MetaIoError.OK) return err;
    return err;
  }

  public override MetaIoError read(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) return err == MetaIoError.NULL_VALUE ? MetaIoError.ARRAY_INCOMPATIBLE : err;
    err = readFields(reader);
    if (err != MetaIoError.OK) return err;
    err = reader.EndArray();
    if (err != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// The source int is cast to EnumClipSource without a range check; sound.read fills the object
  /// that reset guaranteed to exist.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
    int source_int = 0;
    if ((err = reader.ReadI32(ref source_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_SoundStop.source', " + err); return err; };
    source = (EnumClipSource)source_int;
    if ((err = sound.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_SoundStop.sound', " + err); return err; };
    return err;
  }

  /// <summary>
  /// Counts the two own values, source and sound.
  /// </summary>
  public override int getFieldsCount() { return 2; }
}
/// <summary>
/// Holds one clip name string, written and read after the base fields.
/// </summary>
public class Script_MusicPlay : ScriptBase, IMetaStruct
{
  public string clip = string.Empty;
  
  public static uint STATIC_CLASS_ID = 115052226; // Script_MusicPlay
  public uint CLASS_ID() { return 115052226; }
  public string CLASS_NAME() { return "Script_MusicPlay"; }

  public void reset()
  {
    base.reset();
    clip = string.Empty;
  }

  public override void copy(IMetaStruct other)
  {
    copyFrom((Script_MusicPlay)other);
  }

  /// <summary>
  /// The clip string is shared by reference with other, which is harmless because strings are
  /// immutable.
  /// </summary>
  public void copyFrom(Script_MusicPlay other)
  {
    reset();
    base.copyFrom(other);
    clip = other.clip;
  }

  public override IMetaStruct clone()
  {
    var p = new Script_MusicPlay();
    p.copy(this);
    return p;
  }

  public override MetaIoError write(IDataWriter writer)
  {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) return err;
    err = writeFields(writer);
    if (err != MetaIoError.OK) return err;
    return writer.EndArray();
  }

  public override MetaIoError writeFields(IDataWriter writer)
  {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(clip)) != MetaIoError.OK) return err;
    return err;
  }

  public override MetaIoError read(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) return err == MetaIoError.NULL_VALUE ? MetaIoError.ARRAY_INCOMPATIBLE : err;
    err = readFields(reader);
    if (err != MetaIoError.OK) return err;
    err = reader.EndArray();
    if (err != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// After reset, clip is the empty string until ReadString fills it through the ref; a failure is
  /// logged with the qualified field name and returned.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
    if ((err = reader.ReadString(ref clip)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_MusicPlay.clip', " + err); return err; };
    return err;
  }

  /// <summary>
  /// Counts the single own value, clip.
  /// </summary>
  public override int getFieldsCount() { return 1; }
}
/// <summary>
/// Holds an animation action name, a play mode that defaults to ONCE, and a trigger name.
/// </summary>
public class Script_PlayAnim : ScriptBase, IMetaStruct
{
  public string action = string.Empty;
  public EnumAnimMode mode;
  public string trigger = string.Empty;
  
  public static uint STATIC_CLASS_ID = 53796561; // Script_PlayAnim
  public uint CLASS_ID() { return 53796561; }
  public string CLASS_NAME() { return "Script_PlayAnim"; }

  /// <summary>
  /// Both strings go back to empty and mode to ONCE after the inherited state is reset.
  /// </summary>
  public void reset()
  {
    base.reset();
    action = string.Empty;
    mode = EnumAnimMode.ONCE;
    trigger = string.Empty;
  }

  public override void copy(IMetaStruct other)
  {
    copyFrom((Script_PlayAnim)other);
  }

  public void copyFrom(Script_PlayAnim other)
  {
    reset();
    base.copyFrom(other);
    action = other.action;
    mode = other.mode;
    trigger = other.trigger;
  }

  public override IMetaStruct clone()
  {
    var p = new Script_PlayAnim();
    p.copy(this);
    return p;
  }

  public override MetaIoError write(IDataWriter writer)
  {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) return err;
    err = writeFields(writer);
    if (err != MetaIoError.OK) return err;
    return writer.EndArray();
  }

  /// <summary>
  /// Wire order: base fields, action, mode as an int, then trigger.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer)
  {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(action)) != MetaIoError.OK) return err;
    if ((err = writer.WriteI32((int)mode)) != MetaIoError.OK) return err;
    if ((err = writer.WriteString(trigger)) != MetaIoError.OK) return err;
    return err;
  }

  public override MetaIoError read(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) return err == MetaIoError.NULL_VALUE ? MetaIoError.ARRAY_INCOMPATIBLE : err;
    err = readFields(reader);
    if (err != MetaIoError.OK) return err;
    err = reader.EndArray();
    if (err != MetaIoError.OK) return err;
    return err;
  }

  /// <summary>
  /// A failure at mode leaves trigger empty from reset while action keeps the value just read; mode
  /// is cast from its raw int without a range check.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader)
  {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
    if ((err = reader.ReadString(ref action)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_PlayAnim.action', " + err); return err; };
    int mode_int = 0;
    if ((err = reader.ReadI32(ref mode_int)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_PlayAnim.mode', " + err); return err; };
    mode = (EnumAnimMode)mode_int;
    if ((err = reader.ReadString(ref trigger)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_PlayAnim.trigger', " + err); return err; };
    return err;
  }

  /// <summary>
  /// Counts the three own values: action, mode and trigger.
  /// </summary>
  public override int getFieldsCount() { return 3; }
}
}
