using game;
using UnityEngine;

// The bag's tests each leave the hero's bag and storage chest as they found them, so that the items
// one gives do not fill the bag for the next; and they start without the prompts other tests left
// open (a name prompt left open is closed by the next tap that would open it).
public abstract class KeepsTheBag : System.IDisposable
{
	readonly GameObject kept = new GameObject("kept_bag");
	readonly Inventory bag, chest;

	protected KeepsTheBag()
	{
		GameWorld.Ensure();
		UI.CloseItemInfo();
		UI.Close<NameUI>();
		UI.Close<ChoiceUI>();
		UI.Close<ErrorMessageUI>();
		UI.Close<GoldBuyUI>();
		UI.Close<NoMoneyUI>();
		UI.Close<LockboxUI>();
		bag = kept.AddComponent<Inventory>();
		bag.CopyFrom(G.self.player.inventory);
		chest = kept.AddComponent<Inventory>();
		chest.CopyFrom(G.self.player.chest);
	}

	public void Dispose()
	{
		G.self.player.inventory.CopyFrom(bag);
		G.self.player.chest.CopyFrom(chest);
		Object.Destroy(kept);
	}
}
