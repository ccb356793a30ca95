
/*
 * Defines serializable records that all follow one scheme. Each writes itself as an array whose
 * length comes from getFieldsCount, followed by its fields in a fixed order, and reads them back
 * in that same order. write and read wrap writeFields and readFields in BeginArray and EndArray,
 * and every step returns a MetaIoError that is checked before going on, so the first failure ends
 * the call. Reading starts with reset, so fields the stream never reaches keep their cleared
 * values, and readFields logs the name of the field that failed. ConfParticle nests texture, point
 * and color records as inner arrays and handles its ConfBase part before its own fields when
 * resetting, writing, reading and copying.
 */
namespace game
{
    /// <summary>
    /// Value-type record of two strings and a u32, written as a three-element array. Because it is
    /// a struct, assignment copies all fields. A default-constructed instance has null strings,
    /// because only reset sets them to string.Empty.
    /// </summary>
    public struct ResourceRef: IMetaStruct
    {
        public string lib;
        public string linkid;
        public uint hash;

        /// <summary>
        /// Holds the same number CLASS_ID returns, as a static so it can be read without an
        /// instance; keep the two in step when changing either.
        /// </summary>
        public static uint STATIC_CLASS_ID = 97365889;

        public uint CLASS_ID() { return 97365889; }
        public string CLASS_NAME() { return "ResourceRef"; }

        /// <summary>
        /// Replaces the null strings a default struct holds with string.Empty; readFields and
        /// copyFrom call this before filling fields.
        /// </summary>
        public void reset() {
            lib = string.Empty;
            linkid = string.Empty;
            hash = 0;
        }

        /// <summary>
        /// Writes the record as one array: BeginArray announces getFieldsCount elements,
        /// writeFields fills them and EndArray closes it. Any non-SUCCESS step is returned at once,
        /// which can leave a partly written array in the writer. Example: a ResourceRef emits a
        /// header for 3, then lib, linkid and hash.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = writeFields(writer);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return writer.EndArray();
        }

        /// <summary>
        /// Values are emitted with no names, so position is the only key. This order must match
        /// readFields exactly, and the number of values must match getFieldsCount. The first error
        /// is returned and the remaining fields are skipped.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            if ((ret = writer.WriteString(lib)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteString(linkid)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteU32(hash)) != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// Mirror of write: expects an array start, reads the fields, then expects the array end. A
        /// failure at any step is returned unchanged, and readFields may already have changed some
        /// fields by then.
        /// </summary>
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            ret =  reader.BeginArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = readFields(reader);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = reader.EndArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// Resets first, then reads lib, linkid and hash in the order writeFields wrote them. On
        /// failure it logs the field name with the error and returns, so fields before the failing
        /// one hold read values and later ones stay cleared. Example: if the stream ends after lib,
        /// linkid stays empty, hash stays 0, and the log names ResourceRef.linkid.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            reset();

            if ((ret = reader.ReadString(ref lib)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ResourceRef.lib', " + ret); return ret; }
            if ((ret = reader.ReadString(ref linkid)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ResourceRef.linkid', " + ret); return ret; }
            if ((ret = reader.ReadU32(ref hash)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ResourceRef.hash', " + ret); return ret; }

            return ret;
        }

        /// <summary>
        /// Array length announced by write; it must equal the values writeFields emits, here two
        /// strings and one u32.
        /// </summary>
        public int getFieldsCount()
        {
            return 3;
        }

        /// <summary>
        /// copy casts its argument to ResourceRef, so any other IMetaStruct type throws
        /// InvalidCastException. clone returns a new struct with the same field values, boxed as
        /// IMetaStruct.
        /// </summary>
        public void copy(IMetaStruct other) { copyFrom((ResourceRef)other); }
        public IMetaStruct clone() { var r = new ResourceRef(); r.copyFrom(this); return r; }

        /// <summary>
        /// Resets, then copies each field. Strings are immutable, so sharing the references cannot
        /// let either copy change the other.
        /// </summary>
        public void copyFrom(ResourceRef other)
        {
            reset();
            
            lib = other.lib;
            linkid = other.linkid;
            hash = other.hash;
            
        }
    }


    /// <summary>
    /// Four-float color record written as a four-element array in red, green, blue, alpha order. As
    /// a class it is shared by reference, so ConfParticle copies colors with copyFrom, which fills
    /// its own instance instead of sharing the source's.
    /// </summary>
    public class ConfParticleColor : IMetaStruct
    {
        public float red;
        public float green;
        public float blue;
        public float alpha;

        public static uint STATIC_CLASS_ID = 57007504;

        public uint CLASS_ID() { return 57007504; }
        public string CLASS_NAME() { return "ConfParticleColor"; }

        /// <summary>
        /// Zeroes all four channels; readFields and copyFrom start from this state.
        /// </summary>
        public void reset() {
            red = 0;
            green = 0;
            blue = 0;
            alpha = 0;
        }

        /// <summary>
        /// Same array framing as the other records: a header for 4, the four floats, then EndArray;
        /// a failed step returns immediately.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = writeFields(writer);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return writer.EndArray();
        }

        /// <summary>
        /// Channel order here is the wire order. Since no names are written, reading in a different
        /// sequence would swap channels without any error; for example, reading blue before red
        /// would put each value in the other's field.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            if ((ret = writer.WriteFloat(red)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(green)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(blue)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(alpha)) != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// Reads one framed array. ConfParticle calls this once for each of its four color fields,
        /// so each color sits in its own nested array.
        /// </summary>
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            ret =  reader.BeginArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = readFields(reader);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = reader.EndArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// Resets, then reads red, green, blue and alpha. A failure logs the field and returns,
        /// leaving the unread channels at 0.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            reset();

            if ((ret = reader.ReadFloat(ref red)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticleColor.red', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref green)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticleColor.green', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref blue)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticleColor.blue', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref alpha)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticleColor.alpha', " + ret); return ret; }

            return ret;
        }

        /// <summary>
        /// Must equal the four floats writeFields emits.
        /// </summary>
        public int getFieldsCount()
        {
            return 4;
        }

        /// <summary>
        /// copy and clone are virtual, so a subclass can override them. copy throws
        /// InvalidCastException for an argument that is not a ConfParticleColor, and clone builds a
        /// new instance filled by copyFrom.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfParticleColor)other); }
        public virtual IMetaStruct clone() { var r = new ConfParticleColor(); r.copyFrom(this); return r; }

        /// <summary>
        /// Copies the four floats into this instance, so the source object is not shared.
        /// </summary>
        public void copyFrom(ConfParticleColor other)
        {
            reset();
            
            red = other.red;
            green = other.green;
            blue = other.blue;
            alpha = other.alpha;
            
        }
    }


    /// <summary>
    /// Pair of strings written as a two-element array. The field initializers give a new instance
    /// empty strings, so it can be written before any reset or read.
    /// </summary>
    public class ConfParticleTexture : IMetaStruct
    {
        public string name = string.Empty;
        public string data = string.Empty;

        public static uint STATIC_CLASS_ID = 217996597;

        public uint CLASS_ID() { return 217996597; }
        public string CLASS_NAME() { return "ConfParticleTexture"; }

        public void reset() {
            name = string.Empty;
            data = string.Empty;
        }

        /// <summary>
        /// Frames the two strings in an array with a header for 2.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = writeFields(writer);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return writer.EndArray();
        }

        /// <summary>
        /// Writes name, then data; readFields depends on this order.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            if ((ret = writer.WriteString(name)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteString(data)) != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            ret =  reader.BeginArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = readFields(reader);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = reader.EndArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// Resets, then reads name and data. If reading data fails, name keeps its read value and
        /// data stays empty.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            reset();

            if ((ret = reader.ReadString(ref name)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticleTexture.name', " + ret); return ret; }
            if ((ret = reader.ReadString(ref data)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticleTexture.data', " + ret); return ret; }

            return ret;
        }

        /// <summary>
        /// Equals the two strings writeFields emits.
        /// </summary>
        public int getFieldsCount()
        {
            return 2;
        }

        /// <summary>
        /// copy throws InvalidCastException for other record types; clone allocates a new instance
        /// and copies both strings into it.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfParticleTexture)other); }
        public virtual IMetaStruct clone() { var r = new ConfParticleTexture(); r.copyFrom(this); return r; }

        public void copyFrom(ConfParticleTexture other)
        {
            reset();
            
            name = other.name;
            data = other.data;
            
        }
    }


    /// <summary>
    /// Particle emitter settings: floats, an int and u32 values plus nested texture, point and
    /// color records, following the ConfBase part. reset, write, writeFields, read and readFields
    /// are declared with new, so they hide the ConfBase members instead of overriding them. A call
    /// made through a ConfBase-typed reference runs the ConfBase version and skips every field
    /// declared here.
    /// </summary>
    public class ConfParticle : ConfBase, IMetaStruct
    {
        /// <summary>
        /// Nested records are created by initializers and recreated by reset when null, so
        /// writeFields, readFields and copyFrom call into them without null checks.
        /// </summary>
        public ConfParticleTexture texture = new ConfParticleTexture();
        public ConfPoint sourcePosition = new ConfPoint();
        public ConfPoint sourcePositionVariance = new ConfPoint();
        public float speed;
        public float speedVariance;
        public float particleLifeSpan;
        public float particleLifespanVariance;
        public float angle;
        public float angleVariance;
        public ConfPoint gravity = new ConfPoint();
        public float radialAcceleration;
        public float tangentialAcceleration;
        public float radialAccelVariance;
        public float tangentialAccelVariance;
        public ConfParticleColor startColor = new ConfParticleColor();
        public ConfParticleColor startColorVariance = new ConfParticleColor();
        public ConfParticleColor finishColor = new ConfParticleColor();
        public ConfParticleColor finishColorVariance = new ConfParticleColor();
        /// <summary>
        /// Stored and serialized as a float, not an integer.
        /// </summary>
        public float maxParticles;
        public float startParticleSize;
        public float startParticleSizeVariance;
        public float finishParticleSize;
        public float FinishParticleSizeVariance;
        public float duration;
        /// <summary>
        /// The only signed integer field; written and read as I32.
        /// </summary>
        public int emitterType;
        public float maxRadius;
        public float maxRadiusVariance;
        public float minRadius;
        public float rotatePerSecond;
        public float rotatePerSecondVariance;
        /// <summary>
        /// Both blend values are written and read as u32; nothing here gives them a meaning.
        /// </summary>
        public uint blendFuncSource;
        public uint blendFuncDestination;
        public float rotationStart;
        public float rotationStartVariance;
        public float rotationEnd;
        public float rotationEndVariance;

        public static uint STATIC_CLASS_ID = 86192034;

        public uint CLASS_ID() { return 86192034; }
        public string CLASS_NAME() { return "ConfParticle"; }

        /// <summary>
        /// Resets the ConfBase part first, then each nested record, creating a new one where the
        /// field is null, and finally zeroes every scalar. readFields and copyFrom rely on this to
        /// have non-null nested records before they fill them.
        /// </summary>
        public new void reset() {
            base.reset();
            if (texture == null) {
                texture = new ConfParticleTexture();
            }
            texture.reset();
            if (sourcePosition == null) {
                sourcePosition = new ConfPoint();
            }
            sourcePosition.reset();
            if (sourcePositionVariance == null) {
                sourcePositionVariance = new ConfPoint();
            }
            sourcePositionVariance.reset();
            speed = 0;
            speedVariance = 0;
            particleLifeSpan = 0;
            particleLifespanVariance = 0;
            angle = 0;
            angleVariance = 0;
            if (gravity == null) {
                gravity = new ConfPoint();
            }
            gravity.reset();
            radialAcceleration = 0;
            tangentialAcceleration = 0;
            radialAccelVariance = 0;
            tangentialAccelVariance = 0;
            if (startColor == null) {
                startColor = new ConfParticleColor();
            }
            startColor.reset();
            if (startColorVariance == null) {
                startColorVariance = new ConfParticleColor();
            }
            startColorVariance.reset();
            if (finishColor == null) {
                finishColor = new ConfParticleColor();
            }
            finishColor.reset();
            if (finishColorVariance == null) {
                finishColorVariance = new ConfParticleColor();
            }
            finishColorVariance.reset();
            maxParticles = 0;
            startParticleSize = 0;
            startParticleSizeVariance = 0;
            finishParticleSize = 0;
            FinishParticleSizeVariance = 0;
            duration = 0;
            emitterType = 0;
            maxRadius = 0;
            maxRadiusVariance = 0;
            minRadius = 0;
            rotatePerSecond = 0;
            rotatePerSecondVariance = 0;
            blendFuncSource = 0;
            blendFuncDestination = 0;
            rotationStart = 0;
            rotationStartVariance = 0;
            rotationEnd = 0;
            rotationEndVariance = 0;
        }

        /// <summary>
        /// Writes an array whose header uses this class's getFieldsCount. The base fields come
        /// first, then this class's own fields, then EndArray closes the array.
        /// </summary>
        public new MetaIoError write(IDataWriter writer)
        {
            MetaIoError ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = writeFields(writer);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return writer.EndArray();
        }

        /// <summary>
        /// This order is the wire format: ConfBase fields first, then each field in declaration
        /// order. Nested records go through their own write, so each becomes an inner array counted
        /// as one element of this array. Example: startColor adds one element holding an inner
        /// array of four floats. The first failure returns and leaves the array unfinished.
        /// </summary>
        public new MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            // Base fields lead, so readFields must also read the base part first.
            if ((ret = base.writeFields(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = texture.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = sourcePosition.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = sourcePositionVariance.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(speed)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(speedVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(particleLifeSpan)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(particleLifespanVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(angle)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(angleVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = gravity.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(radialAcceleration)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(tangentialAcceleration)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(radialAccelVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(tangentialAccelVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = startColor.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = startColorVariance.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = finishColor.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = finishColorVariance.write(writer)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(maxParticles)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(startParticleSize)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(startParticleSizeVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(finishParticleSize)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(FinishParticleSizeVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(duration)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteI32(emitterType)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(maxRadius)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(maxRadiusVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(minRadius)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(rotatePerSecond)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(rotatePerSecondVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteU32(blendFuncSource)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteU32(blendFuncDestination)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(rotationStart)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(rotationStartVariance)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(rotationEnd)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteFloat(rotationEndVariance)) != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// No expected count is passed to BeginArray here. The code relies on readFields consuming
        /// exactly the written elements before EndArray is called.
        /// </summary>
        public new MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            ret =  reader.BeginArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = readFields(reader);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = reader.EndArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// Resets everything, reads the ConfBase part, then reads each field in the order
        /// writeFields wrote them. A failure in the base part is returned without a log line here,
        /// while each later failure logs the field name and error. Every field after the failing
        /// one keeps its reset value. For example, a stream that ends inside gravity leaves the
        /// acceleration terms, colors and everything after them at 0.
        /// </summary>
        public new MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            reset();

            if ((ret = base.readFields(reader)) != MetaIoError.SUCCESS) { return ret; }
            // Nested records are read with read, not readFields, because each was written as its
            // own inner array.
            if ((ret = texture.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.texture', " + ret); return ret; }
            if ((ret = sourcePosition.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.sourcePosition', " + ret); return ret; }
            if ((ret = sourcePositionVariance.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.sourcePositionVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref speed)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.speed', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref speedVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.speedVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref particleLifeSpan)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.particleLifeSpan', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref particleLifespanVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.particleLifespanVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref angle)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.angle', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref angleVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.angleVariance', " + ret); return ret; }
            if ((ret = gravity.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.gravity', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref radialAcceleration)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.radialAcceleration', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref tangentialAcceleration)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.tangentialAcceleration', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref radialAccelVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.radialAccelVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref tangentialAccelVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.tangentialAccelVariance', " + ret); return ret; }
            if ((ret = startColor.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.startColor', " + ret); return ret; }
            if ((ret = startColorVariance.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.startColorVariance', " + ret); return ret; }
            if ((ret = finishColor.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.finishColor', " + ret); return ret; }
            if ((ret = finishColorVariance.read(reader)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.finishColorVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref maxParticles)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.maxParticles', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref startParticleSize)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.startParticleSize', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref startParticleSizeVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.startParticleSizeVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref finishParticleSize)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.finishParticleSize', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref FinishParticleSizeVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.FinishParticleSizeVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref duration)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.duration', " + ret); return ret; }
            if ((ret = reader.ReadI32(ref emitterType)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.emitterType', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref maxRadius)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.maxRadius', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref maxRadiusVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.maxRadiusVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref minRadius)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.minRadius', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref rotatePerSecond)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.rotatePerSecond', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref rotatePerSecondVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.rotatePerSecondVariance', " + ret); return ret; }
            if ((ret = reader.ReadU32(ref blendFuncSource)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.blendFuncSource', " + ret); return ret; }
            if ((ret = reader.ReadU32(ref blendFuncDestination)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.blendFuncDestination', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref rotationStart)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.rotationStart', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref rotationStartVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.rotationStartVariance', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref rotationEnd)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.rotationEnd', " + ret); return ret; }
            if ((ret = reader.ReadFloat(ref rotationEndVariance)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'ConfParticle.rotationEndVariance', " + ret); return ret; }

            return ret;
        }

        /// <summary>
        /// This class's own writeFields emits 36 elements after the ConfBase ones, with each nested
        /// record counting as one. Whenever a field is added or removed, this value must still
        /// equal the total actually written, base part included.
        /// </summary>
        public int getFieldsCount()
        {
            return 38;
        }

        /// <summary>
        /// Deep copy: resets, copies the ConfBase part, and fills the existing nested records from
        /// the source's through their copyFrom, so no nested instance is shared. The scalars are
        /// then assigned directly. other and its nested records must be non-null, since they are
        /// dereferenced directly.
        /// </summary>
        public void copyFrom(ConfParticle other)
        {
            reset();
            
            base.copyFrom(other);
            texture.copyFrom(other.texture);
            sourcePosition.copyFrom(other.sourcePosition);
            sourcePositionVariance.copyFrom(other.sourcePositionVariance);
            speed = other.speed;
            speedVariance = other.speedVariance;
            particleLifeSpan = other.particleLifeSpan;
            particleLifespanVariance = other.particleLifespanVariance;
            angle = other.angle;
            angleVariance = other.angleVariance;
            gravity.copyFrom(other.gravity);
            radialAcceleration = other.radialAcceleration;
            tangentialAcceleration = other.tangentialAcceleration;
            radialAccelVariance = other.radialAccelVariance;
            tangentialAccelVariance = other.tangentialAccelVariance;
            startColor.copyFrom(other.startColor);
            startColorVariance.copyFrom(other.startColorVariance);
            finishColor.copyFrom(other.finishColor);
            finishColorVariance.copyFrom(other.finishColorVariance);
            maxParticles = other.maxParticles;
            startParticleSize = other.startParticleSize;
            startParticleSizeVariance = other.startParticleSizeVariance;
            finishParticleSize = other.finishParticleSize;
            FinishParticleSizeVariance = other.FinishParticleSizeVariance;
            duration = other.duration;
            emitterType = other.emitterType;
            maxRadius = other.maxRadius;
            maxRadiusVariance = other.maxRadiusVariance;
            minRadius = other.minRadius;
            rotatePerSecond = other.rotatePerSecond;
            rotatePerSecondVariance = other.rotatePerSecondVariance;
            blendFuncSource = other.blendFuncSource;
            blendFuncDestination = other.blendFuncDestination;
            rotationStart = other.rotationStart;
            rotationStartVariance = other.rotationStartVariance;
            rotationEnd = other.rotationEnd;
            rotationEndVariance = other.rotationEndVariance;
            
        }
    }


    /// <summary>
    /// Value-type record of two u32 values, a string and a byte, written as a four-element array. A
    /// default instance has a null ext_id until reset or readFields sets it.
    /// </summary>
    public struct DataInstall : IMetaStruct
    {
        public uint id;
        public uint stamp;
        public string ext_id;
        /// <summary>
        /// Stored as a byte and written as U8, so only values from 0 to 255 fit.
        /// </summary>
        public byte platform;

        public static uint STATIC_CLASS_ID = 254205352;

        public uint CLASS_ID() { return 254205352; }
        public string CLASS_NAME() { return "DataInstall"; }

        public void reset() {
            id = 0;
            stamp = 0;
            ext_id = string.Empty;
            platform = 0;
        }

        /// <summary>
        /// Writes a header for 4, then id, stamp, ext_id and platform, then EndArray.
        /// </summary>
        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = writeFields(writer);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return writer.EndArray();
        }

        /// <summary>
        /// Field order matches readFields; platform is written as a single unsigned byte.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            if ((ret = writer.WriteU32(id)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteU32(stamp)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteString(ext_id)) != MetaIoError.SUCCESS) { return ret; }
            if ((ret = writer.WriteU8(platform)) != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        public MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            ret =  reader.BeginArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = readFields(reader);
            if (ret != MetaIoError.SUCCESS) { return ret; }

            ret = reader.EndArray();
            if (ret != MetaIoError.SUCCESS) { return ret; }

            return ret;
        }

        /// <summary>
        /// Resets, then reads in write order. A failure logs the field and returns. For example, a
        /// failed ext_id read leaves ext_id empty and platform at 0, while id and stamp keep their
        /// read values.
        /// </summary>
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.SUCCESS;

            reset();

            if ((ret = reader.ReadU32(ref id)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'DataInstall.id', " + ret); return ret; }
            if ((ret = reader.ReadU32(ref stamp)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'DataInstall.stamp', " + ret); return ret; }
            if ((ret = reader.ReadString(ref ext_id)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'DataInstall.ext_id', " + ret); return ret; }
            if ((ret = reader.ReadU8(ref platform)) != MetaIoError.SUCCESS) { MetaHelper.LogError("Failed read 'DataInstall.platform', " + ret); return ret; }

            return ret;
        }

        /// <summary>
        /// Must equal the four values writeFields emits.
        /// </summary>
        public int getFieldsCount()
        {
            return 4;
        }

        /// <summary>
        /// copy unboxes its argument, throwing InvalidCastException for another type; clone returns
        /// a boxed copy.
        /// </summary>
        public void copy(IMetaStruct other) { copyFrom((DataInstall)other); }
        public IMetaStruct clone() { var r = new DataInstall(); r.copyFrom(this); return r; }

        /// <summary>
        /// Copies all four fields after a reset. Because this is a struct, the call changes the
        /// instance it is invoked on.
        /// </summary>
        public void copyFrom(DataInstall other)
        {
            reset();
            
            id = other.id;
            stamp = other.stamp;
            ext_id = other.ext_id;
            platform = other.platform;
            
        }
    }

}
