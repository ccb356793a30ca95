
namespace game {
    /// <summary>
    /// Reader side of the typed value stream; every call reports its outcome as a MetaIoError
    /// instead of throwing, so callers check each result before using the ref value.
    /// </summary>
    public interface IDataReader {
        MetaIoError ReadI8(ref sbyte v);
        MetaIoError ReadU8(ref byte v);
        MetaIoError ReadI16(ref short v);
        MetaIoError ReadU16(ref ushort v);
        MetaIoError ReadI32(ref int v);
        MetaIoError ReadU32(ref uint v);
        MetaIoError ReadFloat(ref float v);
        MetaIoError ReadDouble(ref double v);
        MetaIoError ReadString(ref string v);
        /// <summary>
        /// Raw bytes come back with a separate length in vlen.
        /// </summary>
        MetaIoError ReadRaw(ref byte[] v, ref int vlen);
        MetaIoError BeginArray();
        MetaIoError GetArraySize(ref int v);
        MetaIoError EndArray();
    }

    public interface IDataWriter {
        MetaIoError WriteI8(sbyte v);
        MetaIoError WriteU8(byte v);
        MetaIoError WriteI16(short v);
        MetaIoError WriteU16(ushort v);
        MetaIoError WriteI32(int v);
        MetaIoError WriteU32(uint v);
        MetaIoError WriteFloat(float v);
        MetaIoError WriteDouble(double v);
        MetaIoError WriteString(string v);
        /// <summary>
        /// The element count is written before the elements.
        /// </summary>
        MetaIoError BeginArray(int len);
        MetaIoError EndArray();

        /// <summary>
        /// Called after all values are written to finish the output.
        /// </summary>
        MetaIoError End();
    }
}
