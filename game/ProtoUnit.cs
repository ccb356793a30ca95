/*
 * Defines a unit's configuration record and moves it between three forms: defaults, a copy of
 * another record, and a positional array in a data stream. reset() sets every field to its default
 * and empties the lists. copyFrom and readFields both call reset() first, so each fills a clean
 * object rather than appending to old data. write wraps writeFields in an array whose length comes
 * from getFieldsCount, and read opens the matching array and calls readFields. The two field
 * methods must visit the same fields in the same order with the same types, because nothing in the
 * stream names a field.
 */
namespace game
{
    using CodeStage.AntiCheat.ObscuredTypes;
    using System;
    using System.Collections.Generic;

    public class ProtoUnit : ProtoBase, IMetaStruct
    {
        /// <summary>
        /// Holds the same number that CLASS_ID() returns, but the two are separate literals. A
        /// change to one must be made to the other, or code reading this static value and code
        /// calling the method will see different ids.
        /// </summary>
        public static uint STATIC_CLASS_ID = 30157827;
        public uint is_boss;
        public uint max_health;
        public uint min_health;
        public uint move_speed_controls_animator;
        public uint default_armor;
        public uint xp;
        public string prefab = string.Empty;
        public uint update_guo = 1;
        /// <summary>
        /// Float settings like this one are kept as ObscuredFloat. The serializer only deals in
        /// plain float, so writeFields casts each one to float, and readFields reads into a float
        /// local before converting back, because a ref float argument cannot bind to an
        /// ObscuredFloat field.
        /// </summary>
        public ObscuredFloat bounds_coeff_guo = (ObscuredFloat) 1.5f;
        public uint use_char_controller = 1;
        public ObscuredFloat effect_resistance = (ObscuredFloat) 0f;
        public ObscuredFloat relative_power = (ObscuredFloat) 1f;
        public ObscuredFloat mass = (ObscuredFloat) 1f;
        /// <summary>
        /// Each list field is owned by this object. copyFrom fills it with new element instances
        /// and readFields with freshly read ones, so two records never share list elements through
        /// these methods.
        /// </summary>
        public List<ConfScriptAction> actions = new List<ConfScriptAction>();
        public ConfScript script = new ConfScript();
        public ObscuredFloat radius = (ObscuredFloat) 0f;
        public string status_effect_bone = string.Empty;
        public string status_effect_head_bone = string.Empty;
        public ConfVec3 status_effect_offset = new ConfVec3();
        public ConfVec3 status_effect_head_offset = new ConfVec3();
        public ObscuredFloat move_speed_per_sec = (ObscuredFloat) 0f;
        public ObscuredFloat turn_speed_per_sec = (ObscuredFloat) 720f;
        public ObscuredFloat health_bar_position = (ObscuredFloat) 0f;
        /// <summary>
        /// A new instance starts with an empty string here, while reset() gives "health_bar". The
        /// difference only shows on an object that has been reset and not yet read or copied into,
        /// since readFields and copyFrom overwrite this field afterwards.
        /// </summary>
        public string health_bar_prefab = string.Empty;
        public ObscuredFloat nick_name_position = (ObscuredFloat) 0f;
        public ObscuredFloat inventory_capacity = (ObscuredFloat) 12f;
        public List<ConfEquipmentSlot> equipment_slots = new List<ConfEquipmentSlot>();
        public ObscuredFloat default_facing = (ObscuredFloat) 1f;
        /// <summary>
        /// The default weapon is one owned object: reset(), copyFrom and readFields all work on it
        /// in place, and reset() replaces it only when it is null.
        /// </summary>
        public ProtoWeapon default_weapon = new ProtoWeapon();
        public List<ConfReward> loot = new List<ConfReward>();
        public List<ConfLootGenerateParam> loot_gen = new List<ConfLootGenerateParam>();
        public uint level = 1;
        /// <summary>
        /// Signed, unlike the other integer settings, so its default of -1 survives a round trip:
        /// writeFields uses WriteI32 and readFields uses ReadI32 for it.
        /// </summary>
        public int turn_layer = -1;
        public ObscuredFloat turn_weight = (ObscuredFloat) 0f;
        /// <summary>
        /// Empty on construction, but reset() fills it with ALL then SPAWN. copyFrom and readFields
        /// clear those two again before adding the source tags, so the defaults only remain on an
        /// object that was reset and nothing more.
        /// </summary>
        public List<EnumNavTag> nav_tags = new List<EnumNavTag>();
        /// <summary>
        /// The four sound records start empty here. reset() gives sound_damage the single preset
        /// "slight pitch" and sound_defeat the clip "defeat", and leaves the damage scream and
        /// aggression clips empty.
        /// </summary>
        public ConfSound sound_damage = new ConfSound();
        public ConfSound sound_damage_scream = new ConfSound();
        public ConfSound sound_defeat = new ConfSound();
        public ConfSound sound_aggression = new ConfSound();
        public ConfStepSounds step_sounds = new ConfStepSounds();
        public uint force_y_0 = 1;
        public List<ConfModifier> modifiers = new List<ConfModifier>();
        public ConfUnitFlags flags = new ConfUnitFlags();
        public List<ConfStatusEffectTweak> status_effect_tweaks = new List<ConfStatusEffectTweak>();
        public List<ConfUnitAbility> abilities = new List<ConfUnitAbility>();

        public uint CLASS_ID() => 
            30157827;

        public string CLASS_NAME() => 
            "ProtoUnit";

        /// <summary>
        /// Returns the object to its defaults in place and keeps list instances where they exist:
        /// each list is created only if null and otherwise cleared, so any outside reference to one
        /// of these lists stays valid and sees it emptied. Nested records are reset through their
        /// own reset() before default values are set on them, because a value set first would be
        /// wiped by that call.
        /// </summary>
        public void reset()
        {
            // Base fields are reset first; the rest of this method only touches fields declared in
            // this class.
            base.reset();
            this.prefab = string.Empty;
            this.is_boss = 0;
            this.update_guo = 1;
            this.bounds_coeff_guo = (ObscuredFloat) 1.5f;
            this.use_char_controller = 1;
            this.max_health = 0;
            this.min_health = 0;
            this.effect_resistance = (ObscuredFloat) 0f;
            this.relative_power = (ObscuredFloat) 1f;
            this.mass = (ObscuredFloat) 1f;
            if (this.actions == null)
            {
                this.actions = new List<ConfScriptAction>();
            }
            this.actions.Clear();
            this.script.reset();
            this.radius = (ObscuredFloat) 0f;
            this.status_effect_bone = string.Empty;
            this.status_effect_head_bone = string.Empty;
            // The offset is reset and then all three components are set to zero explicitly, so the
            // default here does not depend on what ConfVec3.reset() chooses. The head offset below
            // gets the same treatment.
            this.status_effect_offset.reset();
            this.status_effect_offset.x = (ObscuredFloat) 0f;
            this.status_effect_offset.y = (ObscuredFloat) 0f;
            this.status_effect_offset.z = (ObscuredFloat) 0f;
            this.status_effect_head_offset.reset();
            this.status_effect_head_offset.x = (ObscuredFloat) 0f;
            this.status_effect_head_offset.y = (ObscuredFloat) 0f;
            this.status_effect_head_offset.z = (ObscuredFloat) 0f;
            this.move_speed_per_sec = (ObscuredFloat) 0f;
            this.move_speed_controls_animator = 0;
            this.turn_speed_per_sec = (ObscuredFloat) 720f;
            this.health_bar_position = (ObscuredFloat) 0f;
            this.health_bar_prefab = "health_bar";
            this.nick_name_position = (ObscuredFloat) 0f;
            this.inventory_capacity = (ObscuredFloat) 12f;
            if (this.equipment_slots == null)
            {
                this.equipment_slots = new List<ConfEquipmentSlot>();
            }
            this.equipment_slots.Clear();
            this.default_facing = (ObscuredFloat) 1f;
            if (this.default_weapon == null)
            {
                this.default_weapon = new ProtoWeapon();
            }
            this.default_weapon.reset();
            this.default_armor = 0;
            if (this.loot == null)
            {
                this.loot = new List<ConfReward>();
            }
            this.loot.Clear();
            if (this.loot_gen == null)
            {
                this.loot_gen = new List<ConfLootGenerateParam>();
            }
            this.loot_gen.Clear();
            this.level = 1;
            this.xp = 0;
            this.turn_layer = -1;
            this.turn_weight = (ObscuredFloat) 0f;
            if (this.nav_tags == null)
            {
                this.nav_tags = new List<EnumNavTag>();
            }
            this.nav_tags.Clear();
            // Default tags are added in this order, ALL then SPAWN, giving a two-item list after
            // every reset.
            EnumNavTag item = EnumNavTag.ALL;
            this.nav_tags.Add(item);
            item = EnumNavTag.SPAWN;
            this.nav_tags.Add(item);
            if (this.sound_damage == null)
            {
                this.sound_damage = new ConfSound();
            }
            this.sound_damage.reset();
            this.sound_damage.clip = string.Empty;
            // Whatever ConfSound.reset() leaves in presets, the Clear below means the list ends up
            // with exactly one entry. Repeated resets therefore never pile up copies of "slight
            // pitch".
            if (this.sound_damage.presets == null)
            {
                this.sound_damage.presets = new List<string>();
            }
            this.sound_damage.presets.Clear();
            string preset = "slight pitch";
            this.sound_damage.presets.Add(preset);
            if (this.sound_damage_scream == null)
            {
                this.sound_damage_scream = new ConfSound();
            }
            this.sound_damage_scream.reset();
            this.sound_damage_scream.clip = string.Empty;
            if (this.sound_defeat == null)
            {
                this.sound_defeat = new ConfSound();
            }
            this.sound_defeat.reset();
            this.sound_defeat.clip = "defeat";
            if (this.sound_aggression == null)
            {
                this.sound_aggression = new ConfSound();
            }
            this.sound_aggression.reset();
            this.sound_aggression.clip = string.Empty;
            if (this.step_sounds == null)
            {
                this.step_sounds = new ConfStepSounds();
            }
            this.step_sounds.reset();
            // Both step lists are emptied after step_sounds.reset(), so no left or right step
            // entries remain, however that reset treats them.
            if (this.step_sounds.left == null)
            {
                this.step_sounds.left = new List<ConfStepSound>();
            }
            this.step_sounds.left.Clear();
            if (this.step_sounds.right == null)
            {
                this.step_sounds.right = new List<ConfStepSound>();
            }
            this.step_sounds.right.Clear();
            this.force_y_0 = 1;
            if (this.modifiers == null)
            {
                this.modifiers = new List<ConfModifier>();
            }
            this.modifiers.Clear();
            if (this.flags == null)
            {
                this.flags = new ConfUnitFlags();
            }
            this.flags.reset();
            if (this.status_effect_tweaks == null)
            {
                this.status_effect_tweaks = new List<ConfStatusEffectTweak>();
            }
            this.status_effect_tweaks.Clear();
            if (this.abilities == null)
            {
                this.abilities = new List<ConfUnitAbility>();
            }
            this.abilities.Clear();
        }

        /// <summary>
        /// Entry point for copying through the IMetaStruct interface. The cast throws
        /// InvalidCastException when other is a different struct type, so only a ProtoUnit or a
        /// subclass can be the source.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            this.copyFrom((ProtoUnit) other);
        }

        /// <summary>
        /// Makes this object a deep copy of other. Scalars and strings are assigned, single nested
        /// records copy themselves into the existing instances, and every list element is rebuilt
        /// as a new instance through its own copyFrom. The two objects therefore share no list
        /// elements.
        /// </summary>
        public void copyFrom(ProtoUnit other)
        {
            // reset() must run first, because the loops below only append. Without it, a second
            // copyFrom into the same object would keep the old elements in front of the new ones:
            // copying a source with two actions twice would leave four. It also leaves a list
            // empty when the source list is null, since that loop then adds nothing.
            this.reset();
            // Base fields are copied after the reset; done before it, they would be wiped again by
            // the base.reset() inside reset().
            base.copyFrom(other);
            this.prefab = other.prefab;
            this.is_boss = other.is_boss;
            this.update_guo = other.update_guo;
            this.bounds_coeff_guo = other.bounds_coeff_guo;
            this.use_char_controller = other.use_char_controller;
            this.max_health = other.max_health;
            this.min_health = other.min_health;
            this.effect_resistance = other.effect_resistance;
            this.relative_power = other.relative_power;
            this.mass = other.mass;
            // The null check sits in the loop condition, so a null source list leaves this list
            // empty rather than throwing. Every list loop in this method follows the same pattern.
            for (int i = 0; (other.actions != null) && (i < other.actions.Count); i++)
            {
                ConfScriptAction action = new ConfScriptAction();
                action.copyFrom(other.actions[i]);
                this.actions.Add(action);
            }
            // Single nested records are copied into the existing instance instead of being
            // replaced, so this object keeps its own script, offsets, weapon, sounds and flags
            // objects.
            this.script.copyFrom(other.script);
            this.radius = other.radius;
            this.status_effect_bone = other.status_effect_bone;
            this.status_effect_head_bone = other.status_effect_head_bone;
            this.status_effect_offset.copyFrom(other.status_effect_offset);
            this.status_effect_head_offset.copyFrom(other.status_effect_head_offset);
            this.move_speed_per_sec = other.move_speed_per_sec;
            this.move_speed_controls_animator = other.move_speed_controls_animator;
            this.turn_speed_per_sec = other.turn_speed_per_sec;
            this.health_bar_position = other.health_bar_position;
            this.health_bar_prefab = other.health_bar_prefab;
            this.nick_name_position = other.nick_name_position;
            this.inventory_capacity = other.inventory_capacity;
            for (int i = 0; (other.equipment_slots != null) && (i < other.equipment_slots.Count); i++)
            {
                ConfEquipmentSlot slot = new ConfEquipmentSlot();
                slot.copyFrom(other.equipment_slots[i]);
                this.equipment_slots.Add(slot);
            }
            this.default_facing = other.default_facing;
            this.default_weapon.copyFrom(other.default_weapon);
            this.default_armor = other.default_armor;
            for (int i = 0; (other.loot != null) && (i < other.loot.Count); i++)
            {
                ConfReward reward = new ConfReward();
                reward.copyFrom(other.loot[i]);
                this.loot.Add(reward);
            }
            for (int i = 0; (other.loot_gen != null) && (i < other.loot_gen.Count); i++)
            {
                ConfLootGenerateParam lootParam = new ConfLootGenerateParam();
                lootParam.copyFrom(other.loot_gen[i]);
                this.loot_gen.Add(lootParam);
            }
            this.level = other.level;
            this.xp = other.xp;
            this.turn_layer = other.turn_layer;
            this.turn_weight = other.turn_weight;
            // Enum tags are values, so they are added directly with no per-element copy. The
            // defaults ALL and SPAWN from reset() are cleared here, so only the source tags remain.
            this.nav_tags.Clear();
            for (int i = 0; (other.nav_tags != null) && (i < other.nav_tags.Count); i++)
            {
                this.nav_tags.Add(other.nav_tags[i]);
            }
            this.sound_damage.copyFrom(other.sound_damage);
            this.sound_damage_scream.copyFrom(other.sound_damage_scream);
            this.sound_defeat.copyFrom(other.sound_defeat);
            this.sound_aggression.copyFrom(other.sound_aggression);
            this.step_sounds.copyFrom(other.step_sounds);
            this.force_y_0 = other.force_y_0;
            for (int i = 0; (other.modifiers != null) && (i < other.modifiers.Count); i++)
            {
                ConfModifier modifier = new ConfModifier();
                modifier.copyFrom(other.modifiers[i]);
                this.modifiers.Add(modifier);
            }
            this.flags.copyFrom(other.flags);
            for (int i = 0; (other.status_effect_tweaks != null) && (i < other.status_effect_tweaks.Count); i++)
            {
                ConfStatusEffectTweak tweak = new ConfStatusEffectTweak();
                tweak.copyFrom(other.status_effect_tweaks[i]);
                this.status_effect_tweaks.Add(tweak);
            }
            for (int i = 0; (other.abilities != null) && (i < other.abilities.Count); i++)
            {
                ConfUnitAbility ability = new ConfUnitAbility();
                ability.copyFrom(other.abilities[i]);
                this.abilities.Add(ability);
            }
        }

        /// <summary>
        /// Builds a fresh ProtoUnit and fills it through copy(), which runs reset() and then the
        /// deep copy, so the clone shares no list elements with this object.
        /// </summary>
        public override IMetaStruct clone()
        {
            ProtoUnit unit = new ProtoUnit();
            unit.copy(this);
            return unit;
        }

        /// <summary>
        /// Writes this record as one array: the header carries getFieldsCount(), writeFields then
        /// emits the values, and the array is closed. The first nonzero error from any step is
        /// returned at once and later steps are skipped, so a failed write can leave a partly
        /// written array in the writer.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(this.getFieldsCount());
            if (error != 0)
            {
                return error;
            }
            error = this.writeFields(writer);
            // EndArray only runs after writeFields succeeds, and its own result becomes the return
            // value.
            return ((error == 0) ? writer.EndArray() : error);
        }

        /// <summary>
        /// Emits the base fields and then this class's fields, each as one entry in the enclosing
        /// array, and stops at the first nonzero error. The order and types here are the stream
        /// format. readFields must read the same entries in the same sequence, so a field added,
        /// removed or moved here must change there and in getFieldsCount in the same way.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = 0;
            if ((error = base.writeFields(writer)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteString(this.prefab)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.is_boss)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.update_guo)) != 0)
            {
                return error;
            }
            // Cast to plain float because the writer only takes float; every ObscuredFloat field
            // below is written the same way.
            if ((error = writer.WriteFloat((float) this.bounds_coeff_guo)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.use_char_controller)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.max_health)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.min_health)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.effect_resistance)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.relative_power)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.mass)) != 0)
            {
                return error;
            }
            // Lists are written as a nested array: count, then elements, then close. A null list
            // is written as an empty array with count 0, so the reader always finds an array at
            // this position.
            if ((error = writer.BeginArray((this.actions != null) ? this.actions.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.actions != null) && (i < this.actions.Count); i++)
            {
                // Each element writes itself through its own write(), so its inner layout belongs
                // to that element type.
                if ((error = this.actions[i].write(writer)) != 0)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != 0)
            {
                return error;
            }
            // Nested records such as script are written inline by their own write(), each taking
            // one entry in this array.
            if ((error = this.script.write(writer)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.radius)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteString(this.status_effect_bone)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteString(this.status_effect_head_bone)) != 0)
            {
                return error;
            }
            if ((error = this.status_effect_offset.write(writer)) != 0)
            {
                return error;
            }
            if ((error = this.status_effect_head_offset.write(writer)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.move_speed_per_sec)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.move_speed_controls_animator)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.turn_speed_per_sec)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.health_bar_position)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteString(this.health_bar_prefab)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.nick_name_position)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.inventory_capacity)) != 0)
            {
                return error;
            }
            if ((error = writer.BeginArray((this.equipment_slots != null) ? this.equipment_slots.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.equipment_slots != null) && (i < this.equipment_slots.Count); i++)
            {
                if ((error = this.equipment_slots[i].write(writer)) != 0)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.default_facing)) != 0)
            {
                return error;
            }
            if ((error = this.default_weapon.write(writer)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.default_armor)) != 0)
            {
                return error;
            }
            if ((error = writer.BeginArray((this.loot != null) ? this.loot.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.loot != null) && (i < this.loot.Count); i++)
            {
                if ((error = this.loot[i].write(writer)) != 0)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != 0)
            {
                return error;
            }
            if ((error = writer.BeginArray((this.loot_gen != null) ? this.loot_gen.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.loot_gen != null) && (i < this.loot_gen.Count); i++)
            {
                if ((error = this.loot_gen[i].write(writer)) != 0)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.level)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.xp)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteI32(this.turn_layer)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteFloat((float) this.turn_weight)) != 0)
            {
                return error;
            }
            if ((error = writer.BeginArray((this.nav_tags != null) ? this.nav_tags.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.nav_tags != null) && (i < this.nav_tags.Count); i++)
            {
                // Tags go out as their integer enum values, so renumbering EnumNavTag would change
                // how stored data reads back.
                if ((error = writer.WriteI32((int) this.nav_tags[i])) != 0)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != 0)
            {
                return error;
            }
            if ((error = this.sound_damage.write(writer)) != 0)
            {
                return error;
            }
            if ((error = this.sound_damage_scream.write(writer)) != 0)
            {
                return error;
            }
            if ((error = this.sound_defeat.write(writer)) != 0)
            {
                return error;
            }
            if ((error = this.sound_aggression.write(writer)) != 0)
            {
                return error;
            }
            if ((error = this.step_sounds.write(writer)) != 0)
            {
                return error;
            }
            if ((error = writer.WriteU32(this.force_y_0)) != 0)
            {
                return error;
            }
            if ((error = writer.BeginArray((this.modifiers != null) ? this.modifiers.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.modifiers != null) && (i < this.modifiers.Count); i++)
            {
                if ((error = this.modifiers[i].write(writer)) != 0)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != 0)
            {
                return error;
            }
            if ((error = this.flags.write(writer)) != 0)
            {
                return error;
            }
            if ((error = writer.BeginArray((this.status_effect_tweaks != null) ? this.status_effect_tweaks.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.status_effect_tweaks != null) && (i < this.status_effect_tweaks.Count); i++)
            {
                if ((error = this.status_effect_tweaks[i].write(writer)) != 0)
                {
                    return error;
                }
            }
            if ((error = writer.EndArray()) != 0)
            {
                return error;
            }
            if ((error = writer.BeginArray((this.abilities != null) ? this.abilities.Count : 0)) != 0)
            {
                return error;
            }
            for (int i = 0; (this.abilities != null) && (i < this.abilities.Count); i++)
            {
                if ((error = this.abilities[i].write(writer)) != 0)
                {
                    return error;
                }
            }
            // error is always 0 at this point, because every failure above has already returned.
            // This line closes the abilities array and returns the result of that call.
            return ((error == 0) ? writer.EndArray() : error);
        }

        /// <summary>
        /// Reads the array that write() produces: it opens the array, lets readFields fill the
        /// fields, and closes the array only if readFields succeeded.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = 0;
            error = reader.BeginArray();
            if (error != 0)
            {
                // Only on this outer array is error 7 from BeginArray turned into error 8. Any
                // other error passes through unchanged, and errors coming from inside readFields
                // are not remapped.
                return ((error != (MetaIoError) 7) ? error : (MetaIoError) 8);
            }
            error = this.readFields(reader);
            return ((error == 0) ? reader.EndArray() : error);
        }

        /// <summary>
        /// Fills this object from the reader in the exact order writeFields used. Each failure is
        /// logged with the field's name and returned at once. The object then holds the fields read
        /// so far and reset() defaults for the rest.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = 0;
            // reset() runs first so the lists start empty and the loops below add only what the
            // stream holds. It also resets the base fields before base.readFields reads them.
            this.reset();
            if ((error = base.readFields(reader)) != 0)
            {
                return error;
            }
            // Strings and integer fields are read straight into the field through ref; float
            // fields cannot be, as the reads below show.
            if ((error = reader.ReadString(ref this.prefab)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.prefab', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.is_boss)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.is_boss', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.update_guo)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.update_guo', " + error);
                return error;
            }
            // ReadFloat needs a ref float, so the value goes into a local and is stored in the
            // ObscuredFloat field only after a successful read. If this read fails,
            // bounds_coeff_guo keeps its reset() default of 1.5.
            float boundsCoeffGuo = 0f;
            if ((error = reader.ReadFloat(ref boundsCoeffGuo)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.bounds_coeff_guo', " + error);
                return error;
            }
            this.bounds_coeff_guo = (ObscuredFloat) boundsCoeffGuo;
            if ((error = reader.ReadU32(ref this.use_char_controller)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.use_char_controller', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.max_health)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.max_health', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.min_health)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.min_health', " + error);
                return error;
            }
            float effectResistance = 0f;
            if ((error = reader.ReadFloat(ref effectResistance)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.effect_resistance', " + error);
                return error;
            }
            this.effect_resistance = (ObscuredFloat) effectResistance;
            float relativePower = 0f;
            if ((error = reader.ReadFloat(ref relativePower)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.relative_power', " + error);
                return error;
            }
            this.relative_power = (ObscuredFloat) relativePower;
            float massValue = 0f;
            if ((error = reader.ReadFloat(ref massValue)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.mass', " + error);
                return error;
            }
            this.mass = (ObscuredFloat) massValue;
            // Each list is read as a nested array: open it, fetch the element count, read that
            // many elements, then close it.
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.actions.BeginArray', " + error);
                return error;
            }
            int actionsCount = 0;
            // A failed size lookup is returned without a log line, unlike the other failures in
            // this method; the same holds for every list below.
            error = reader.GetArraySize(ref actionsCount);
            if (error != 0)
            {
                return error;
            }
            // Capacity is raised to the announced count before the loop, so a list of 5 actions is
            // allocated once instead of growing while elements are added. Capacity is never
            // lowered, so a larger existing one is kept.
            if (this.actions.Capacity < actionsCount)
            {
                this.actions.Capacity = actionsCount;
            }
            // The loop counts down to zero. A count of 0 or less skips it and leaves the list
            // empty, as reset() left it.
            while (actionsCount > 0)
            {
                // Each entry gets a new element that reads itself, and it is added only after a
                // successful read, so a failed element never lands in the list.
                ConfScriptAction action = new ConfScriptAction();
                if ((error = action.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.actions.[]', " + error);
                    return error;
                }
                this.actions.Add(action);
                actionsCount--;
            }
            if ((error = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.actions.EndArray', " + error);
                return error;
            }
            if ((error = this.script.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.script', " + error);
                return error;
            }
            float radiusValue = 0f;
            if ((error = reader.ReadFloat(ref radiusValue)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.radius', " + error);
                return error;
            }
            this.radius = (ObscuredFloat) radiusValue;
            if ((error = reader.ReadString(ref this.status_effect_bone)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.status_effect_bone', " + error);
                return error;
            }
            if ((error = reader.ReadString(ref this.status_effect_head_bone)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.status_effect_head_bone', " + error);
                return error;
            }
            if ((error = this.status_effect_offset.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.status_effect_offset', " + error);
                return error;
            }
            if ((error = this.status_effect_head_offset.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.status_effect_head_offset', " + error);
                return error;
            }
            float moveSpeedPerSec = 0f;
            if ((error = reader.ReadFloat(ref moveSpeedPerSec)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.move_speed_per_sec', " + error);
                return error;
            }
            this.move_speed_per_sec = (ObscuredFloat) moveSpeedPerSec;
            if ((error = reader.ReadU32(ref this.move_speed_controls_animator)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.move_speed_controls_animator', " + error);
                return error;
            }
            float turnSpeedPerSec = 0f;
            if ((error = reader.ReadFloat(ref turnSpeedPerSec)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.turn_speed_per_sec', " + error);
                return error;
            }
            this.turn_speed_per_sec = (ObscuredFloat) turnSpeedPerSec;
            float healthBarPosition = 0f;
            if ((error = reader.ReadFloat(ref healthBarPosition)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.health_bar_position', " + error);
                return error;
            }
            this.health_bar_position = (ObscuredFloat) healthBarPosition;
            if ((error = reader.ReadString(ref this.health_bar_prefab)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.health_bar_prefab', " + error);
                return error;
            }
            float nickNamePosition = 0f;
            if ((error = reader.ReadFloat(ref nickNamePosition)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.nick_name_position', " + error);
                return error;
            }
            this.nick_name_position = (ObscuredFloat) nickNamePosition;
            float inventoryCapacity = 0f;
            if ((error = reader.ReadFloat(ref inventoryCapacity)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.inventory_capacity', " + error);
                return error;
            }
            this.inventory_capacity = (ObscuredFloat) inventoryCapacity;
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.equipment_slots.BeginArray', " + error);
                return error;
            }
            int slotsCount = 0;
            error = reader.GetArraySize(ref slotsCount);
            if (error != 0)
            {
                return error;
            }
            if (this.equipment_slots.Capacity < slotsCount)
            {
                this.equipment_slots.Capacity = slotsCount;
            }
            while (slotsCount > 0)
            {
                ConfEquipmentSlot slot = new ConfEquipmentSlot();
                if ((error = slot.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.equipment_slots.[]', " + error);
                    return error;
                }
                this.equipment_slots.Add(slot);
                slotsCount--;
            }
            if ((error = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.equipment_slots.EndArray', " + error);
                return error;
            }
            float defaultFacing = 0f;
            if ((error = reader.ReadFloat(ref defaultFacing)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.default_facing', " + error);
                return error;
            }
            this.default_facing = (ObscuredFloat) defaultFacing;
            // The default weapon reads into the instance that reset() kept, not into a new object.
            if ((error = this.default_weapon.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.default_weapon', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.default_armor)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.default_armor', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.loot.BeginArray', " + error);
                return error;
            }
            int lootCount = 0;
            error = reader.GetArraySize(ref lootCount);
            if (error != 0)
            {
                return error;
            }
            if (this.loot.Capacity < lootCount)
            {
                this.loot.Capacity = lootCount;
            }
            while (lootCount > 0)
            {
                ConfReward reward = new ConfReward();
                if ((error = reward.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.loot.[]', " + error);
                    return error;
                }
                this.loot.Add(reward);
                lootCount--;
            }
            if ((error = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.loot.EndArray', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.loot_gen.BeginArray', " + error);
                return error;
            }
            int lootGenCount = 0;
            error = reader.GetArraySize(ref lootGenCount);
            if (error != 0)
            {
                return error;
            }
            if (this.loot_gen.Capacity < lootGenCount)
            {
                this.loot_gen.Capacity = lootGenCount;
            }
            while (lootGenCount > 0)
            {
                ConfLootGenerateParam lootParam = new ConfLootGenerateParam();
                if ((error = lootParam.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.loot_gen.[]', " + error);
                    return error;
                }
                this.loot_gen.Add(lootParam);
                lootGenCount--;
            }
            if ((error = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.loot_gen.EndArray', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.level)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.level', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.xp)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.xp', " + error);
                return error;
            }
            if ((error = reader.ReadI32(ref this.turn_layer)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.turn_layer', " + error);
                return error;
            }
            float turnWeight = 0f;
            if ((error = reader.ReadFloat(ref turnWeight)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.turn_weight', " + error);
                return error;
            }
            this.turn_weight = (ObscuredFloat) turnWeight;
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.nav_tags.BeginArray', " + error);
                return error;
            }
            int navTagsCount = 0;
            error = reader.GetArraySize(ref navTagsCount);
            if (error != 0)
            {
                return error;
            }
            // Drops the ALL and SPAWN defaults that reset() added, so the stored tags replace
            // them. A stored empty array gives an empty list rather than the defaults, and a
            // stored array holding only SPAWN gives a one-item list.
            this.nav_tags.Clear();
            if (this.nav_tags.Capacity < navTagsCount)
            {
                this.nav_tags.Capacity = navTagsCount;
            }
            while (navTagsCount > 0)
            {
                EnumNavTag tag = 0;
                int tagValue = 0;
                if ((error = reader.ReadI32(ref tagValue)) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.nav_tags.[]', " + error);
                    return error;
                }
                // The integer is cast to EnumNavTag with no range check here, so a value that
                // matches no named tag is kept as that number.
                tag = (EnumNavTag) tagValue;
                this.nav_tags.Add(tag);
                navTagsCount--;
            }
            if ((error = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.nav_tags.EndArray', " + error);
                return error;
            }
            if ((error = this.sound_damage.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.sound_damage', " + error);
                return error;
            }
            if ((error = this.sound_damage_scream.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.sound_damage_scream', " + error);
                return error;
            }
            if ((error = this.sound_defeat.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.sound_defeat', " + error);
                return error;
            }
            if ((error = this.sound_aggression.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.sound_aggression', " + error);
                return error;
            }
            if ((error = this.step_sounds.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.step_sounds', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref this.force_y_0)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.force_y_0', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.modifiers.BeginArray', " + error);
                return error;
            }
            int modifiersCount = 0;
            error = reader.GetArraySize(ref modifiersCount);
            if (error != 0)
            {
                return error;
            }
            if (this.modifiers.Capacity < modifiersCount)
            {
                this.modifiers.Capacity = modifiersCount;
            }
            while (modifiersCount > 0)
            {
                ConfModifier modifier = new ConfModifier();
                if ((error = modifier.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.modifiers.[]', " + error);
                    return error;
                }
                this.modifiers.Add(modifier);
                modifiersCount--;
            }
            if ((error = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.modifiers.EndArray', " + error);
                return error;
            }
            if ((error = this.flags.read(reader)) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.flags', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.status_effect_tweaks.BeginArray', " + error);
                return error;
            }
            int tweaksCount = 0;
            error = reader.GetArraySize(ref tweaksCount);
            if (error != 0)
            {
                return error;
            }
            if (this.status_effect_tweaks.Capacity < tweaksCount)
            {
                this.status_effect_tweaks.Capacity = tweaksCount;
            }
            while (tweaksCount > 0)
            {
                ConfStatusEffectTweak tweak = new ConfStatusEffectTweak();
                if ((error = tweak.read(reader)) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.status_effect_tweaks.[]', " + error);
                    return error;
                }
                this.status_effect_tweaks.Add(tweak);
                tweaksCount--;
            }
            if ((error = reader.EndArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.status_effect_tweaks.EndArray', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != 0)
            {
                MetaHelper.LogError("Failed read 'ProtoUnit.abilities.BeginArray', " + error);
                return error;
            }
            int abilitiesCount = 0;
            error = reader.GetArraySize(ref abilitiesCount);
            // The last list follows the same steps as the others, with the checks nested instead
            // of returning early. A failed size lookup skips the block and falls through to the
            // final return with that error.
            if (error == 0)
            {
                if (this.abilities.Capacity < abilitiesCount)
                {
                    this.abilities.Capacity = abilitiesCount;
                }
                while (abilitiesCount > 0)
                {
                    ConfUnitAbility ability = new ConfUnitAbility();
                    if ((error = ability.read(reader)) != 0)
                    {
                        MetaHelper.LogError("Failed read 'ProtoUnit.abilities.[]', " + error);
                        return error;
                    }
                    this.abilities.Add(ability);
                    abilitiesCount--;
                }
                if ((error = reader.EndArray()) != 0)
                {
                    MetaHelper.LogError("Failed read 'ProtoUnit.abilities.EndArray', " + error);
                    return error;
                }
            }
            // At this point error is either the failed size lookup's code or 0 after the abilities
            // array closed successfully.
            return error;
        }

        /// <summary>
        /// Returns 49, the entry count in the array header that write() emits. This class writes 45
        /// entries itself after base.writeFields, so the value must equal those 45 plus whatever
        /// the base writes. It must also change with any field added to or removed from
        /// writeFields.
        /// </summary>
        public override int getFieldsCount() => 
            0x31;
    }
}
