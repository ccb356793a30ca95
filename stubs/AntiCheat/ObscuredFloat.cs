// Stand-in for the anti-cheat library's ObscuredFloat: holds a float value, converts to and from it
// implicitly, and compares, hashes and formats like it.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredFloat : IEquatable<ObscuredFloat>, IComparable<ObscuredFloat>, IFormattable
	{
		/// <summary>
		/// Kept plain, unlike the library, which stores the value encrypted with a key.
		/// </summary>
		float value;

		ObscuredFloat(float value) { this.value = value; }

		public static implicit operator ObscuredFloat(float v) { return new ObscuredFloat(v); }
		public static implicit operator float(ObscuredFloat v) { return v.value; }
		public static ObscuredFloat operator ++(ObscuredFloat v) { return new ObscuredFloat(v.value + 1); }
		public static ObscuredFloat operator --(ObscuredFloat v) { return new ObscuredFloat(v.value - 1); }


		public bool Equals(ObscuredFloat other) { return value.Equals(other.value); }
		public override bool Equals(object obj) { return obj is ObscuredFloat o ? Equals(o) : value.Equals(obj); }
		public override int GetHashCode() { return value.GetHashCode(); }
		public int CompareTo(ObscuredFloat other) { return value.CompareTo(other.value); }
		public override string ToString() { return value.ToString(); }
		public string ToString(string format) { return value.ToString(format); }
		public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
	}
}
