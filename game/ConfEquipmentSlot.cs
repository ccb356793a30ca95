/*
 * Describes an equipment slot by an enum name, a bone string, a nested transform and a body-part
 * string, and serializes it as one array of four values in that order. write wraps writeFields in
 * BeginArray/EndArray; read opens the same array and readFields refills the fields after a reset.
 * reset zeroes the transform's translation and rotation components and sets its scale components
 * to one. copyFrom resets and then copies the nested transform through its own copyFrom, so clones
 * do not share a transform object.
 */
using System;
using System.Runtime.CompilerServices;

namespace game
{
    public class ConfEquipmentSlot : IMetaStruct
    {
        public EnumEquipmentSlot name;
        public string bone = String.Empty;
        public ConfTransform transform = new ConfTransform();
        public string as_body_part = String.Empty;

        public static uint STATIC_CLASS_ID = 119009228;
        public uint CLASS_ID() { return 119009228; }
        public string CLASS_NAME() { return "ConfEquipmentSlot"; }

        public void reset()
        {
            name = EnumEquipmentSlot.none;
            bone = String.Empty;
            // After transform.reset, each of t, r and s is reset and then given explicit x, y and
            // z values, so these components end up as set here whatever transform.reset leaves.
            transform.reset();
            transform.t.reset();
            transform.t.x = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
            transform.t.y = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
            transform.t.z = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
            
            transform.r.reset();
            transform.r.x = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
            transform.r.y = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
            transform.r.z = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
            
            transform.s.reset();
            // Scale is 1 on every axis while translation and rotation are 0, which together form
            // the identity transform.
            transform.s.x = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1.0f;
            transform.s.y = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1.0f;
            transform.s.z = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1.0f;
            
            as_body_part = String.Empty;
        }

        public virtual void copy(IMetaStruct other)
        {
            copyFrom((ConfEquipmentSlot)other);
        }

        public void copyFrom(ConfEquipmentSlot other)
        {
            reset();
            name = other.name;
            // Strings are immutable in C#, so assigning the reference gives an independent value.
            bone = other.bone;
            transform.copyFrom(other.transform);
            as_body_part = other.as_body_part;
        }

        public virtual IMetaStruct clone()
        {
            ConfEquipmentSlot other = new ConfEquipmentSlot();
            other.copy(this);
            return other;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.NoError) return error;
            error = writeFields(writer);
            if (error != MetaIoError.NoError) return error;
            return writer.EndArray();
        }
        
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.NoError;
            // The enum travels as its underlying int.
            if ((error = writer.WriteI32((int) this.name)) != MetaIoError.NoError) return error;
                        if ((error = writer.WriteString(this.bone)) != MetaIoError.NoError) return error;
                        if ((error = this.transform.write(writer)) != MetaIoError.NoError) return error;
                        if ((error = writer.WriteString(this.as_body_part)) != MetaIoError.NoError) return error;
                        
            return error;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray();
            // A failure to open the array that comes back as UnexpectedValue is renamed
            // UnexpectedStructBegin; any other error is returned as is.
            if (error != MetaIoError.NoError) return error == MetaIoError.UnexpectedValue ? MetaIoError.UnexpectedStructBegin : error;
            error = readFields(reader);
            if (error != MetaIoError.NoError) return error;
            error = reader.EndArray();
            if (error != MetaIoError.NoError) return error;
            return error;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            reset();
            
            {
                int temp = 0;
                if ((error = reader.ReadI32(ref temp)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ConfEquipmentSlot.name', " + error));
                    return error;
                }
                // Any int converts to an enum in C#, so a stored 999 becomes
                // (EnumEquipmentSlot)999 with no error or range check.
                this.name = (EnumEquipmentSlot) temp;
            }
            
            if ((error = reader.ReadString(ref this.bone)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfEquipmentSlot.bone', " + error));
                return error;
            }
            
            // The transform reads its own nested array through read; any error from it is logged
            // here under the 'transform' name and stops the read.
            if ((error = this.transform.read(reader)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfEquipmentSlot.transform', " + error));
                return error;
            }
            
            // A failure here leaves as_body_part empty from the reset, while the earlier fields
            // keep what was read.
            if ((error = reader.ReadString(ref this.as_body_part)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfEquipmentSlot.as_body_part', " + error));
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Four values: name, bone, the transform as one nested value, and as_body_part; this is
        /// the size handed to BeginArray in write.
        /// </summary>
        public virtual int getFieldsCount() { return 4; }
    }
}
