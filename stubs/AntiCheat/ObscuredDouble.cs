// Stand-in for the anti-cheat library's ObscuredDouble: holds a double value, converts to and from it
// implicitly, and compares, hashes and formats like it.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredDouble : IEquatable<ObscuredDouble>, IComparable<ObscuredDouble>, IFormattable
	{
		/// <summary>
		/// Kept plain, unlike the library, which stores the value encrypted with a key.
		/// </summary>
		double value;

		ObscuredDouble(double value) { this.value = value; }

		public static implicit operator ObscuredDouble(double v) { return new ObscuredDouble(v); }
		public static implicit operator double(ObscuredDouble v) { return v.value; }
		public static ObscuredDouble operator ++(ObscuredDouble v) { return new ObscuredDouble(v.value + 1); }
		public static ObscuredDouble operator --(ObscuredDouble v) { return new ObscuredDouble(v.value - 1); }


		public bool Equals(ObscuredDouble other) { return value.Equals(other.value); }
		public override bool Equals(object obj) { return obj is ObscuredDouble o ? Equals(o) : value.Equals(obj); }
		public override int GetHashCode() { return value.GetHashCode(); }
		public int CompareTo(ObscuredDouble other) { return value.CompareTo(other.value); }
		public override string ToString() { return value.ToString(); }
		public string ToString(string format) { return value.ToString(format); }
		public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
	}
}
