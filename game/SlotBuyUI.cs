/*
 * Confirmation window for buying a job slot: Show sets the callback and price before Start, and
 * Start wires "buy_btn" through BuyUI and shows the price.
 */
namespace game
{
	public class SlotBuyUI : BuyUI
	{
		public static readonly string[] PREFABS = new string[] { "slot_buy_window" };

		void Start()
		{
			Init("buy_btn");

			var lbl = GetChild("txt_description").GetComponent<UILabel>();
			lbl.text = string.Format(L.T("Are you sure you want to buy a new job slot for {0} diamonds?"), price);
		}

		public static void Show(BuyCb onBuy, uint price)
		{
			UI.Open<SlotBuyUI>(wnd =>
			{
				wnd.onBuy = onBuy;
				wnd.price = price;
			});
		}
	}
}
