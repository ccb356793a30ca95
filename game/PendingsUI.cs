/*
 * Drives a shared static queue of pending rewards from the server and shows them one at a time.
 * Enqueue adds new entries and starts Show unless a pending is already being shown or applied.
 * Show waits until blocking windows are closed, then takes the head entry and either applies it on
 * the server directly or opens PendingsUI or TapjoyPendingsUI for it. The head is removed only by
 * ShowNext, which runs when such a window is released or a direct apply succeeds, and which then
 * shows the next entry. The derived windows differ in prefab, texts and the analytics context
 * recorded when claiming. RatingBuyUI prices a rating shortfall in diamonds.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class PendingsUIBase : UIWindowBase
    {
        /// <summary>
        /// Set by the derived windows' Start; ActivateButton dims and disables it during the claim
        /// request.
        /// </summary>
        protected GameObject btn;
        /// <summary>
        /// Assigned in the open callback in Show; the derived Start methods read it to fill their
        /// texts.
        /// </summary>
        protected DataPending current_reward;
        /// <summary>
        /// Economics context and analytics event name used when a POPUP reward is granted; derived
        /// windows override them in Start.
        /// </summary>
        protected EnumEventContext context = EnumEventContext.COLLECT_PENDING;
        protected string nstats_context = "pending/insider";

        /// <summary>
        /// Reads numeric JSON fields and treats a missing field as 0.0, so keys absent from the
        /// extra data become zero-valued item properties.
        /// </summary>
        struct JSONNumericFields {
            JSONObject json;

            public JSONNumericFields(JSONObject json) {
                this.json = json;
            }

            public double Get(string field_name) {
                JSONObject field = json.GetField(field_name);
                return (field != null) ? field.n : 0.0;
            }
        }

        /// <summary>
        /// Shared by all windows. The head is the entry currently being handled, and it stays
        /// queued until ShowNext removes it.
        /// </summary>
        static Queue<DataPending> queue = new Queue<DataPending>();
        /// <summary>
        /// True while Show is waiting for blocking windows to close, so Enqueue does not start a
        /// second Show.
        /// </summary>
        static bool is_waiting_to_show = false;

        public static void Enqueue(List<DataPending> pendings)
        {
            for (int i = 0; i < pendings.Count; ++i)
            {
                // Duplicates are skipped with Contains, which compares entries by DataPending's
                // equality.
                if (!queue.Contains(pendings[i]))
                    queue.Enqueue(pendings[i]);
            }
            // Nothing is started when the queue is empty, e.g. when an empty list was passed and
            // nothing was pending.
            if (queue.Count == 0)
                return;

            if (IsAlreadyProcessingQueue())
                return;

            G.self.StartCoroutine(Show());
        }

        static bool IsAlreadyProcessingQueue()
        {
            return is_applying_special || is_waiting_to_show ||
                (UI.Find<PendingsUI>() != null) ||        // currently showing this UI for Claim PENDING buffs
                (UI.Find<TapjoyPendingsUI>() != null);    // currently looking at Tapjoy offer reward
        }

        static IEnumerator Show()
        {
            is_waiting_to_show = true;
            // Polls once per frame while any of these windows is open, so a pending popup never
            // appears over them.
            while (UI.Find<EquipmentUI>() != null ||
                   UI.Find<StorageUI>() != null ||
                   UI.Find<CraftUI>() != null ||
                   UI.Find<ShopUI>() != null ||
                   UI.Find<ManaDrainUI>() != null ||
                   UI.Find<ExpandInventoryUI>() != null ||
                   UI.Find<ShopExpandUI>() != null)
                yield return null;
            is_waiting_to_show = false;
            // Peek, not Dequeue: the entry stays at the head until ShowNext runs, so after a
            // failed server apply it is still there and the next Enqueue call starts Show on it
            // again.
            DataPending current = queue.Peek();
            // Game-sourced entries and type MESSAGE go straight to the server with no popup; on success
            // they post a mailbox message.
            if ((current.source == DataPending.SOURCE.GAME) || (current.type == DataPending.TYPE.MESSAGE))
            {
                // need to Tell the server to apply it
                ApplyPendingSpecial(current.id, delegate(bool success) {
                    if (success) AddPvpSeasonReward(current);
                });
            }
            else if (current.source == DataPending.SOURCE.TAPJOY)
            {
                UI.Open<TapjoyPendingsUI>(delegate(TapjoyPendingsUI ui) { ui.current_reward = current; });
            }
            else if (current.source == DataPending.SOURCE.INSIDER)
            {
                if (current.type == DataPending.TYPE.POPUP)
                {
                    UI.Open<PendingsUI>(delegate(PendingsUI ui)
                    {
                        ui.current_reward = current;
                    });
                }
                else if (current.type == DataPending.TYPE.SPECIAL)
                {
                    // need to Tell the server to apply it
                    ApplyPendingSpecial(current.id, delegate (bool success) {
                        // Only a successful apply activates the special offer named by proto_id.
                        if (success) SpecialOffers.SetActive(current.proto_id, true);
                    });
                }
            }
        }

        void ActivateButton(bool active)
        {
            // Disabling the collider blocks further taps while the request is in flight; alpha 0.6
            // shows the disabled state.
            btn.collider.enabled = active;
            UI.SetAlpha(btn, active ? 1.0f : 0.6f);
        }

        /// <summary>
        /// Set while a direct server apply runs, so IsAlreadyProcessingQueue reports the queue as
        /// busy.
        /// </summary>
        static bool is_applying_special = false;

        static IEnumerator DoApplyPendingSpecial(uint id, System.Action<bool> on_applied)
        {
            // Without a server, nothing is applied and on_applied is never called.
            if (Settings.USE_SERVER == false)
                yield break;

            is_applying_special = true;
            RPC_APPLY_PENDING p = new RPC_APPLY_PENDING();
            p.req.ticket = G.RPC_TICKET;
            p.req.id = id;

            yield return G.self.StartCoroutine(G.self.rpc.Call(p));
            // The caller's callback runs before ShowNext is started, so it acts on the entry that
            // was just applied.
            if (on_applied != null)
                on_applied(p.isSuccess());

            if (p.isSuccess())
            {
                G.self.StartCoroutine(ShowNext());
            }
            else
            {
                // On failure the entry stays at the head of the queue; nothing here schedules it
                // again.
                G.LogRemote("err:apply pending special, retry");
            }
            is_applying_special = false;
        }

        static void ApplyPendingSpecial(uint id, System.Action<bool> on_applied)
        {
            G.self.StartCoroutine(DoApplyPendingSpecial(id, on_applied));
        }

        static void AddPvpSeasonReward(DataPending p)
        {
            ConfSpecialMessage msg = G.conf.Find<ConfSpecialMessage>(p.proto_id);
            if (msg == null)
                return;
            WallHelper.AddSpecialMessage(msg, /*unique=*/false);
            G.self.MailboxUpdateShining();
        }

        IEnumerator ApplyPending(uint id)
        {

            if (Settings.USE_SERVER == false)
                yield break;

            ActivateButton(false);
            RPC_APPLY_PENDING p = new RPC_APPLY_PENDING();
            p.req.ticket = G.RPC_TICKET;
            p.req.id = id;
            yield return StartCoroutine(G.self.rpc.Call(p));
            if (p.isSuccess())
            {
                // Only POPUP entries are granted locally; for other types the server is told to
                // apply them and the window then closes.
                if (current_reward.type == DataPending.TYPE.POPUP)
                {
                    NStats.EventBegin(nstats_context);
                    InventoryItem rwd_item = MakeCurrentRewardItem();
                    Economics.Reward(context, rwd_item);
                    NStats.EventCommit();
                }
                // Closing releases the window, and OnRelease starts ShowNext, which dequeues this
                // entry and shows the next one.
                CloseSelf(null);
            }
            else
            {
                // On failure the button is enabled again and the window stays open, so the player
                // can press it again.
                ActivateButton(true);
                G.LogRemote("err:apply pending");
                UI.ShowError(L.T("Error"), L.T("Couldn't connect to server. Check network connection and try again."));
            }
        }

        InventoryItem MakeCurrentRewardItem()
        {
            JSONObject json_extra = new JSONObject(current_reward.extra); // { extra_1:<string>, ... }
            // Without extra data, the item is spawned from the base prototype id, amount and
            // levels.
            if (json_extra == null || json_extra.IsNull)
                return LootSpawn.Spawn(current_reward.proto_id, current_reward.amount, current_reward.loot_level, current_reward.level);

            // Fields missing from extra become 0; e.g. {"extra_1": 3, "affix1": 12} gives extra_1
            // = 3, affix1 = 12 and every other affix field 0. Doubles are cast to the field types,
            // so 2.9 for extra_2 becomes 2.
            var json = new PendingsUIBase.JSONNumericFields(json_extra);
            DataItem data = new DataItem() {
                proto_id = current_reward.proto_id,
                amount = current_reward.amount,
                loot_level = current_reward.loot_level,
                level = current_reward.level,
                extra_1 = (int)json.Get("extra_1"),
                extra_2 = (int)json.Get("extra_2"),
                affix1 = (uint)json.Get("affix1"),
                affix2 = (uint)json.Get("affix2"),
                affix3 = (uint)json.Get("affix3"),
                affix4 = (uint)json.Get("affix4"),
                affix5 = (uint)json.Get("affix5"),
                affix1_level = (byte)json.Get("affix1_level"),
                affix2_level = (byte)json.Get("affix2_level"),
                affix3_level = (byte)json.Get("affix3_level"),
                affix4_level = (byte)json.Get("affix4_level"),
                affix5_level = (byte)json.Get("affix5_level"),
                affix1_value = (float)json.Get("affix1_value"),
                affix2_value = (float)json.Get("affix2_value"),
                affix3_value = (float)json.Get("affix3_value"),
                affix4_value = (float)json.Get("affix4_value"),
                affix5_value = (float)json.Get("affix5_value")
            };

            return InventoryItem.Load(data, /*remote*/ true);
        }

        protected void ClaimPending(GameObject go)
        {
            StartCoroutine(ApplyPending(current_reward.id));
        }

        /// <summary>
        /// Called after an entry is finished: it removes the entry from the head and, if more
        /// remain, waits one frame and shows the next.
        /// </summary>
        static IEnumerator ShowNext()
        {
            if (queue.Count == 0)
                yield break;
            queue.Dequeue();

            if (queue.Count == 0)
                yield break;
            yield return null;
            yield return G.self.StartCoroutine(Show());
        }

        public override void OnRelease()
        {
            // Every release of a pending window advances the queue, including the Tapjoy one.
            G.self.StartCoroutine(ShowNext());
            base.OnRelease();
        }
    }

    public class PendingsUI : PendingsUIBase
    {
        public new static readonly string[] PREFABS =
        {
            "gold_need_window",
        };

        void Start()
        {
            context = EnumEventContext.COLLECT_PENDING;
            UI.MarkExclusive(this);
            // Close, cancel and buy are hidden, so Claim is the only way out of the window, and
            // claiming is what dequeues the entry.
            GetChild("close_btn").SetActive(false);
            GetChild("cancel_btn").SetActive(false);
            GetChild("buy_btn").SetActive(false);

            btn = MakeButton("get_btn", ClaimPending);
            btn.GetChild("txt_get").SetText(L.T("Claim"));

            // The description text, amount and icon come from the stock prototype named by the
            // entry's proto_id.
            ProtoStock stock = G.conf.Get<ProtoStock>(current_reward.proto_id);
            GetChild("txt_description").SetText(L.T("You received a reward: ") + stock.name);
            GetChild("txt_amount").SetText(current_reward.amount.ToString());
            SetAtlasIcon(GetChild("gold_icon"), stock.icon);
        }
    }

    public class TapjoyPendingsUI : PendingsUIBase
    {
        public new static readonly string[] PREFABS =
        {
            "buy_gems_success",
            "buy_gems_window_Atlas",
        };

        void Start()
        {
            // Overrides the base context and analytics name, so rewards claimed here are recorded
            // as Tapjoy collections.
            context = EnumEventContext.COLLECT_PENDING_TAPJOY;
            nstats_context = "pending/tapjoy";
            UI.MarkExclusive(this);
            GetChild("close_btn").SetActive(false);

            btn = MakeButton("ok_btn", ClaimPending);
            btn.GetChild("txt_ok").SetText(L.T("Claim"));

            ProtoStock stock = G.conf.Get<ProtoStock>(current_reward.proto_id);
            string txt = L.T("You get {0} {1} as a reward for TapJoy offer completion. Have fun playing!",
                current_reward.amount, stock.name);
            GetChild("txt_description").SetText(txt);
            GetChild("txt_title").SetText(L.T("Offer Complete"));

            GameObject bgr = GetChild("bgr");
            GameObject icon = GetChild("item_icon"); // placeholder
            icon.SetActive(false);
            ConfAtlasItem ci = new ConfAtlasItem();
            ci.atlas = Assets.R("buy_gems_window_Atlas");
            ci.sprite = "item_bgr1";
            SetAtlasIcon(bgr, ci);
        }

        public override void OnRelease()
        {
            base.OnRelease();
        }
    }

    public class RatingBuyUI : BuyUI
    {
        public new static readonly string[] PREFABS =
        {
            "rating_need_window",
        };

        /// <summary>
        /// Set by Show and only displayed; price already accounts for the shortfall.
        /// </summary>
        public uint have_rating;
        public uint need_rating;

        void Start()
        {
            Init("buy_btn");

            UILabel txt = GetChild("txt_description").GetComponent<UILabel>();
            txt.text = L.T("Not enough Craft Value to start crafting. You can start it right now for {0} diamonds", price);

            UILabel buy_btn = GetChild("buy_btn/txt_buy").GetComponent<UILabel>();
            buy_btn.text = L.T("Start");

            UILabel rating = GetChild("txt_rating").GetComponent<UILabel>();
            // The owned value is wrapped in an NGUI colour tag so it shows in red, followed by the
            // required value.
            rating.text = string.Format("[ff0000]{0}[-]/{1}", have_rating, need_rating);
        }

        public static void Show(BuyUI.BuyCb onBuy, uint have_rating, uint need_rating, uint full_rating_for_price)
        {
            float full_price = GetRatingPrice(full_rating_for_price);
            // The price scales with the missing share of the required rating: full_price 100, need
            // 50 and have 20 give a ratio of 30/50 = 0.6 and a price of Ceiling(60) = 60. Ceiling
            // rounds fractions up, so 59.2 would also become 60.
            float have_rating_ratio = (float)(need_rating - have_rating) / (float)need_rating;
            UI.Open<RatingBuyUI>(delegate(RatingBuyUI wnd)
            {
                wnd.onBuy = onBuy;
                wnd.have_rating = have_rating;
                wnd.need_rating = need_rating;
                wnd.price = (uint)System.Math.Ceiling(full_price * have_rating_ratio);
            });
        }

        static uint GetRatingPrice(uint rating)
        {
            return CostCalc.GetGemsToBuyUpgrageRating(rating);
        }
    }
}
