/*
 * Extends ProtoBase with prefab names, a sound-effect block, an obscured speed and damage
 * coefficient, and a hit script, serialized after the base's fields in one array. writeFields
 * calls base.writeFields, then emits this class's seven values in declaration order; readFields
 * resets, calls base.readFields and reads them back in the same order, so that order fixes the
 * stream layout. reset restores damage_coeff to 1 and speed to 0, matching the field initializers.
 * copyFrom resets and then copies each value, with sfx and hit_script filled through their own
 * copyFrom rather than shared.
 */
using System;
using System.Runtime.CompilerServices;

namespace game
{
    public class ProtoProjectile : ProtoBase, IMetaStruct
    {
        public string prefab = String.Empty;
        public string prefab_cast = String.Empty;
        public string prefab_hit = String.Empty;
        public ConfAttackSoundFX sfx = new ConfAttackSoundFX();
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat speed = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat damage_coeff = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1.0f;
        public ConfScript hit_script = new ConfScript();

        public static uint STATIC_CLASS_ID = 260337384;
        public new uint CLASS_ID() { return 260337384; }
        /// <summary>
        /// Declared new, so through a ProtoBase reference the base class's CLASS_NAME runs instead
        /// of this one.
        /// </summary>
        public new string CLASS_NAME() { return "ProtoProjectile"; }

        public new void reset()
        {
            // The base part is reset first, then this class's fields.
            base.reset();
            prefab = String.Empty;
            prefab_cast = String.Empty;
            prefab_hit = String.Empty;
            // sfx and hit_script are reset in place rather than replaced with new objects.
            sfx.reset();
            speed = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
            // damage_coeff returns to 1, not 0, the same value as its initializer, so a reset
            // instance matches a new one in this field.
            damage_coeff = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1.0f;
            hit_script.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((ProtoProjectile)other);
        }

        public void copyFrom(ProtoProjectile other)
        {
            reset();
            // This reset runs before base.copyFrom; then the base copy runs and this class's
            // fields are copied after it.
            base.copyFrom(other);
            prefab = other.prefab;
            prefab_cast = other.prefab_cast;
            prefab_hit = other.prefab_hit;
            // The nested blocks are copied into the existing sfx and hit_script objects, so clones
            // never share them with the source.
            sfx.copyFrom(other.sfx);
            speed = other.speed;
            damage_coeff = other.damage_coeff;
            hit_script.copyFrom(other.hit_script);
        }

        public override IMetaStruct clone()
        {
            ProtoProjectile other = new ProtoProjectile();
            other.copy(this);
            return other;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.NoError) return error;
            error = writeFields(writer);
            if (error != MetaIoError.NoError) return error;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.NoError;
            // Base fields come first, matching readFields, which reads the base before this
            // class's values.
            if ((error = base.writeFields(writer)) != MetaIoError.NoError) return error;
            if ((error = writer.WriteString(this.prefab)) != MetaIoError.NoError) return error;
                        if ((error = writer.WriteString(this.prefab_cast)) != MetaIoError.NoError) return error;
                        if ((error = writer.WriteString(this.prefab_hit)) != MetaIoError.NoError) return error;
                        if ((error = this.sfx.write(writer)) != MetaIoError.NoError) return error;
                        // speed and damage_coeff are written as floats between sfx and hit_script;
                        // moving them would desynchronize readFields.
                        if ((error = writer.WriteFloat(this.speed)) != MetaIoError.NoError) return error;
                        if ((error = writer.WriteFloat(this.damage_coeff)) != MetaIoError.NoError) return error;
                        if ((error = this.hit_script.write(writer)) != MetaIoError.NoError) return error;
                        
            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray();
            // UnexpectedValue from opening the array is reported as UnexpectedStructBegin; other
            // errors pass through.
            if (error != MetaIoError.NoError) return error == MetaIoError.UnexpectedValue ? MetaIoError.UnexpectedStructBegin : error;
            error = readFields(reader);
            if (error != MetaIoError.NoError) return error;
            error = reader.EndArray();
            if (error != MetaIoError.NoError) return error;
            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            reset();
            // The base fields are read after this reset; a base failure returns its error without
            // a log line here.
            if ((error = base.readFields(reader)) != MetaIoError.NoError) return error;
            
            if ((error = reader.ReadString(ref this.prefab)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoProjectile.prefab', " + error));
                return error;
            }
            
            if ((error = reader.ReadString(ref this.prefab_cast)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoProjectile.prefab_cast', " + error));
                return error;
            }
            
            if ((error = reader.ReadString(ref this.prefab_hit)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoProjectile.prefab_hit', " + error));
                return error;
            }
            
            // sfx reads its own nested array; a failure is logged under 'sfx' and stops the read.
            if ((error = this.sfx.read(reader)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoProjectile.sfx', " + error));
                return error;
            }
            
            {
                // Obfuscated 'Float' type maybe not thread safe!
                // Need read into temp variable, and push out to Obfuscated type in immediately.
                float temp = 0;
                // A failed read returns before assignment, so speed keeps the 0 set by reset.
                if ((error = reader.ReadFloat(ref temp)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ProtoProjectile.speed', " + error));
                    return error;
                }
                this.speed = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) temp;
            }
            
            {
                // Obfuscated 'Float' type maybe not thread safe!
                // Need read into temp variable, and push out to Obfuscated type in immediately.
                float temp = 0;
                // A failed read returns before assignment, so damage_coeff keeps the 1 set by
                // reset.
                if ((error = reader.ReadFloat(ref temp)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ProtoProjectile.damage_coeff', " + error));
                    return error;
                }
                this.damage_coeff = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) temp;
            }
            
            // hit_script reads its own nested array as the last value; a failure is logged under
            // 'hit_script'.
            if ((error = this.hit_script.read(reader)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoProjectile.hit_script', " + error));
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// The count given to BeginArray covers the base's values plus the seven written by this
        /// class, so it changes whenever a field is added or removed at either level.
        /// </summary>
        public override int getFieldsCount() { return 11; }
    }
}
