namespace game {
	/// <summary>
	/// Binds the generic inventory view to the craft window; its slots are dragged onto the upgrade
	/// and ingredient panes.
	/// </summary>
	public class CraftUIInventoryView : InventoryView<CraftUI, DragCraft2InventoryItem> {}
}
