// Stand-in for the anti-cheat library's ObscuredBool: holds a bool value, converts to and from it
// implicitly, and compares, hashes and formats like it.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredBool : IEquatable<ObscuredBool>, IFormattable
	{
		bool value;

		ObscuredBool(bool value) { this.value = value; }

		public static implicit operator ObscuredBool(bool v) { return new ObscuredBool(v); }
		public static implicit operator bool(ObscuredBool v) { return v.value; }


		public bool Equals(ObscuredBool other) { return value.Equals(other.value); }
		public override bool Equals(object obj) { return obj is ObscuredBool o ? Equals(o) : value.Equals(obj); }
		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value.ToString(); }
		public string ToString(string format, IFormatProvider provider) { return value.ToString(provider); }
	}
}
