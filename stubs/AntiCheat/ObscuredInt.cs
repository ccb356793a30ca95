// Stand-in for the anti-cheat library's ObscuredInt: holds a int value, converts to and from it
// implicitly, and compares, hashes and formats like it.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt : IEquatable<ObscuredInt>, IComparable<ObscuredInt>, IFormattable
	{
		/// <summary>
		/// Kept plain, unlike the library, which stores the value encrypted with a key.
		/// </summary>
		int value;

		ObscuredInt(int value) { this.value = value; }

		public static implicit operator ObscuredInt(int v) { return new ObscuredInt(v); }
		public static implicit operator int(ObscuredInt v) { return v.value; }
		public static explicit operator uint(ObscuredInt v) { return (uint)v.value; }
		public static ObscuredInt operator ++(ObscuredInt v) { return new ObscuredInt(v.value + 1); }
		public static ObscuredInt operator --(ObscuredInt v) { return new ObscuredInt(v.value - 1); }


		public bool Equals(ObscuredInt other) { return value.Equals(other.value); }
		public override bool Equals(object obj) { return obj is ObscuredInt o ? Equals(o) : value.Equals(obj); }
		public override int GetHashCode() { return value.GetHashCode(); }
		public int CompareTo(ObscuredInt other) { return value.CompareTo(other.value); }
		public override string ToString() { return value.ToString(); }
		public string ToString(string format) { return value.ToString(format); }
		public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
	}
}
