// Stand-in for the anti-cheat library's ObscuredUInt: holds a uint value, converts to and from it
// implicitly, and compares, hashes and formats like it.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredUInt : IEquatable<ObscuredUInt>, IComparable<ObscuredUInt>, IFormattable
	{
		/// <summary>
		/// Kept plain, unlike the library, which stores the value encrypted with a key.
		/// </summary>
		uint value;

		ObscuredUInt(uint value) { this.value = value; }

		public static implicit operator ObscuredUInt(uint v) { return new ObscuredUInt(v); }
		public static implicit operator uint(ObscuredUInt v) { return v.value; }
		public static explicit operator int(ObscuredUInt v) { return (int)v.value; }
		public static explicit operator float(ObscuredUInt v) { return v.value; }
		public static ObscuredUInt operator ++(ObscuredUInt v) { return new ObscuredUInt(v.value + 1); }
		public static ObscuredUInt operator --(ObscuredUInt v) { return new ObscuredUInt(v.value - 1); }


		public bool Equals(ObscuredUInt other) { return value.Equals(other.value); }
		public override bool Equals(object obj) { return obj is ObscuredUInt o ? Equals(o) : value.Equals(obj); }
		public override int GetHashCode() { return value.GetHashCode(); }
		public int CompareTo(ObscuredUInt other) { return value.CompareTo(other.value); }
		public override string ToString() { return value.ToString(); }
		public string ToString(string format) { return value.ToString(format); }
		public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
	}
}
