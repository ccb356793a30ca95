namespace game
{
    /// <summary>
    /// Some generated readers pass their targets as out rather than ref; these forward to the
    /// reader's ref methods.
    /// </summary>
    public static class IDataReaderOut
    {
        public static MetaIoError GetArraySize(this IDataReader r, out int v) { v = 0; return r.GetArraySize(ref v); }
        public static MetaIoError ReadU8(this IDataReader r, out byte v) { v = 0; return r.ReadU8(ref v); }
        public static MetaIoError ReadI32(this IDataReader r, out int v) { v = 0; return r.ReadI32(ref v); }
        public static MetaIoError ReadU32(this IDataReader r, out uint v) { v = 0; return r.ReadU32(ref v); }
        public static MetaIoError ReadFloat(this IDataReader r, out float v) { v = 0; return r.ReadFloat(ref v); }
        public static MetaIoError ReadString(this IDataReader r, out string v) { v = null; return r.ReadString(ref v); }
    }
}
