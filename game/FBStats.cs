/*
 * Forwards analytics events to the Facebook SDK. Every event goes through TrackEvent, which logs
 * it, or drops it while FB is not initialized. Purchase events build their parameters from the
 * billing item for the SKU, priced in USD.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game
{
	public class FBParams : Dictionary<string, object>
	{
		// Wrap Dictionary
	}

	public static class FBStats 
	{
		public static void TrackSession ()
		{
			if (FB.IsInitialized) {
				FB.ActivateApp();
			}
		}

		/// <summary>
		/// The SKU is looked up in Billing.SKU2Item; valueToSum carries the item's USD price.
		/// </summary>
		private static FBParams Sku2Params (string sku)
		{
			ConfBillingItem item = Billing.SKU2Item[sku];
			var param = new FBParams() {
				{ "ContentType", "IAP" },
				{ "ContentId", item.id },
				{ "Currency", "USD" },
				{ "valueToSum", item.usd_price }
			};
			return param;
		}

		public static void TrackInitiatedCheckout (string sku)
		{
			FBParams p = Sku2Params(sku);
			TrackEvent(FBAppEventName.InitiatedCheckout, null, p);
		}

		// When a user cancelled a purchase 
		public static void TrackPurchaseCancelled (string sku)
		{
			FBParams p = Sku2Params(sku);
			TrackEvent("fb_mobile_purchase_cancelled", null, p);
		}

		public static void TrackEvent (string evt, float? count = null, FBParams p = null)
		{
			if (FB.IsInitialized) {
				StatsUtil.Msg("Tracking FB event: " + evt + ", count: " + count);
				FB.AppEvents.LogEvent(evt, count, p);
				if (p != null)
					StatsUtil.TraceDict<object>("FB event param", p);
			}
			else {
				StatsUtil.Msg("FB not initialized, drop FB event: " + evt);
			}
		}

		public static void SpendResource (string name, uint count, string cause)
		{
			// Only diamonds are tracked at this time
			if (!name.Contains("diamonds")) return;

			// For example, the name diamonds gives the event fb_mobile_spend_diamonds, with count
			// as the value and the cause and player level as parameters.
			string evt = "fb_mobile_spend_" + name;
			FBParams p = new FBParams() {
				{ "ContentType", cause },
				{ "LevelNumber", G.self.player.xp.level }
			};
			TrackEvent(evt, count, p);
		}
	}
}
