namespace game {
	/// <summary>
	/// Which billing group the "not enough diamonds" window (NoMoneyUI) offers its packs from.
	/// </summary>
	public static class NoMoneyMessage {
		public enum BillingGroup {
			FOR_EXTERNAL_RESOURCE = 0,
		}
	}
}
