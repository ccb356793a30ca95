using msgpack.code;

namespace game {
    /// <summary>
    /// Reader side of the typed value stream; every call reports its outcome as an EnumDataIoError
    /// instead of throwing, so callers check each result before using the ref value.
    /// </summary>
    public interface IDataReader {
        EnumDataIoError ReadI8(ref sbyte v);
        EnumDataIoError ReadU8(ref byte v);
        EnumDataIoError ReadI16(ref short v);
        EnumDataIoError ReadU16(ref ushort v);
        EnumDataIoError ReadI32(ref int v);
        EnumDataIoError ReadU32(ref uint v);
        EnumDataIoError ReadFloat(ref float v);
        EnumDataIoError ReadDouble(ref double v);
        EnumDataIoError ReadString(ref string v);
        /// <summary>
        /// Raw bytes come back with a separate length in vlen.
        /// </summary>
        EnumDataIoError ReadRaw(ref byte[] v, ref int vlen);
        EnumDataIoError BeginArray();
        EnumDataIoError GetArraySize(ref int v);
        EnumDataIoError EndArray();
    }

    public interface IDataWriter {
        EnumDataIoError WriteI8(sbyte v);
        EnumDataIoError WriteU8(byte v);
        EnumDataIoError WriteI16(short v);
        EnumDataIoError WriteU16(ushort v);
        EnumDataIoError WriteI32(int v);
        EnumDataIoError WriteU32(uint v);
        EnumDataIoError WriteFloat(float v);
        EnumDataIoError WriteDouble(double v);
        EnumDataIoError WriteString(string v);
        /// <summary>
        /// The element count is written before the elements.
        /// </summary>
        EnumDataIoError BeginArray(int len);
        EnumDataIoError EndArray();

        /// <summary>
        /// Called after all values are written to finish the output.
        /// </summary>
        EnumDataIoError End();
    }
}
