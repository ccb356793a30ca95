/*
 * Runs in-app purchases for the Google, Amazon and iOS stores behind one static API, and picks the
 * price table shown to the player from the store's currency. Init hooks the store callbacks; a
 * store's success callbacks move init_state to ready, and once prices arrive the currency code
 * selects a ConfBilling table through a currency mapping, optionally split into A/B test tables.
 * Buy registers a payload with the server and opens the store checkout; the store callback then
 * starts a coroutine that sends the receipt to the server for checking before recording it in
 * purchases and firing OnSuccess. The shared busy flag serialises buys and checks, and check
 * coroutines wait while it is set. Load and Save move the purchase list in and out of saved game
 * data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.amazon.device.iap.cpt;

namespace game
{
	public static class Billing
	{
		public delegate void OnSuccessCb(string sku, string order_id, ConfBillingItem item);
		public delegate void OnErrorCb(int error);

		/// <summary>
		/// Handlers set by the caller. OnSuccess, OnError and OnCancel are invoked without a null
		/// check, so they must be assigned before any purchase flow runs; the two checkout-window
		/// actions are checked for null first.
		/// </summary>
		public static Billing.OnSuccessCb OnSuccess;
		public static Billing.OnErrorCb OnError;
		public static Action<string> OnCancel;
		public static Action<string> OnSysCheckoutWindowOpen;
		public static Action<string> OnSysCheckoutWindowClosed;

		/// <summary>
		/// Codes passed to OnError: ERR_PENDING means the server check could not be completed,
		/// ERR_BUSY that a buy or check already holds the lock, ERR_INET that registering the
		/// purchase with the server failed, and ERR_NOT_READY that the store has not connected yet.
		/// </summary>
		public const int ERR_CONSUME = 1;
		public const int ERR_PENDING = 2;
		public const int ERR_INET = 3;
		public const int ERR_NOT_READY = 4;
		public const int ERR_BUSY = 5;
		public const int ERR_VERIFY = 6;

		/// <summary>
		/// Values stored in DataClientBilling.status. CheckPending resends PURCHASE_PENDING records
		/// on iOS and PURCHASE_PENDING_AMAZON records on Amazon, and _AddPurchase only lets either
		/// pending kind move to complete.
		/// </summary>
		private const uint PURCHASE_COMPLETE = 0;
		private const uint PURCHASE_PENDING = 1;
		private const uint PURCHASE_PENDING_AMAZON = 2;

		/// <summary>
		/// Outcome of a server receipt check: try again when the RPC itself fails, invalid when the
		/// server answers with an error code, OK otherwise.
		/// </summary>
		private const int CHECK_TRY_AGAIN = 1;
		private const int CHECK_INVALID = 2;
		private const int CHECK_OK = 0;

		/// <summary>
		/// Coroutine host and RPC client, both set by Init, which must run before any buy or check.
		/// </summary>
		static MonoBehaviour mono;
		static HttpRPC rpc;

		static com.amazon.device.iap.cpt.IAmazonIapV2 amazon_iap;

		static int init_state = INIT_STATE_UNDEFINED;

		/// <summary>
		/// READY means the store connected, and READY_PRICES that product details with a local
		/// currency have also arrived. iOS and Amazon go straight to READY_PRICES on their success
		/// callbacks, while Google passes through READY first.
		/// </summary>
		private const int INIT_STATE_UNDEFINED = 0;
		private const int INIT_STATE_FAILED = 1;
		private const int INIT_STATE_READY = 2;
		private const int INIT_STATE_READY_PRICES = 3;

		static bool ready 
		{
			get { return ((init_state == INIT_STATE_READY) || (init_state == INIT_STATE_READY_PRICES)); }
		}

		/// <summary>
		/// table_refresh_allowed is cleared when a Google purchase starts before prices are known,
		/// and nothing in this class sets it back. busy is the single lock shared by buys, receipt
		/// checks and Google inventory queries. android_requesting_prices stays set while a
		/// product-details request with OnAndroidPostInitReady attached is in flight.
		/// </summary>
		static bool table_refresh_allowed = true;
		static bool busy = false;
		static bool android_requesting_prices = false;

		/// <summary>
		/// Lazy SKU lookup built from the current table, reset to null whenever the table changes.
		/// max_id is the highest local purchase record id, used to number new records.
		/// </summary>
		static Dictionary<string, ConfBillingItem> items = null;
		static uint max_id = 0;
		static List<DataClientBilling> purchases = new List<DataClientBilling>();

		/// <summary>
		/// Persisted in PlayerPrefs; holds DEFAULT_CURRENCY until a currency code has been
		/// resolved.
		/// </summary>
		public static string user_currency { get; private set; }

		/// <summary>
		/// specific_table is the table resolved for the currency. fallback is the platform default,
		/// used when no currency is known or no mapping entry matched.
		/// </summary>
		static ConfBilling fallback = null;
		static ConfBilling specific_table = null;
		static readonly string CURRENCY_PREFS_KEY = "BILLING_USER_CURRENCY";
		static readonly string DEFAULT_CURRENCY = "unknown";

		/// <summary>
		/// Any platform that is neither iOS nor Amazon, Google included, gets the plain billing
		/// config.
		/// </summary>
		public static ConfBilling GetFallbackConfig()
		{
			if (Platform.IsiOS())
			{
				return G.conf.Get<ConfBilling>("@config/billing/ios_fallback");
			}
			else if (Platform.IsAmazon()) {
				return G.conf.Get<ConfBilling>("@config/billing/amazon_fallback");
			}
			else
			{
				return G.conf.Get<ConfBilling>("@config/billing");
			}
		}

		/// <summary>
		/// Prefers the currency-specific table; otherwise it loads the fallback once and caches it.
		/// </summary>
		public static ConfBilling GetConfig()
		{
			if (specific_table != null)
				return specific_table;
			if (fallback == null)
				fallback = GetFallbackConfig();
			return fallback;
		}

		/// <summary>
		/// Takes the first group whose id matches and returns the item at the ref's index. It
		/// returns null when no group matches or the index is past the group's end; for example, a
		/// group of 3 items with index 3 gives null.
		/// </summary>
		public static ConfBillingItem ResolveItemRef(ConfBillingItemRef bi_ref)
		{
			ConfBilling cfg = GetConfig();
			for (int k = 0; k < cfg.groups.Count; ++k)
			{
				ConfBillingGroup group = cfg.groups[k];
				if (group.id != bi_ref.group_id)
					continue;
				if (bi_ref.index >= group.items.Count)
					return null;
				return group.items[(int)bi_ref.index];
			}
			return null;
		}

		/// <summary>
		/// Returns the last path segment of the table's strid, so a strid "a/b/premium" gives
		/// "premium", and "default" while the fallback is in use. Each receipt check sends this to
		/// the server as table_id.
		/// </summary>
		public static string GetTableShortName()
		{
			if (specific_table == null)
				return "default";
			string[] p = specific_table.strid.Split('/');
			return p[p.Length - 1];
		}

		/// <summary>
		/// Stays false until some currency code has been resolved and saved on this device.
		/// </summary>
		public static bool UserCurrencyIsValid()
		{
			return (user_currency != DEFAULT_CURRENCY);
		}

		/// <summary>
		/// Built on first use from every group of the current table; a later item with the same id
		/// overwrites an earlier one. Indexing the dictionary with an unknown SKU throws
		/// KeyNotFoundException.
		/// </summary>
		public static Dictionary<string, ConfBillingItem> SKU2Item
		{
			get
			{
				if (items == null)
				{
					items = new Dictionary<string, ConfBillingItem>();
					ConfBilling cfg = GetConfig();
					foreach (var group in cfg.groups)
						foreach (var item in group.items)
							items[item.id] = item;
				}
				return items;
			}
		}

		public static bool IsValidSKU(string sku)
		{
			return SKU2Item.ContainsKey(sku);
		}

		/// <summary>
		/// Registers every configured product's Android id before connecting;
		/// OnAndroidBillingConnected continues the setup.
		/// </summary>
		private static void InitGoogle()
		{
			foreach (UM_InAppProduct product_data in UltimateMobileSettings.Instance.InAppProducts)
			{
				AndroidInAppPurchaseManager.Client.AddProduct(product_data.AndroidId);
			}

			AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnAndroidBillingConnected;
			AndroidInAppPurchaseManager.Client.Connect();
		}

		/// <summary>
		/// The saved currency is restored first, so a known currency selects its table right away
		/// instead of waiting for store prices. Platforms are checked in the order Google, Amazon,
		/// iPhone; any other platform connects no store and leaves init_state undefined.
		/// </summary>
		public static void Init(MonoBehaviour _mono, HttpRPC _rpc)
		{
			mono = _mono;
			rpc = _rpc;
			user_currency = UnityEngine.PlayerPrefs.GetString(CURRENCY_PREFS_KEY, DEFAULT_CURRENCY);

			if (Platform.IsGoogle())
			{
				InitGoogle();
			}
			else if (Platform.IsAmazon())
			{
				InitAmazon();
			}
			else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
			{
				foreach (UM_InAppProduct product_data in UltimateMobileSettings.Instance.InAppProducts)
				{
					ISN_Singleton<IOSInAppPurchaseManager>.instance.AddProductId(product_data.IOSId);
				}

				// The init handler removes itself when it runs, while the transaction handler
				// stays attached for the whole session.
				IOSInAppPurchaseManager.OnStoreKitInitComplete += OnIOSBillingConnected;
				IOSInAppPurchaseManager.OnTransactionComplete += OnIOSTransactionComplete;

				ISN_Singleton<IOSInAppPurchaseManager>.instance.LoadStore();
			}

			if (UserCurrencyIsValid())
				ResolveTableForCurrency(user_currency);
		}

		/// <summary>
		/// Attaches OnAndroidPostInitReady to the next products-retrieved event and marks a price
		/// request as in flight; the caller must then issue RetrieveProducDetails itself.
		/// </summary>
		private static void PreparePriceInit()
		{
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnAndroidPostInitReady;
			android_requesting_prices = true;
		}

		/// <summary>
		/// Re-picks the price table. Off Android, once prices are known, or while busy, it resolves
		/// from current data at once; otherwise it first asks Google for product details, and
		/// OnAndroidPostInitReady resolves the table when they arrive.
		/// </summary>
		public static void RefreshTable()
		{
			if (android_requesting_prices)
			{
				return; // request is in flight already
			}
			if ((UnityEngine.Application.platform != RuntimePlatform.Android) ||
				(init_state == INIT_STATE_READY_PRICES) || busy)
			{
				RefreshTableNow();
			}
			else
			{
				PreparePriceInit();
				AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
			}
		}

		/// <summary>
		/// Does nothing once table_refresh_allowed has been cleared. A null currency code resets
		/// the table to the fallback.
		/// </summary>
		public static void RefreshTableNow()
		{
			if (table_refresh_allowed)
				ResolveTableForCurrency(GetCurrencyCode());
		}

		/// <summary>
		/// Replaces the in-memory list and sets max_id to the largest stored id, so new records
		/// continue the numbering; ids 3, 7 and 5 give max_id 7, and the next record gets 8.
		/// </summary>
		public static void Load(List<DataClientBilling> data)
		{
			max_id = 0;
			for (int i = 0; i < data.Count; ++i)
				max_id = (uint)UnityEngine.Mathf.Max((int)max_id, (int)data[i].id);
			purchases.Clear();
			purchases.AddRange(data);
		}

		/// <summary>
		/// Overwrites the caller's list with every stored record, stamping each with the current
		/// player id.
		/// </summary>
		public static void Save(ref List<DataClientBilling> data)
		{
			data.Clear();
			for (int i = 0; i < purchases.Count; ++i)
			{
				DataClientBilling item = purchases[i];
				item.player_id = G.PLAYER_ID;
				data.Add(item);
			}
		}

		/// <summary>
		/// On success, OnAndroidRetriveProducts and OnAndroidPostInitReady are both attached to the
		/// same product-details request. One answer therefore starts checks of unconsumed purchases
		/// and also decides whether prices are ready. A failure is logged remotely and sets
		/// init_state to FAILED.
		/// </summary>
		static void OnAndroidBillingConnected(BillingResult res)
		{
			var msg = "[BILLING] Android connected " + res.response + " " + res.message;
			Log.Info(msg);
			if (res.isSuccess)
			{
				init_state = INIT_STATE_READY;
				AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnAndroidRetriveProducts;
				PreparePriceInit();
				AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
			}
			else
			{
				init_state = INIT_STATE_FAILED;
				G.LogRemote(msg);
			}
		}

		/// <summary>
		/// StoreKit delivers prices with the connection, so a successful connect goes straight to
		/// READY_PRICES and resolves the table.
		/// </summary>
		static void OnIOSBillingConnected(ISN_Result res)
		{
			IOSInAppPurchaseManager.OnStoreKitInitComplete -= OnIOSBillingConnected;
			if (res.IsSucceeded)
			{
				init_state = INIT_STATE_READY_PRICES;
				Log.Info("[BILLING] IOS connected");
				RefreshTableNow();
			}
			else
			{
				init_state = INIT_STATE_FAILED;
				Log.Info("[BILLING] IOS connected " + res.Error.Code + " " + res.Error.Description);
			}
		}

		/// <summary>
		/// Retries unfinished purchases. Google keeps unconsumed purchases in its inventory, so
		/// this re-queries products under the busy lock and OnAndroidRetriveProducts checks each
		/// one; with refresh_currency the same reply also refreshes the price table. Amazon and iOS
		/// instead replay stored records that carry their pending status, one coroutine each, and
		/// those coroutines queue on busy.
		/// </summary>
		public static void CheckPending(bool refresh_currency=false)
		{
			if (!ready) return;
			if (busy) return;
			if (Platform.IsGoogle())
			{
				busy = true;
				AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnAndroidRetriveProducts;
				if (refresh_currency)
					PreparePriceInit();
				AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
			}
			else if (Platform.IsAmazon())
			{
				for (int i = 0; i < purchases.Count; ++i)
				{
					DataClientBilling p = purchases[i];
					if (p.status != PURCHASE_PENDING_AMAZON)
						continue;
					mono.StartCoroutine(AmazonPendingCheckConsume(p.order_id, p.sku, p.receipt));
				}
			}
			else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
			{
				for (int i = 0; i < purchases.Count; ++i)
				{
					DataClientBilling p = purchases[i];
					if (p.status != PURCHASE_PENDING)
						continue;
					mono.StartCoroutine(IOSPendingCheckConsume(p.order_id, p.sku, p.receipt));
				}
			}
		}

		/// <summary>
		/// Reads the currency from the first product the store returned, giving null when there are
		/// no products or the first one has no code. On Amazon it returns the code mapped from the
		/// marketplace, which stays null until user data arrives.
		/// </summary>
		static string GetCurrencyCode()
		{
			if (Platform.IsGoogle())
			{
				List<GoogleProductTemplate> products = AndroidInAppPurchaseManager.Client.Inventory.Products;
				if ((products == null) || (products.Count == 0))
					return null;  // list may contain invalid/disabled sku items, meaning amount of products in initial table is has enabled products and there may be difference
				var j = products[0];
				if ((j != null) && (j.PriceCurrencyCode != null) && (j.PriceCurrencyCode.Length > 0))
					return j.PriceCurrencyCode;
			}
			else if (Platform.IsAmazon()) {
				return amazon_currency;
			}
			else if (Platform.IsiOS())
			{
				List<IOSProductTemplate> products = ISN_Singleton<IOSInAppPurchaseManager>.instance.Products;
				if ((products == null) || (products.Count == 0))
					return null;
				var j = products[0];
				if ((j != null) && (j.CurrencyCode != null) && (j.CurrencyCode.Length > 0))
					return j.CurrencyCode;
			}
			return null;
		}

		/// <summary>
		/// Only players registered at or after the entry's minimum registration stamp join the
		/// test; with no loaded player there is no test.
		/// </summary>
		static bool PlayerSuitsForABTest(ConfBillingForCurrency entry)
		{
			if ((G.self == null) || (G.self.player == null))
				return false;
			if (G.self.player.reg_time < entry.ab_test_player_reg_stamp_min)
				return false;
			return true;
		}

		/// <summary>
		/// Active only when test tables exist, both stamps are non-zero, and the current time lies
		/// inclusively between them.
		/// </summary>
		static bool ABTestIsActive(ConfBillingForCurrency entry)
		{
			return (entry.ab_test_tables.Count > 0) &&
				(entry.ab_test_start_stamp > 0) && (entry.ab_test_end_stamp > 0) &&
				(G.time_stamp >= entry.ab_test_start_stamp) && (G.time_stamp <= entry.ab_test_end_stamp);
		}

		/// <summary>
		/// Splits players by registration time modulo the group count, so reg_time 1003 with 2
		/// tables gives group 1. ResolveTableId calls this only after ABTestIsActive has confirmed
		/// a non-zero count.
		/// </summary>
		static int CalcABTestGroup(int groups_count)
		{
			return (int)(G.self.player.reg_time % groups_count);
		}

		/// <summary>
		/// Returns the entry's plain table unless the test is active and the player qualifies; in
		/// that case it uses a group index kept per currency in player memory. A missing or
		/// out-of-range index is recomputed and stored, so the player keeps the same table across
		/// sessions while the config is unchanged. Leaving the test clears the stored index.
		/// </summary>
		static uint ResolveTableId(ConfBillingForCurrency entry)
		{
			Memory mem = G.self.pmemory;
			VarName abtest_id = new VarName("AB_TEST_GROUP_" + entry.currency_code);
			if (!ABTestIsActive(entry) || !PlayerSuitsForABTest(entry))
			{
				mem.Unset(abtest_id); // if exists
				return entry.table;
			}
			int group_id = mem.GetOr(abtest_id, -1);
			if ((group_id < 0) || (group_id >= entry.ab_test_tables.Count))
			{
				group_id = CalcABTestGroup(entry.ab_test_tables.Count);
				mem.Set(abtest_id, group_id);
			}
			group_id = mem.Get(abtest_id);
			return entry.ab_test_tables[group_id];
		}

		/// <summary>
		/// Picks the currency-to-table mapping for the platform, with the same platform split as
		/// GetFallbackConfig.
		/// </summary>
		static ConfBillingMapping GetMappingConf() {
			if (Platform.IsiOS())
			{
				return G.conf.Get<ConfBillingMapping>("@config/billing_mapping_ios");
			}
			else if (Platform.IsAmazon())
			{
				return G.conf.Get<ConfBillingMapping>("@config/billing_mapping_amazon");
			}
			else
			{
				return G.conf.Get<ConfBillingMapping>("@config/billing_mapping");
			}
		}

		/// <summary>
		/// Always resets to the platform fallback and drops the SKU cache first, so a null code or
		/// a currency missing from the mapping leaves the fallback table in use. A non-null code is
		/// saved to PlayerPrefs even when no entry matches it, and the first entry with an equal
		/// code wins.
		/// </summary>
		static void ResolveTableForCurrency(string currency_code)
		{
			fallback = GetFallbackConfig();
			items = null;
			specific_table = null;
			if (currency_code == null)
				return;
			user_currency = currency_code;
			UnityEngine.PlayerPrefs.SetString(CURRENCY_PREFS_KEY, user_currency);

			ConfBillingMapping mapping_conf = GetMappingConf();

			var total_mapping = mapping_conf.mapping;
			for (int i = 0; i < total_mapping.Count; ++i)
			{
				ConfBillingForCurrency entry = total_mapping[i];
				if (entry.currency_code.Equals(currency_code))
				{
					uint table_id = ResolveTableId(entry);
					specific_table = G.conf.Find<ConfBilling>(table_id);
					return;
				}
			}
		}

		/// <summary>
		/// Detaches itself and releases busy, then starts a check coroutine for every purchase
		/// still in the Google inventory; those coroutines take busy in turn. A failed query is
		/// only logged.
		/// </summary>
		static void OnAndroidRetriveProducts(BillingResult res)
		{
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnAndroidRetriveProducts;
			busy = false;

			var msg = "[BILLING] On Android products " + res.response + " " + res.message;
			if (res.isSuccess)
			{
				List<GooglePurchaseTemplate> pending = AndroidInAppPurchaseManager.Client.Inventory.Purchases;
				for (int i = 0; i < pending.Count; ++i)
				{
					GooglePurchaseTemplate p = pending[i];
					mono.StartCoroutine(AndroidPendingCheckConsume(p));
				}
			}
			else
			{
				G.LogRemote(msg);
			}
		}

		/// <summary>
		/// Prices count as ready only when the query succeeded and returned at least one product.
		/// The table is re-resolved either way, and with no products GetCurrencyCode yields null,
		/// which selects the fallback table.
		/// </summary>
		static void OnAndroidPostInitReady(BillingResult res)
		{
			android_requesting_prices = false;
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnAndroidPostInitReady;

			var products = AndroidInAppPurchaseManager.Client.Inventory.Products;
			if (res.isSuccess && (products != null) && (products.Count > 0))
			{
				init_state = INIT_STATE_READY_PRICES;
			}

			RefreshTableNow();
		}

		/// <summary>
		/// Builds a dollar string from the config, so a usd_price of 4.99 shows "$4.99".
		/// </summary>
		static string FallbackPrice(string id)
		{
			return "$" + SKU2Item[id].usd_price;
		}

		/// <summary>
		/// Uses the store's localized price string when there is one, otherwise the config dollar
		/// price; iOS prices also pass through FixRubleSign.
		/// </summary>
		public static string GetLocalPrice(string id)
		{
			if (Platform.IsAmazon()) {
				return GetAmazonPrice(id);
			}
			else if (Platform.IsGoogle())
			{
				GoogleProductTemplate p = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails(id);
				if ((p == null) || (p.LocalizedPrice == null) || (p.LocalizedPrice.Length == 0))
					return FallbackPrice(id);
				return p.LocalizedPrice;
			}
			else if (Platform.IsiOS())
			{
				IOSProductTemplate p = ISN_Singleton<IOSInAppPurchaseManager>.instance.GetProductById(id);
				if ((p == null) || (p.LocalizedPrice == null) || (p.LocalizedPrice.Length == 0))
					return FallbackPrice(id);
				return p.LocalizedPrice.FixRubleSign();
			}
			return FallbackPrice(id);
		}

		/// <summary>
		/// Sums the amounts of every reward entry with this proto id; entries of 100 and 50 with it
		/// plus one other entry give 150. The total is sent with each receipt check and stored in
		/// the purchase record.
		/// </summary>
		public static uint GetSummGoldBySKU(string sku)
		{
			uint gold = 0;
			var reward = SKU2Item[sku].reward;
			for (int i = 0; i < reward.Count; ++i)
			{
				if (reward[i].proto_id == 51128752u)
					gold += reward[i].amount;
			}
			return gold;
		}

		/// <summary>
		/// Takes the busy lock. When Settings.USE_SERVER is on, it first registers the purchase
		/// with the server to get the payload for the store request; if that RPC fails, it releases
		/// busy and reports ERR_INET. On success busy stays set until a store callback clears it.
		/// </summary>
		public static IEnumerator Buy(string id)
		{
			if (busy)
			{
				OnError(ERR_BUSY);
				yield break;
			}

			busy = true;
			MNP.ShowPreloader("Connecting...");

			RPC_REGISTER_IAP register_call = new RPC_REGISTER_IAP();
			register_call.req.ticket = G.RPC_TICKET;

			if (Settings.USE_SERVER)
			{
				yield return mono.StartCoroutine(rpc.Call(register_call));
				if (register_call.isFailed())
				{
					busy = false;
					MNP.HidePreloader();
					OnError(ERR_INET);
					yield break;
				}
			}
			Buy(id, register_call.rsp.payload);
			MNP.HidePreloader();
		}

		static void Buy(string id, string payload)
		{
			if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer ||
			    UnityEngine.Application.platform == RuntimePlatform.Android) {
				DoPlatformBuy (id, payload);
			}
		}

		/// <summary>
		/// Before the store connects, it releases busy and reports ERR_NOT_READY. A Google buy made
		/// before prices arrive is logged, and it stops further table switching.
		/// OnSysCheckoutWindowOpen fires whenever a store was asked to open its checkout.
		/// </summary>
		static void DoPlatformBuy(string id, string payload)
		{
			if (!ready)
			{
				busy = false;
				OnError(ERR_NOT_READY);
				return;
			}
			bool showingWindow = true;

			if (Platform.IsAmazon()) {
				AmazonBuy (id);
			} else if (Platform.IsGoogle()) {
				if (init_state != INIT_STATE_READY_PRICES)
				{
					var msg = "[BILLING] Attempt to purchase when currency info is not available";
					G.LogRemote(msg);
					table_refresh_allowed = false;
				}
				// The purchase handler is attached for each buy and removes itself when the reply
				// comes.
				AndroidInAppPurchaseManager.ActionProductPurchased += OnAndroidProductPurchased;
				AndroidInAppPurchaseManager.Client.Purchase(id, payload);
			} else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer) {
				ISN_Singleton<IOSInAppPurchaseManager>.instance.BuyProduct(id);
			} else {
				showingWindow = false;
			}

			if (showingWindow && OnSysCheckoutWindowOpen != null)
				OnSysCheckoutWindowOpen(id);
		}

		/// <summary>
		/// Releases busy and closes the checkout window. A cancel is reported through OnCancel.
		/// Success or an already-owned item goes to the server check, which also consumes the item
		/// so it can be bought again. Any other response produces no callback.
		/// </summary>
		static void OnAndroidProductPurchased(BillingResult res)
		{
			AndroidInAppPurchaseManager.ActionProductPurchased -= OnAndroidProductPurchased;
			busy = false;
			GooglePurchaseTemplate pt = res.purchase;
			Error.Verify(pt != null);
			if (OnSysCheckoutWindowClosed != null)
				OnSysCheckoutWindowClosed(pt.SKU);
			if ((res.response == BillingResponce.USER_CANCELED) ||
				(res.response == -1005)) // See doc: ERROR_CODES --> ServiceUtils.RESPONSE_CANCEL --> -1005
			{
				OnCancel(pt.SKU);
			}
			else if (res.isSuccess || (res.response == BillingResponce.ITEM_ALREADY_OWNED))
			{
				mono.StartCoroutine(AndroidPendingCheckConsume(pt));
			}
		}

		/// <summary>
		/// Both consume handlers end a check started by AndroidPendingCheckConsume, which keeps
		/// busy set until the store answers the consume.
		/// </summary>
		static void OnAndroidBadProductConsumed(BillingResult res)
		{
			busy = false;
			AndroidInAppPurchaseManager.ActionProductConsumed -= OnAndroidBadProductConsumed;
			// do nothing. Don't want the user know about any errors, it's checks, crazy google! There no even retry mechanism
		}

		static void OnAndroidProductConsumed(BillingResult res)
		{
			busy = false;
			AndroidInAppPurchaseManager.ActionProductConsumed -= OnAndroidProductConsumed;
			// do nothing. There is no any feedback in this version game: client calls server just for save game state to protect out from invalid behavior
		}

		/// <summary>
		/// Test purchases arrive without an order id, so one is built from the player id and the
		/// current time stamp to key the record.
		/// </summary>
		static string MakeTestOrderId()
		{
			return "TEST_ANDROID_ORDER." + G.PLAYER_ID + "."+ G.time_stamp;
		}
		
		/// <summary>
		/// Waits for the lock, then sends the signed Google purchase data with the payload, gold
		/// total, table name and currency to the server. An unknown SKU is skipped without taking
		/// the lock. If the RPC fails, it releases busy and reports ERR_PENDING without consuming,
		/// so the purchase stays in the inventory for CheckPending. A result of OK records the
		/// purchase, fires OnSuccess only for a new order id, and then consumes the item. A
		/// rejected purchase is consumed silently.
		/// </summary>
		static IEnumerator AndroidPendingCheckConsume(GooglePurchaseTemplate tpl)
		{
			while (busy)
			{
				yield return null;
			}
			if (!IsValidSKU(tpl.SKU))
			{
				yield break;
			}
			busy = true;
			uint summ_gold = GetSummGoldBySKU(tpl.SKU);
			bool is_test_purchase = string.IsNullOrEmpty(tpl.orderId);
			if (is_test_purchase)
			{
				tpl.orderId = MakeTestOrderId();
			}
			RPC_CHECK_IAP_ANDROID check = new RPC_CHECK_IAP_ANDROID();
			check.req.ticket = G.RPC_TICKET;
			check.req.payload = tpl.developerPayload;
			check.req.signature = tpl.signature;
			check.req.signed_data = tpl.originalJson;
			check.req.sku = tpl.SKU;
			check.req.order_id = tpl.orderId;
			check.req.gold = summ_gold;
			check.req.table_id = GetTableShortName();
			check.req.user_currency = user_currency;
			int status = CHECK_TRY_AGAIN;
			yield return mono.StartCoroutine(rpc.Call(check));
			if (check.isFailed())
			{
				status = CHECK_TRY_AGAIN;
			}
			else if (check.rsp.error == RPC_CHECK_IAP_ANDROID.Error.OK)
			{
				status = CHECK_OK;
			}
			else
			{
				status = CHECK_INVALID;
			}
			
			if (status == CHECK_TRY_AGAIN)
			{
				busy = false;
				OnError(ERR_PENDING);
			}
			else if (status == CHECK_OK)
			{
				if (AddCompletePurchase(tpl.orderId, tpl.SKU, summ_gold))
				{
					ConfBillingItem billing_item = SKU2Item[tpl.SKU];
					OnSuccess(tpl.SKU, tpl.orderId, billing_item);
				}
				AndroidInAppPurchaseManager.ActionProductConsumed += OnAndroidProductConsumed;
				AndroidInAppPurchaseManager.Client.Consume(tpl.SKU);
			}
			else
			{
				AndroidInAppPurchaseManager.ActionProductConsumed += OnAndroidBadProductConsumed;
				AndroidInAppPurchaseManager.Client.Consume(tpl.SKU);
			}
		}

		/// <summary>
		/// Performs the same check for an iOS receipt, but releases the lock as soon as the server
		/// answers. A failed RPC stores a PURCHASE_PENDING record for CheckPending to resend. OK
		/// turns that record, or a new one, complete and fires OnSuccess only when _AddPurchase
		/// reports a change, so a replayed transaction is credited once. An invalid receipt is
		/// dropped with no callback.
		/// </summary>
		static IEnumerator IOSPendingCheckConsume(string tx_id, string sku, string receipt)
		{
			while (busy)
			{
				yield return null;
			}
			if (!IsValidSKU(sku))
			{
				yield break;
			}
			busy = true;
			uint summ_gold = GetSummGoldBySKU(sku);
			RPC_CHECK_IAP_IOS check = new RPC_CHECK_IAP_IOS();
			check.req.ticket = G.RPC_TICKET;
			check.req.receipt = receipt;
			check.req.sku = sku;
			check.req.tx_id = tx_id;
			check.req.gold = summ_gold;
			check.req.table_id = GetTableShortName();
			check.req.user_currency = user_currency;
			int status = CHECK_TRY_AGAIN;
			yield return mono.StartCoroutine(rpc.Call(check));
			if (check.isFailed())
			{
				status = CHECK_TRY_AGAIN;
			}
			else if (check.rsp.error == RPC_CHECK_IAP_IOS.Error.OK)
			{
				status = CHECK_OK;
			}
			else
			{
				status = CHECK_INVALID;
			}
			busy = false;

			if (status == CHECK_TRY_AGAIN)
			{
				AddPendingPurchase(tx_id, sku, receipt, summ_gold);
				OnError(ERR_PENDING);
			}
			else if (status == CHECK_OK && AddCompletePurchase(tx_id, sku, summ_gold))
			{
				ConfBillingItem billing_item = SKU2Item[sku];
				OnSuccess(sku, tx_id, billing_item);
			}
		}

		static bool AddPendingPurchase(string order_id, string sku, string receipt, uint gold)
		{
			return _AddPurchase(order_id, sku, receipt, gold, PURCHASE_PENDING);
		}

		/// <summary>
		/// A new complete record stores an empty receipt; an existing pending record keeps the
		/// receipt it had.
		/// </summary>
		static bool AddCompletePurchase(string order_id, string sku, uint gold)
		{
			return _AddPurchase(order_id, sku, "", gold, PURCHASE_COMPLETE);
		}

		/// <summary>
		/// Records are keyed by order id. An existing pending record moves to complete and returns
		/// true, while any other repeat returns false and changes nothing. For example, a pending
		/// add of A appends, a complete add of A then updates and returns true, and a further
		/// complete add of A returns false. A new id appends a record numbered ++max_id.
		/// </summary>
		static bool _AddPurchase(string order_id, string sku, string receipt, uint gold, uint status)
		{
			for (int i = 0; i < purchases.Count; ++i)
			{
				DataClientBilling p = purchases[i];
				if (p.order_id != order_id)
					continue;
				if (status == PURCHASE_COMPLETE && (p.status == PURCHASE_PENDING || p.status == PURCHASE_PENDING_AMAZON))
				{
					p.status = status;
					purchases[i] = p;
					return true;
				}
				return false;
			}
			DataClientBilling item = new DataClientBilling();
			item.id = ++max_id;
			item.player_id = G.PLAYER_ID;
			item.order_id = order_id;
			item.sku = sku;
			item.gold = gold;
			item.status = status;
			item.receipt = receipt;
			purchases.Add(item);
			return true;
		}

		/// <summary>
		/// Releases busy and closes the checkout. A payment cancellation is reported through
		/// OnCancel, and other errors fall through to the state switch. Purchased and Restored
		/// transactions go to the server check.
		/// </summary>
		static void OnIOSTransactionComplete(IOSStoreKitResult data)
		{
			busy = false;
			if (OnSysCheckoutWindowClosed != null)
				OnSysCheckoutWindowClosed(data.ProductIdentifier);
			if (data.Error != null)
			{
				if (data.TransactionErrorCode == IOSTransactionErrorCode.SKErrorPaymentCanceled)
				{
					OnCancel (data.ProductIdentifier);
					return;
				}
			}
			switch (data.State)
			{
			case InAppPurchaseState.Purchased:
			case InAppPurchaseState.Restored:
				mono.StartCoroutine(IOSPendingCheckConsume(data.TransactionIdentifier, data.ProductIdentifier, data.Receipt));
				break;
			case InAppPurchaseState.Deferred:
				// do nothing (wait)
				break;
			case InAppPurchaseState.Failed:
				// Would be useful for a better UX
				break;
			}
		}
			
		/// <summary>
		/// Registers the three response listeners, then asks for user data. The chain then
		/// continues from user data to product data to READY_PRICES.
		/// </summary>
		static void InitAmazon() {
			amazon_iap = AmazonIapV2Impl.Instance;
			amazon_iap.AddGetProductDataResponseListener (OnAmazonProductData);
			amazon_iap.AddPurchaseResponseListener (OnAmazonPurchase);
			amazon_iap.AddGetUserDataResponseListener (OnAmazonUserData);
			amazon_iap.GetUserData();
		}

		/// <summary>
		/// amazon_currency is overwritten with whatever the lookup writes to its out argument,
		/// whether or not the marketplace is found.
		/// </summary>
		static void AmazonSetCurrencyForMarketplace(string market) {
			var mapping = new CsvMapping("billing/currency_mapping");
			if (mapping.TryGetValue(market, out amazon_currency)) {
			}
		}

		/// <summary>
		/// A failed status stops setup at FAILED. Otherwise the currency is set from the
		/// marketplace before product data is requested, so the table resolve in
		/// OnAmazonProductData can read it. The SKU list reuses each product's Android id.
		/// </summary>
		private static void OnAmazonUserData(com.amazon.device.iap.cpt.GetUserDataResponse args) {
			if (!IsAmazonSuccess(args.Status)) {
				init_state = INIT_STATE_FAILED;
				return;
			}
			string market = args.AmazonUserData.Marketplace;
			AmazonSetCurrencyForMarketplace(market);

			SkusInput sku_input = new SkusInput();
			List<string> skus = new List<string>();
			// add skus from our UM_InAppProduct list
			foreach (UM_InAppProduct product in UltimateMobileSettings.Instance.InAppProducts)
			{
				skus.Add(product.AndroidId);
			}
			sku_input.Skus = skus;
			amazon_iap.GetProductData (sku_input);
		}

		/// <summary>
		/// Amazon reports statuses as strings, and only "SUCCESSFUL" counts.
		/// </summary>
		private static bool IsAmazonSuccess(string status) {
			return status == "SUCCESSFUL";
		}

		/// <summary>
		/// Keeps the product map for GetAmazonPrice, marks prices ready, and re-resolves the table.
		/// </summary>
		private static void OnAmazonProductData(com.amazon.device.iap.cpt.GetProductDataResponse args) {
		
			if (IsAmazonSuccess (args.Status)) {
				amazon_product_data = args.ProductDataMap;
				init_state = INIT_STATE_READY_PRICES;
				RefreshTableNow ();
			} else {
				init_state = INIT_STATE_FAILED;
			}
		}

		/// <summary>
		/// Finds the SKU that AmazonBuy recorded under this request id. "FAILED" is reported as a
		/// cancel. Success or "ALREADY_PURCHASED" goes to the server check with the user id, the
		/// receipt id as the order, and the SKU taken from the receipt. Other statuses produce no
		/// callback.
		/// </summary>
		private static void OnAmazonPurchase(com.amazon.device.iap.cpt.PurchaseResponse args) {
			busy = false;
			string status = args.Status;
			string product_id = amazon_transactions [args.RequestId];
			if (OnSysCheckoutWindowClosed != null)
				OnSysCheckoutWindowClosed (product_id);
			if (status == "FAILED") {
			  OnCancel (product_id);
			}
			else if (IsAmazonSuccess (status) || status == "ALREADY_PURCHASED")
			{
				string user_id = args.AmazonUserData.UserId;
				string order_id = args.PurchaseReceipt.ReceiptId;
				product_id = args.PurchaseReceipt.Sku;
				mono.StartCoroutine(AmazonPendingCheckConsume (user_id, order_id, product_id));
			}
		}

		/// <summary>
		/// The receipt id serves as both the record key and the stored receipt.
		/// </summary>
		static bool AddPendingPurchaseAmazon(string amzn_receipt, string sku, uint gold)
		{
			return _AddPurchase(amzn_receipt, sku, amzn_receipt, gold, PURCHASE_PENDING_AMAZON);
		}

		static bool AddCompletePurchaseAmazon(string amzn_receipt, string sku, uint gold)
		{
			return _AddPurchase(amzn_receipt, sku, amzn_receipt, gold, PURCHASE_COMPLETE);
		}

		/// <summary>
		/// Same check as for iOS, using the receipt id and user id. The receipt id is the record
		/// key and the order id passed to OnSuccess, and a failed RPC stores a
		/// PURCHASE_PENDING_AMAZON record.
		/// </summary>
		static IEnumerator AmazonPendingCheckConsume(string user_id, string receipt, string sku)
		{
			while (busy)
			{
				yield return null;
			}
			if (!IsValidSKU(sku))
			{
				yield break;
			}
			busy = true;
			uint summ_gold = GetSummGoldBySKU(sku);
			RPC_CHECK_IAP_AMAZON check = new RPC_CHECK_IAP_AMAZON();
			check.req.ticket = G.RPC_TICKET;
			check.req.amzn_receipt = receipt;
			check.req.amzn_user_id = user_id;
			check.req.sku = sku;
			check.req.gold = summ_gold;
			check.req.table_id = GetTableShortName();
			check.req.user_currency = user_currency;
			int status = CHECK_TRY_AGAIN;
			yield return mono.StartCoroutine(rpc.Call(check));
			if (check.isFailed())
			{
				status = CHECK_TRY_AGAIN;
			}
			else if (check.rsp.error_code == RPC_CHECK_IAP_AMAZON.Error.OK)
			{
				status = CHECK_OK;
			}
			else
			{
				status = CHECK_INVALID;
			}
			busy = false;

			if (status == CHECK_TRY_AGAIN)
			{
				AddPendingPurchaseAmazon(receipt, sku, summ_gold);
				OnError(ERR_PENDING);
			}
			else if (status == CHECK_OK && AddCompletePurchaseAmazon(receipt, sku, summ_gold))
			{
				ConfBillingItem billing_item = SKU2Item[sku];
				OnSuccess(sku, receipt, billing_item);
			}

		}

		/// <summary>
		/// Returns the store price when the product map holds the SKU, otherwise the config dollar
		/// price; the map is null until product data arrives.
		/// </summary>
		private static string GetAmazonPrice(string sku) {
			if (amazon_product_data != null && amazon_product_data.ContainsKey (sku)) {
				return amazon_product_data [sku].Price;
			}
			return FallbackPrice(sku);
		}

		private static void AmazonBuy(string sku) {
			SkuInput skuInput = new SkuInput();
			skuInput.Sku = sku;
			string request_id = amazon_iap.Purchase (skuInput).RequestId;
			// we need product id to map purchase response request id
			amazon_transactions [request_id] = sku;
		}

		/// <summary>
		/// Amazon state filled by its listeners: the product map by OnAmazonProductData, the
		/// currency by OnAmazonUserData, and the request-to-SKU map by AmazonBuy.
		/// </summary>
		private static Dictionary<string, ProductData> amazon_product_data = null;
		private static Dictionary<string, string> amazon_transactions = new Dictionary<string, string>();
		private static string amazon_currency = null;


	}
}
