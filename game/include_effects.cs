/*
 * Defines ProtoEquipment, which adds to ProtoItem a list of ConfModifier entries, three ConfScript
 * objects, a byte and a string, and ProtoWeapon, which adds ten fields of its own to
 * ProtoEquipment, four of them ObscuredFloat values. Each level resets after its base resets,
 * copies after resetting and copying its base, and writes and reads its base's fields before its
 * own in one fixed order. write and read wrap those fields in a single array sized by
 * getFieldsCount, so a ProtoWeapon stream holds ProtoItem's values, then ProtoEquipment's six,
 * then ProtoWeapon's ten.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
    public class ProtoEquipment : ProtoItem, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 252294638;
        public uint CLASS_ID() { return STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ProtoEquipment"; }
    
        // ---------------------------- DATA SCHEMA ------------------------------
        public System.Collections.Generic.List<ConfModifier> modifiers = new System.Collections.Generic.List<ConfModifier>();
        /// <summary>
        /// reset, copyFrom and readFields work on these script instances in place rather than
        /// assigning new ones, so they must not be null.
        /// </summary>
        public ConfScript equip_script = new ConfScript();
        public ConfScript unequip_script = new ConfScript();
        public ConfScript persistent_script = new ConfScript();
        public byte force_as_body_part = 0;
        public string force_bone = string.Empty;

        // -------------------------- END DATA SCHEMA ----------------------------
                
        public void reset() 
        {
            // call super
            base.reset();

            // modifiers is recreated only when null and otherwise cleared in place, so the Add
            // loops in copyFrom and readFields always start from an empty list.
            if (this.modifiers == null) {this.modifiers = new System.Collections.Generic.List<ConfModifier>();}
            this.modifiers.Clear();

            this.equip_script.reset();
            this.unequip_script.reset();
            this.persistent_script.reset();
            this.force_as_body_part = 0;

            this.force_bone = string.Empty;
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException unless other is a ProtoEquipment or a subclass; copying
            // a ProtoWeapon into a ProtoEquipment takes only the ProtoEquipment part.
            var p = (ProtoEquipment)other;
            copyFrom(p);
        }

        public void copyFrom(ProtoEquipment other)
        {
            // Resetting before base.copyFrom clears the modifier list so the loop below appends
            // onto an empty list.
            this.reset();
            
            base.copyFrom(other); // call super
            
            for (int i = 0; other.modifiers != null && i < other.modifiers.Count; i++)
            {
                // Each modifier is copied into a new ConfModifier, so the two objects never share
                // modifier instances.
                var tempBuffer = new ConfModifier();
                tempBuffer.copyFrom(other.modifiers[i]);
                this.modifiers.Add(tempBuffer);
            }
            this.equip_script.copyFrom(other.equip_script);
            this.unequip_script.copyFrom(other.unequip_script);
            this.persistent_script.copyFrom(other.persistent_script);
            this.force_as_body_part = other.force_as_body_part;
            // Strings are immutable, so sharing the reference gives the same result as copying it.
            this.force_bone = other.force_bone;
        }

        public override IMetaStruct clone()
        {
            var result = new ProtoEquipment();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError rc = writer.BeginArray(getFieldsCount());
            if (rc != MetaIoError.eOk)
                return rc;
            rc = writeFields(writer);
            if (rc != MetaIoError.eOk)
                return rc;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError rc = MetaIoError.eOk;

            // write super
            rc = base.writeFields(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write modifiers
            rc = writer.BeginArray((modifiers != null ? modifiers.Count : 0)); 
            if (rc != MetaIoError.eOk)
                return rc;
            for (int l0 = 0; (modifiers != null) && l0 < modifiers.Count; l0++)
            {
                rc = modifiers[l0].write(writer);
                if (rc != MetaIoError.eOk)
                    return rc;
            }
            rc = writer.EndArray(); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write equip_script
            rc = equip_script.write(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write unequip_script
            rc = unequip_script.write(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write persistent_script
            rc = persistent_script.write(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write force_as_body_part
            rc = writer.WriteU8(force_as_body_part); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write force_bone
            rc = writer.WriteString(force_bone); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.eOk;
            rc = reader.BeginArray(); 
            if (rc != MetaIoError.eOk)
                return rc == MetaIoError.eEndArrayReached ? MetaIoError.eNotEnoughDataToRead : rc;
            rc = readFields(reader);
            if (rc != MetaIoError.eOk)
                return rc;
            rc = reader.EndArray();
            if (rc != MetaIoError.eOk)
                return rc;

            return rc;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.eOk;

            // This reset is ProtoEquipment's, since reset is not virtual; when a ProtoWeapon or
            // ProtoArmor reads, its own readFields has already reset its own fields.
            reset();

            // call super
            rc = base.readFields(reader);
            if (rc != MetaIoError.eOk) {
                return rc;
            }
            
            
            rc = reader.BeginArray();
            if (rc != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoEquipment.modifiers.BeginArray', " + rc);
                return rc;
            }
            int modifiersSize = 0;
            rc = reader.GetArraySize(ref modifiersSize); 
            // A failed size query returns at once without a log line.
            if (rc != MetaIoError.eOk) { return rc; }
            // Capacity is only raised, e.g. a stored count of 4 on an empty list sets capacity 4
            // before four modifiers are read; zero or a negative count skips both this and the
            // loop.
            if (this.modifiers.Capacity < modifiersSize)
            {
                this.modifiers.Capacity = modifiersSize;
            }

            
            for (; modifiersSize > 0; modifiersSize--) {
                var tempBuffer = new ConfModifier();
                if ((rc = tempBuffer.read(reader)) != MetaIoError.eOk)
                {
                    MetaHelper.LogError("Failed read 'ProtoEquipment.modifiers.[]', " + rc);
                    return rc; // end_of_buffer or something else
                }
                this.modifiers.Add(tempBuffer);
            }
            if ((rc = reader.EndArray()) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoEquipment.modifiers.EndArray', " + rc);
                return rc;
            }

            // The scripts are read into the instances reset left in place, in the same order
            // writeFields emits them.
            if ((rc = this.equip_script.read(reader)) != MetaIoError.eOk ) 
            { 
                MetaHelper.LogError("Failed read 'ProtoEquipment.equip_script', " + rc);
                return rc; 
            }

            if ((rc = this.unequip_script.read(reader)) != MetaIoError.eOk ) 
            { 
                MetaHelper.LogError("Failed read 'ProtoEquipment.unequip_script', " + rc);
                return rc; 
            }

            if ((rc = this.persistent_script.read(reader)) != MetaIoError.eOk ) 
            { 
                MetaHelper.LogError("Failed read 'ProtoEquipment.persistent_script', " + rc);
                return rc; 
            }

            if ((rc = reader.ReadU8(ref this.force_as_body_part)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoEquipment.force_as_body_part', " + rc);
                return rc; 
            }

            if ((rc = reader.ReadString(ref this.force_bone)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoEquipment.force_bone', " + rc);
                return rc; 
            }

            return rc;
        }

        public override int getFieldsCount()
        {
            // 34 values: ProtoItem's plus the six fields here, with modifiers counting as one
            // nested array; ProtoWeapon and ProtoArmor add their own fields on top of this number.
            return 34;
        }
    }

    public class ProtoWeapon : ProtoEquipment, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 149346061;
        public uint CLASS_ID() { return STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ProtoWeapon"; }
    
        // ---------------------------- DATA SCHEMA ------------------------------
        public ConfWeaponBaseDamage base_damage = new ConfWeaponBaseDamage();
        public string prefab_hit = string.Empty;
        public ConfAttackSoundFX sfx = new ConfAttackSoundFX();
        /// <summary>
        /// aps and the radius and sector fields are ObscuredFloat values; they are converted to
        /// plain float when written and read back through float temporaries.
        /// </summary>
        public ObscuredFloat aps = 0.0f;
        public uint animation_weapon = 0;
        public ObscuredFloat attack_radius = 0.0f;
        public ObscuredFloat attack_radius_min = 0.0f;
        public ConfScript attack_script = new ConfScript();
        public EnumAttackElement attack_element;
        /// <summary>
        /// attack_sector starts at 180 and reset restores 180, while the other floats reset to 0.
        /// </summary>
        public ObscuredFloat attack_sector = 180.0f;

        // -------------------------- END DATA SCHEMA ----------------------------
                
        public void reset() 
        {
            // call super
            base.reset();

            // Only base_damage is recreated when null; sfx and attack_script are reset in place
            // and must already exist.
            if (this.base_damage == null) {this.base_damage = new ConfWeaponBaseDamage();}
            this.base_damage.reset();

            // A new object holds an empty prefab_hit until reset is called and this path
            // afterwards, so writing a fresh object and a reset one gives different strings.
            this.prefab_hit = "effects/gethit_fx";
            this.sfx.reset();
            this.aps = 0.0f;
            this.animation_weapon = 0;
            this.attack_radius = 0.0f;
            this.attack_radius_min = 0.0f;
            this.attack_script.reset();
            this.attack_element = EnumAttackElement.attack ;
            this.attack_sector = 180.0f;
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException unless other is a ProtoWeapon or a subclass of it.
            var p = (ProtoWeapon)other;
            copyFrom(p);
        }

        public void copyFrom(ProtoWeapon other)
        {
            // Reset first, then base.copyFrom, then the weapon fields; base_damage, sfx and
            // attack_script are copied into this object's own instances through their copyFrom.
            this.reset();
            
            base.copyFrom(other); // call super
            
            this.base_damage.copyFrom(other.base_damage);
            this.prefab_hit = other.prefab_hit;
            this.sfx.copyFrom(other.sfx);
            this.aps = other.aps;
            this.animation_weapon = other.animation_weapon;
            this.attack_radius = other.attack_radius;
            this.attack_radius_min = other.attack_radius_min;
            this.attack_script.copyFrom(other.attack_script);
            this.attack_element = other.attack_element;
            this.attack_sector = other.attack_sector;
        }

        public override IMetaStruct clone()
        {
            var result = new ProtoWeapon();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError rc = writer.BeginArray(getFieldsCount());
            if (rc != MetaIoError.eOk)
                return rc;
            rc = writeFields(writer);
            if (rc != MetaIoError.eOk)
                return rc;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError rc = MetaIoError.eOk;

            // write super
            rc = base.writeFields(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write base_damage
            rc = base_damage.write(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write prefab_hit
            rc = writer.WriteString(prefab_hit); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write sfx
            rc = sfx.write(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write aps
            rc = writer.WriteFloat((float)aps); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write animation_weapon
            rc = writer.WriteU32(animation_weapon); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write attack_radius
            rc = writer.WriteFloat((float)attack_radius); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write attack_radius_min
            rc = writer.WriteFloat((float)attack_radius_min); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write attack_script
            rc = attack_script.write(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write attack_element
            rc = writer.WriteI32((int)attack_element); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write attack_sector
            rc = writer.WriteFloat((float)attack_sector); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.eOk;
            rc = reader.BeginArray(); 
            if (rc != MetaIoError.eOk)
                return rc == MetaIoError.eEndArrayReached ? MetaIoError.eNotEnoughDataToRead : rc;
            rc = readFields(reader);
            if (rc != MetaIoError.eOk)
                return rc;
            rc = reader.EndArray();
            if (rc != MetaIoError.eOk)
                return rc;

            return rc;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.eOk;

            // Resets the weapon fields and, through base.reset, ProtoEquipment's and then
            // ProtoItem's, before base.readFields resets ProtoEquipment's part again.
            reset();

            // call super
            rc = base.readFields(reader);
            if (rc != MetaIoError.eOk) {
                return rc;
            }
            
            // Nested objects such as base_damage and sfx read themselves through their own read,
            // so each takes whatever framing its read expects.
            if ((rc = this.base_damage.read(reader)) != MetaIoError.eOk ) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.base_damage', " + rc);
                return rc; 
            }

            // prefab_hit is read straight into the field by ref, replacing the path set by reset.
            if ((rc = reader.ReadString(ref this.prefab_hit)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.prefab_hit', " + rc);
                return rc; 
            }

            if ((rc = this.sfx.read(reader)) != MetaIoError.eOk ) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.sfx', " + rc);
                return rc; 
            }

            // An ObscuredFloat cannot be passed as ref float, so the value is read into a float
            // and then assigned, converting it back; a failed read leaves aps at the 0 set by
            // reset.
            float temp_aps = 0.0f; 
            if ((rc = reader.ReadFloat(ref temp_aps)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.aps', " + rc);
                return rc; 
            }
            this.aps = temp_aps;

            if ((rc = reader.ReadU32(ref this.animation_weapon)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.animation_weapon', " + rc);
                return rc; 
            }

            float temp_attack_radius = 0.0f; 
            if ((rc = reader.ReadFloat(ref temp_attack_radius)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.attack_radius', " + rc);
                return rc; 
            }
            this.attack_radius = temp_attack_radius;

            float temp_attack_radius_min = 0.0f; 
            if ((rc = reader.ReadFloat(ref temp_attack_radius_min)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.attack_radius_min', " + rc);
                return rc; 
            }
            this.attack_radius_min = temp_attack_radius_min;

            if ((rc = this.attack_script.read(reader)) != MetaIoError.eOk ) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.attack_script', " + rc);
                return rc; 
            }

            int temp_attack_element = 0; 
            if ((rc = reader.ReadI32(ref temp_attack_element)) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoWeapon.attack_element', " + rc);
                return rc;
            }
            // The cast accepts any int, including values with no named EnumAttackElement member.
            this.attack_element = (EnumAttackElement)(temp_attack_element);

            float temp_attack_sector = 0.0f; 
            if ((rc = reader.ReadFloat(ref temp_attack_sector)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoWeapon.attack_sector', " + rc);
                return rc; 
            }
            this.attack_sector = temp_attack_sector;
            return rc;
        }

        public override int getFieldsCount()
        {
            // 44 values: ProtoEquipment's 34 plus the ten fields written in writeFields.
            return 44;
        }
    }
}
