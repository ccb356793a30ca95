namespace game {
	/// <summary>
	/// Windows of one group (other than NONE) replace each other: opening one closes the others
	/// (UI.OpenLoadedEx).
	/// </summary>
	public enum UIInstanceGroup {
		NONE = 0,
		INVENTORY = 1,
	}
}
