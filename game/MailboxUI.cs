/*
 * Shows a mailbox window that lists new, still-valid incoming wall messages as clickable slots and
 * opens one of them at a time in a detail panel. Start caches the child objects, hides both detail
 * panels and builds the list. Clicking a slot runs OpenLetter, which fills either the invite panel
 * or the shared news/special panel and wires its buttons to Resolve. Resolve passes the open
 * message and the accept/decline choice to WallHelper, with OnWallRewards as the callback that
 * spawns rewards, then returns to the list and rebuilds it. letter_data carries the open message
 * from OpenLetter to Resolve, and releasing the window syncs any queued outgoing wall entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class MailboxUI : UIWindow<MailboxUI>
    {
        public static readonly string[] PREFABS = new string[] {
            "mail_window"
        };
        GameObject scroll_view;
        GameObject news_container;
        GameObject invite_container;
        GameObject no_mail;
        GameObject no_mail_pic;
        /// <summary>
        /// Clones made from the grid template by RefreshIncoming; they are destroyed and rebuilt on
        /// every refresh.
        /// </summary>
        List<GameObject> slots = new List<GameObject>();

        /// <summary>
        /// float.MinValue means the claim button's original x has not been recorded yet;
        /// FillNewsOrSpecial stores it on its first call.
        /// </summary>
        float claim_ref_x = float.MinValue;

        /// <summary>
        /// The message currently open in a detail panel. OpenLetter sets it, and Resolve and
        /// RewardEventSuffix read it, so it must be set before either of those runs.
        /// </summary>
        DataWall letter_data;
        GameObject scroll_bar;
        Vector3 scroll_bar_pos;
        Vector3 scroll_bar_pos_letter;

        void Start()
        {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);
            GetChild("mailbox_container/txt_mailbox").SetText(L.T("Mailbox"));

            no_mail_pic = GetChild("mailbox_container/empty_mail");

            no_mail = GetChild("mailbox_container/txt_no_mail");
            no_mail.SetText(L.T("There is no mail in your mailbox.\n Check out for mail later to find some"));

            MakeButton("mailbox_container/close_btn", CloseSelf);

            scroll_view = GetChild("mailbox_container/scroll_view");
            news_container = GetChild("letter_container");
            invite_container = GetChild("invite_container");


            scroll_bar = GetChild("mailbox_container/scrollbar");
            scroll_bar_pos = scroll_bar.transform.localPosition;

            scroll_bar_pos_letter = scroll_bar_pos;
            // The letter variant is the scrollbar position moved 18 units left, e.g. x 300 becomes
            // 282.
            scroll_bar_pos_letter.x -= 18f;

            // This needs scroll_bar, scroll_view and both containers, so it runs after they are
            // fetched; it makes the list visible and hides both detail panels before the list is
            // built.
            CloseLetter();

            RefreshIncoming();
        }

        public override void OnRelease()
        {
            // A sync starts only when outgoing entries are queued, and its coroutine runs on
            // G.self rather than on the window being released.
            if (Wall.outgoing.Count > 0)
            {
                G.self.StartCoroutine(G.self.SyncWall());
            }
            G.self.MailboxUpdateShining();

            base.OnRelease();
        }

        void RefreshIncoming()
        {
            // Old clones are removed first so that repeated refreshes do not stack duplicate slots
            // in the grid.
            for (int i = 0; i < slots.Count; i++)
                Destroy(slots[i]);
            slots.Clear();

            GameObject tpl = scroll_view.GetChild("grid/item");
            // The template is enabled so its clones start active, then disabled again after the
            // loop so it does not show as a slot itself.
            tpl.SetActive(true);

            // The count only drives the empty-state text and picture; the loop below applies the
            // same IsNew/IsValid filters on its own.
            int count = WallHelper.CountNewAndValid((uint)G.time_stamp);
            no_mail.SetActive(count <= 0);
            no_mail_pic.SetActive(count <= 0);


            for (int h = 0; h < Wall.incoming.Count; h++)
            {
                DataWall item = Wall.incoming[h];

                if (!WallHelper.IsNew(item))
                    continue;

                if (!WallHelper.IsValid(item, (uint)G.time_stamp))
                    continue;

                GameObject slot = CloneTpl(tpl);
                // MailRef ties the message to its slot so that LetterData can recover it when the
                // slot is clicked.
                slot.AddComponentOnce<MailRef>().msg = item;

                // ctime is treated as Unix seconds in UTC; e.g. 86400 gives 1970-01-02 00:00 UTC,
                // which is then converted to local time, so the shown day can differ from the UTC
                // day.
                DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                date = date.AddSeconds(item.ctime).ToLocalTime();

                slot.GetChild("txt_date").SetText(date.ToString("yyyy-MM-dd"));
                slot.GetChild("txt_from").SetText(L.T("From: "));

                // Types other than these four keep the date and "From:" but leave topic and author
                // as the template's text.
                if ((int)item.type == (int)Wall.Type.News)
                {
                    ConfNewsItem news = WallHelper.GetNews(item);
                    slot.GetChild("txt_topic").SetText(news.title);
                    slot.GetChild("txt_author").SetText(L.T("Guild Of Heroes Team"));
                }
                else if ((int)item.type == (int)Wall.Type.Special)
                {
                    ConfSpecialMessage special = WallHelper.GetSpecialMessage(item);
                    slot.GetChild("txt_topic").SetText(special.title);
                    slot.GetChild("txt_author").SetText(L.T("Guild Of Heroes Team"));
                }
                else if ((int)item.type == (int)Wall.Type.Invite)
                {
                    // Title
                    slot.GetChild("txt_topic").SetText(L.T("Friend request!"));

                    // Author
                    string author = GetPayload(item, 0, L.T("Player")).Unescape();
                    slot.GetChild("txt_author").SetText(author);
                }
                else if ((int)item.type == (int)Wall.Type.InviteAccepted)
                {
                    // Title
                    slot.GetChild("txt_topic").SetText(L.T("Friendship accepted!"));

                    // Author
                    string author = GetPayload(item, 0, L.T("Player")).Unescape();
                    slot.GetChild("txt_author").SetText(author);
                }

                // The button passes the clicked slot to OpenLetter.
                MakeButton(slot, OpenLetter);
                slots.Add(slot);
            }

            tpl.SetActive(false);
            // The grid is laid out first, then the scroll view is reset so the list starts at the
            // top.
            scroll_view.GetChild("grid").GetComponent<UIGrid>().Reposition();
            scroll_view.GetComponent<UIScrollView>().ResetPosition();
        }

        /// <summary>
        /// Returns def when the payload is null or too short; e.g. with two entries, idx 2 returns
        /// def.
        /// </summary>
        string GetPayload(DataWall d, int idx, string def = "")
        {
            if (d.payload != null && d.payload.Count > idx)
                return d.payload[idx];
            else
                return def;
        }

        /// <summary>
        /// Shared detail view for news and special messages. The author is copied from the slot's
        /// list text, so the list and the letter show the same name.
        /// </summary>
        void FillNewsOrSpecial(GameObject slot, string title, string text, List<ConfReward> rewards)
        {
            news_container.SetActive(true);
            GameObject scroll_container = news_container.GetChild("scroll_view");
            GameObject txt_info_container = scroll_container.GetChild("grid/letter");
            txt_info_container.GetChild("txt_topic").SetText(title);
            // Message text stores literal backslash-n pairs, which are turned into real line
            // breaks here.
            txt_info_container.GetChild("txt_info").SetText(text.Replace("\\n", "\n"));
            txt_info_container.GetChild("txt_author").SetText(slot.GetChild("txt_author").GetText());

            GameObject attachm = news_container.GetChild("attachments");
            attachm.GetChild("txt_attachments").SetText(L.T("Attachments:"));

            // Both buttons are rebound on every open. Cancel is hidden because these letters offer
            // only one action.
            var cancel = MakeButton("cancel_btn", NegativeAction, news_container);
            cancel.GetChild("txt_btn").SetText(L.T("Cancel"));
            cancel.SetActive(false);

            var claim = MakeButton("claim_btn", PositiveAction, news_container);
            // Both labels call PositiveAction; only the wording depends on whether rewards are
            // attached.
            claim.GetChild("txt_btn").SetText(rewards.Count > 0 ? L.T("Claim") : L.T("Ok"));

            var tr = claim.transform;
            var lp = tr.localPosition;
            if (claim_ref_x == float.MinValue)
                claim_ref_x = lp.x;
            // The claim button is centred because cancel is hidden.
            tr.localPosition = lp.X(0f);
            claim.Enable(true);

            scroll_container.GetChild("grid").GetComponent<UIGrid>().Reposition();
            scroll_container.GetComponent<UIScrollView>().ResetPosition();


            // Only three reward slots, item1 to item3, exist. With two rewards, item1 and item2
            // are shown and item3 is hidden, and rewards past the third are never listed.
            for (int i = 0; i < 3; i++)
            {
                GameObject item = attachm.GetChild(String.Format("rewards/item{0}", i + 1));
                GameObject txt_name = item.GetChild("txt_name");
                GameObject icon = item.GetChild("icon");
                bool active = (i + 1) <= rewards.Count;
                item.SetActive(active);

                if (!active)
                    continue;

                var reward = rewards[i];

                var stock = reward.proto_id.AsConf<ProtoStock>();
                SetAtlasIcon(icon, stock.icon);

                // An amount of 1 shows just the name; any other amount is prefixed, e.g. 5 and
                // "Gold" give "5 Gold".
                if (reward.amount == 1)
                    txt_name.SetText(stock.name);
                else
                    txt_name.SetText(String.Format("{0} {1}", reward.amount, stock.name));
            }

            attachm.GetChild("rewards").GetComponent<UIGrid>().Reposition();
        }

        void OpenLetter(GameObject slot)
        {
            // The list and scrollbar are hidden while a letter is open; CloseLetter restores them.
            scroll_view.SetActive(false);
            scroll_bar.SetActive(false);

            letter_data = LetterData(slot);

            if ((int)letter_data.type == (int)Wall.Type.Invite)
            {
                invite_container.SetActive(true);

                string author = GetPayload(letter_data, 0, L.T("Player")).Unescape();
                // Payload layout for invites: 0 name, 1 level text, 2 to 4 value, attack and
                // defence. Missing entries fall back to "?" before parsing.
                string level = GetPayload(letter_data, 1, "?");
                float value;
                NumberUtils.TryParse(GetPayload(letter_data, 2, "?"), out value);
                float attack;
                NumberUtils.TryParse(GetPayload(letter_data, 3, "?"), out attack);
                float defence;
                NumberUtils.TryParse(GetPayload(letter_data, 4, "?"), out defence);

                invite_container.GetChild("scroll_view/grid/letter/txt_topic").SetText(L.T("Friend request!"));
                invite_container.GetChild("scroll_view/grid/letter/txt_author").SetText(author);
                invite_container.GetChild("scroll_view/grid/letter/txt_name").SetText(author);
                invite_container.GetChild("scroll_view/grid/letter/txt_level").SetText(string.Format(L.T("Lv. {0}"), level));
                invite_container.GetChild("scroll_view/grid/letter/txt_value").SetText(fmt.FmtKilo(value));
                invite_container.GetChild("scroll_view/grid/letter/txt_attack").SetText(fmt.FmtKilo(attack));
                invite_container.GetChild("scroll_view/grid/letter/txt_defence").SetText(fmt.FmtKilo(defence));
                invite_container.GetChild("scroll_view/grid/letter/txt_info").SetText(L.T("Would you like to be my friend?"));
                invite_container.GetChild("scroll_view/grid/letter/txt_info").SetActive(true);

                // Decline leads to Resolve(false) through NegativeAction.
                GameObject cancel = MakeButton("cancel_btn", NegativeAction, invite_container);
                cancel.GetChild("txt_btn").SetText(L.T("Decline"));
                cancel.SetActive(true);

                GameObject claim = MakeButton("claim_btn", PositiveAction, invite_container);
                claim.GetChild("txt_btn").SetText(L.T("Accept"));
                // Accept is moved left to -74 so that it sits beside the visible decline button.
                claim.transform.localPosition = claim.transform.localPosition.X(-74f);
            }
            else if ((int)letter_data.type == (int)Wall.Type.InviteAccepted)
            {
                invite_container.SetActive(true);

                string author = GetPayload(letter_data, 0, L.T("Player")).Unescape();
                string level = GetPayload(letter_data, 1, "?");
                float value;
                NumberUtils.TryParse(GetPayload(letter_data, 2, "?"), out value);
                float attack;
                NumberUtils.TryParse(GetPayload(letter_data, 3, "?"), out attack);
                float defence;
                NumberUtils.TryParse(GetPayload(letter_data, 4, "?"), out defence);

                invite_container.GetChild("scroll_view/grid/letter/txt_author").SetText(author);
                invite_container.GetChild("scroll_view/grid/letter/txt_name").SetText(author);
                invite_container.GetChild("scroll_view/grid/letter/txt_level").SetText(string.Format(L.T("Lv. {0}"), level));
                invite_container.GetChild("scroll_view/grid/letter/txt_value").SetText(fmt.FmtKilo(value));
                invite_container.GetChild("scroll_view/grid/letter/txt_attack").SetText(fmt.FmtKilo(attack));
                invite_container.GetChild("scroll_view/grid/letter/txt_defence").SetText(fmt.FmtKilo(defence));
                invite_container.GetChild("scroll_view/grid/letter/txt_topic").SetText(L.T("Friendship accepted!"));
                invite_container.GetChild("scroll_view/grid/letter/txt_info").SetText(L.T("I'm glad to be your friend!"));
                invite_container.GetChild("scroll_view/grid/letter/txt_info").SetActive(true);

                // The invite panel is shared with Invite letters, which may have shown cancel and
                // moved claim to -74. Both are reset here so only a centred OK remains.
                GameObject cancel = invite_container.GetChild("cancel_btn");
                cancel.SetActive(false);

                GameObject claim = MakeButton("claim_btn", PositiveAction, invite_container);
                claim.GetChild("txt_btn").SetText(L.T("OK"));
                claim.transform.localPosition = claim.transform.localPosition.X(0f);
            }
            else if ((int)letter_data.type == (int)Wall.Type.News)
            {
                ConfNewsItem news = WallHelper.GetNews(letter_data);
                // The slot is passed along so its author text can be copied into the letter.
                FillNewsOrSpecial(slot, news.title, news.text, news.rewards);
            }
            else if ((int)letter_data.type == (int)Wall.Type.Special)
            {
                ConfSpecialMessage special = WallHelper.GetSpecialMessage(letter_data);
                FillNewsOrSpecial(slot, special.title, special.text, special.rewards);
            }
        }
        void CloseLetter()
        {
            scroll_bar.SetActive(true);
            scroll_view.SetActive(true);
            news_container.SetActive(false);
            invite_container.SetActive(false);
        }
        /// <summary>
        /// The clicked button argument is ignored; both actions act on letter_data.
        /// </summary>
        void PositiveAction(GameObject slot) { Resolve(true); }
        void NegativeAction(GameObject slot) { Resolve(false); }

        string RewardEventSuffix()
        {
            if ((int)letter_data.type == (int)Wall.Type.News)
                return "news";
            if ((int)letter_data.type == (int)Wall.Type.Special)
            {
                var special = G.conf.Find<ConfSpecialMessage>(letter_data.proto_id);

                if (special != null)
                    return special.strid.Replace("@special_messages/", string.Empty);
            }

            return "other";
        }

        System.Collections.IEnumerator GiveItemDelayed(Vector3 pos, InventoryItem item, float delay)
        {
            // A delay of zero or less skips the wait, so the first reward drops at once.
            if (delay > 0f)
                yield return new WaitForSeconds(delay);
            // The suffix is computed after the wait, and the event brackets the drop into the
            // player's inventory.
            NStats.EventBegin("wall/give_reward/" + RewardEventSuffix());
            Loot.DropCollectFromUI(pos, item, G.self.player.inventory);
            NStats.EventCommit();
        }

        void OnWallRewards(List<ConfReward> rewards)
        {
            // Each reward flies from its own attachment slot. The slot index is capped at 3, so
            // for j from 0 to 4 the slots used are item1, item2, item3, item3 and item3.
            for (int j = 0; j < rewards.Count; j++)
            {
                int idx = Math.Min(j + 1, 3);
                GameObject item = news_container.GetChild("attachments")
                    .GetChild(String.Format("rewards/item{0}", idx));

                // The drop starts at an offset of -40, 15 from the slot, converted to a ground
                // position below.
                Vector3 pos = item.transform.TestLocalTranslate(-40f, 15f, 0);
                InventoryItem item_reward = LootSpawn.CreateItem(
                                                rewards[j].proto_id,
                                                rewards[j].amount,
                                                (uint)G.self.player.xp.level,
                                                0);
                // Drops are staggered 0.2 seconds apart (0, 0.2, 0.4 ...) and run on G.self.
                G.self.StartCoroutine(GiveItemDelayed(UI.GetGroundPosition(pos), item_reward, 0.2f * j));
            }
        }

        void Resolve(bool accept)
        {
            // The message is resolved while letter_data still refers to it. Closing and refreshing
            // afterwards removes the message from the list if it no longer counts as new and
            // valid.
            WallHelper.Resolve(letter_data, accept, OnWallRewards);

            CloseLetter();
            RefreshIncoming();
        }

        DataWall LetterData(GameObject slot)
        {
            // Relies on the MailRef added to every slot in RefreshIncoming.
            return slot.GetComponent<MailRef>().msg;
        }
    }
}
