namespace game {
	/// <summary>
	/// A hero's key figures as a friend or PvP opponent sees them (Character.GetSummary).
	/// </summary>
	public class CharacterSummary {
		public uint id;
		public string name = string.Empty;
		public uint level;
		public uint rating;
		public uint max_hp;
		public float armor;
		public float attack;
		public uint hire_cost;
		public uint pvp_hire_cost;
		public EnumWeaponType weapon_type;
	}
}
