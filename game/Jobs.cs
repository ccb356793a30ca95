/*
 * Tracks timed crafting jobs. CraftJob holds one job's product item, start stamp and duration;
 * from G.time_stamp it derives progress, remaining time and skip cost, and it rebuilds the item
 * the job was crafted from. CraftProduction, a MonoBehaviour, owns the job list, which is limited
 * by TOTAL_SLOTS (raised one at a time toward MAX_SLOTS), and an upgrade list that StartUpgrade
 * fills only while it is empty. When the upgrade finishes, Update pushes job start times forward.
 * Save and Load convert to DataItem lists, padded with empty slot records, and the static helpers
 * fill a recipe's ingredient slots, writing gem inserts into the recipe's product sockets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class CraftJob
    {
        public uint id;              // client-side ID, not unique, changes on production clear
        public uint start_stamp;     // unix timestamp
        public ObscuredUInt duration { get; private set; }    // seconds
        public EnumItemList type;

        InventoryItem dst;             // dst item with item transforms applied
        InventoryItem cached_source;
        // special cache for crafting with socket gem inserts
        int pending_socket = -1;
        /// <summary>
        /// -1 means not computed yet, 0 means free (the recipe's boost_cost is 0), and a positive
        /// value is the full-duration skip cost cached from CraftRecipes.
        /// </summary>
        ObscuredInt _skip_cost = -1;
        /// <summary>
        /// Last value seen by seconds_left_changed; -1 makes the first read report a change.
        /// </summary>
        int seconds_left_prev = -1;

        /// <summary>
        /// Sets the duration and product from the recipe and finds the first of the three sockets
        /// whose gem differs from the recipe's source sockets. That index becomes pending_socket,
        /// or it stays -1 if all three match. The product must have at least three sockets;
        /// start_stamp and id are left to the caller.
        /// </summary>
        public void Init(ProtoCraft proto)
        {
            duration = (uint)proto.time;
            dst = InventoryItem.Load(proto.product);
            pending_socket = -1;

            ItemSocket current_socket;

            current_socket = dst.gem_sockets[0];
            if(current_socket.proto_id != proto.source.socket1)
            {
                pending_socket = 0;
            }
            else
            {
                current_socket = dst.gem_sockets[1];
                if(current_socket.proto_id != proto.source.socket2)
                {
                    pending_socket = 1;
                }
                else
                {
                    current_socket = dst.gem_sockets[2];
                    if(current_socket.proto_id != proto.source.socket3)
                    {
                        pending_socket = 2;
                    }
                }
            }

            // Only a zero recipe boost cost is fixed here; otherwise _skip_cost keeps its value
            // and a -1 is derived from duration on first use.
            if (proto.boost_cost == 0)
            {
                _skip_cost = 0;
            }
        }

        /// <summary>
        /// pending_socket is stored shifted by one so the unsigned field can hold "none": -1 saves
        /// as 0 and socket 2 saves as 3, and Load subtracts the one again.
        /// </summary>
        public DataItem Save(EnumItemList type, int index)
        {
            DataItem res = dst.Save(type, index, 0);
            res.pending_socket = (uint)(pending_socket + 1);
            res.craft_start_stamp = start_stamp;
            res.craft_duration = duration;
            return res;
        }
        public static CraftJob Load(DataItem data)
        {
            CraftJob job = new CraftJob();
            job.dst = InventoryItem.Load(data);
            job.type = (EnumItemList)data.list;
            job.pending_socket = (int)data.pending_socket - 1;
            job.duration = (ObscuredUInt)data.craft_duration;
            job.start_stamp = data.craft_start_stamp;
            // Only the last two decimal digits of the saved id are kept, e.g. a saved id of 1203
            // gives job id 3.
            job.id = data.id % 100;
            return job;
        }

        public InventoryItem product
        {
            get { return dst; }
        }

        /// <summary>
        /// Rebuilds what the job consumed and caches it. For an ability upgrade with a pending
        /// socket, that is the product with that socket emptied. For an ability upgrade at level 0,
        /// it is the gem at its top level whose first evolution is the product. For other crafting
        /// or ability upgrades, it is the product one level lower, and any other list type returns
        /// the product unchanged.
        /// </summary>
        public InventoryItem source
        {
            get
            {
                // HACK: producer gem item is not required till ready for merge, so we put AntiCheat cache
                if (cached_source.IsValid())
                    return cached_source;

                InventoryItem itm = dst;
                if(type == EnumItemList.ABILITY_UPGRADE && pending_socket >= 0)
                {
                    itm.gem_sockets[pending_socket] = default(ItemSocket);
                }
                else if(type == EnumItemList.ABILITY_UPGRADE && dst.level == 0)
                {
                    // Scans every ProtoGem across both config layers; if several gems evolve into
                    // the product, the last one visited wins.
                    G.conf.Foreach((ConfEntry ce) =>
                    {
                        if(ce.class_type != typeof(ProtoGem))
                            return;

                        ProtoGem gem_proto = G.conf.Get<ProtoGem>(ce.id);
                        if(gem_proto != null && gem_proto.evolution.Count > 0 && gem_proto.evolution[0].evolves_to == dst.proto_id)
                        {
                            itm = InventoryItem.Make(gem_proto.id, 1);
                            itm.level = gem_proto.levels.Count - 1;
                        }
                    });
                }
                else if(type == EnumItemList.CRAFTING || type == EnumItemList.ABILITY_UPGRADE)
                {
                    if(dst.level > 0)
                        itm.level--;
                }

                // Reused only while IsValid holds on later reads; an invalid result is rebuilt on
                // every access.
                cached_source = itm;

                return itm;
            }
        }

        /// <summary>
        /// Fraction of the duration elapsed since start_stamp, clamped to 0..1; e.g. start 1000,
        /// duration 200 and now 1050 give 0.25.
        /// </summary>
        public float progress
        {
            get
            {
                return Mathf.Clamp01((float)(G.time_stamp - start_stamp) / (uint)duration);
            }
        }

        public float left
        {
            get
            {
                return 1.0f - progress;
            }
        }

        /// <summary>
        /// Whole seconds until start_stamp + duration, never negative; with the same numbers, 1000
        /// + 200 - 1050 = 150.
        /// </summary>
        public int seconds_left
        {
            get
            {
                return Math.Max((int)(start_stamp + (uint)duration - G.time_stamp), 0);
            }
        }

        /// <summary>
        /// Each read updates the stored value, so two reads within the same second return true and
        /// then false; this suits a single caller that polls it.
        /// </summary>
        public bool seconds_left_changed
        {
            get
            {
                int cur = seconds_left;
                bool changed = (cur != seconds_left_prev);
                seconds_left_prev = cur;
                return changed;
            }
        }

        /// <summary>
        /// True only once progress clamps to exactly 1, that is, once the full duration has
        /// elapsed.
        /// </summary>
        public bool ready
        {
            get
            {
                return progress == 1;
            }
        }

        /// <summary>
        /// The skip price scales with the fraction left and is rounded up. With a full cost of 40
        /// and left 0.25 the price is 10, while left 0.26 gives Ceiling(10.4) = 11. The full cost
        /// is fetched from CraftRecipes on the first non-free read and then cached in _skip_cost.
        /// </summary>
        public uint boost_cost
        {
            get
            {
                if (_skip_cost == 0)
                    return 0;
                if(_skip_cost > 0)
                    return (uint)Math.Ceiling(left * _skip_cost);
                _skip_cost = (int)CraftRecipes.GetBoostCostByDuration((uint)duration);
                return (uint)Math.Ceiling(left * _skip_cost);
            }
        }
    }

    public class CraftProduction : MonoBehaviour, IReleasable, IReusable
    {
        public int MAX_SLOTS { get; private set; }
        public int TOTAL_SLOTS { get; private set; }

        /// <summary>
        /// Highest job id handed out so far; NewJob and StartUpgrade pre-increment it, and Load
        /// raises it to the largest loaded id.
        /// </summary>
        private uint ids = 0;
        public List<CraftJob> jobs { get; private set; }

        public List<CraftJob> upgrade { get; private set; }
        public bool is_upgrading
        {
            get
            {
                if (upgrade == null)
                    return false;
                return (upgrade.Count > 0);
            }
        }

        public delegate void OnChangeCb();
        public OnChangeCb OnChange;
        public OnChangeCb OnUpgrade;

        EnumItemList type;          // Job's primary Item holder
        EnumItemList upg_type;          // temporary Item holder for upgrade

        /// <summary>
        /// The lists are created once here; Purge and Load clear them rather than replace them.
        /// </summary>
        CraftProduction()
        {
            jobs = new List<CraftJob>();
            upgrade = new List<CraftJob>();
        }

        /// <summary>
        /// Returns the component to an empty, uninitialised state for reuse: callbacks are dropped,
        /// counters zeroed and both list types set to ILIST_SLOT_INVALID, so Init must run again
        /// before use.
        /// </summary>
        public void Purge()
        {
            OnChange = null;
            OnUpgrade = null;

            ids = 0;
            MAX_SLOTS = 0;
            TOTAL_SLOTS = 0;
            jobs.Clear();
            upgrade.Clear();
            type = (EnumItemList)ID.ILIST_SLOT_INVALID;
            upg_type = (EnumItemList)ID.ILIST_SLOT_INVALID;
        }

        #region IReleasable

        public void OnRelease()
        {
            Purge();
        }
        #endregion

        /// <summary>
        /// Starts with one usable slot out of max_slots. StartUpgrade refuses to run while upg_type
        /// equals ID.ILIST_SLOT_INVALID.
        /// </summary>
        public void Init(EnumItemList type, int max_slots = 3, EnumItemList upg_type = (EnumItemList)(-1))
        {
            this.type = type;
            this.upg_type = upg_type;
            this.MAX_SLOTS = max_slots;
            this.TOTAL_SLOTS = 1;
        }

        public bool CanAddNewJob()
        {
            return jobs.Count + 1 <= TOTAL_SLOTS;
        }

        public bool HasJobDone()
        {
            for (int i = 0; i < jobs.Count; ++i)
            {
                if (jobs[i].ready)
                    return true;
            }
            return false;
        }

        public bool HasJobs()
        {
            return jobs.Count > 0;
        }

        /// <summary>
        /// Refuses when every unlocked slot is taken. The job starts now, and Init runs after
        /// start_stamp and type are set. The job is registered with Notify and owned items are
        /// committed before OnChange fires.
        /// </summary>
        public CraftJob NewJob(ProtoCraft proto)
        {
            if (!CanAddNewJob())
                return null;

            CraftJob job = new CraftJob();
            job.id = ++ids;
            job.start_stamp = (uint)G.time_stamp;
            job.type = type;
            job.Init(proto);
            jobs.Add(job);
            Notify.AddLocal(job);
            G.CommitOwnedItems();

            if (OnChange != null) OnChange();
            return job;
        }

        /// <summary>
        /// Unlike NewJob, this ignores the slot limit and does not call G.CommitOwnedItems; it only
        /// refuses while another upgrade is running.
        /// </summary>
        public CraftJob StartUpgrade(ProtoCraft proto)
        {
            if (is_upgrading)
                return null;
            if(upg_type == (EnumItemList)ID.ILIST_SLOT_INVALID)
            {
                Log.Error("upg_type not specified");
                return null;
            }
            CraftJob job = new CraftJob();
            job.id = ++ids;
            job.Init(proto);
            job.start_stamp = (uint)G.time_stamp;
            job.type = upg_type;
            upgrade.Add(job);
            Notify.AddLocal(job);
            if (OnChange != null) OnChange();

            return job;
        }

        /// <summary>
        /// Every job is pushed later by the upgrade time elapsed since the later of the two starts,
        /// capped at its duration, so jobs count as paused while the upgrade runs.
        /// </summary>
        void PerformUpgrade()
        {
            for (int i = 0; i < jobs.Count; ++i)
            {
                // Example: the upgrade started at 1000 with duration 300, a job started at 1100,
                // and now is 1350. elapsed = 1350 - 1100 = 250, which is under 300, so the job's
                // start moves to 1350.
                uint elapsed = ((uint)G.time_stamp) - Math.Max(upgrade[0].start_stamp, jobs[i].start_stamp);
                if (elapsed > upgrade[0].duration)
                    elapsed = upgrade[0].duration;
                jobs[i].start_stamp += elapsed;
            }

            // OnUpgrade runs while upgrade[0] still exists, before the list is cleared.
            if (OnUpgrade != null) OnUpgrade();
            upgrade.Clear();
        }

        /// <summary>
        /// Applies the running upgrade at once, shifting jobs only by the upgrade time elapsed so
        /// far. Whenever jobs exist, an upgrade must be in progress, because PerformUpgrade reads
        /// upgrade[0].
        /// </summary>
        public void BoostUpgrade(CraftJob job)
        {
            PerformUpgrade();
            if (OnChange != null) OnChange();
        }

        /// <summary>
        /// Unity per-frame hook that completes the upgrade once its own progress reaches 1.
        /// </summary>
        void Update() // Update on each tick
        {
            if(is_upgrading)
            {
                if (upgrade[0].ready)
                {
                    PerformUpgrade();
                    if (OnChange != null) OnChange();
                }
            }
        }

        /// <summary>
        /// Appends the upgrade records first, then the jobs by position, then an empty record for
        /// every unlocked slot past the last job; e.g. 2 jobs with TOTAL_SLOTS 4 add records for
        /// indexes 2 and 3. Load counts these records to recover TOTAL_SLOTS.
        /// </summary>
        public void Save(ref List<DataItem> data)
        {
            for (int i = 0; i < upgrade.Count; ++i)
            {
                DataItem idata = upgrade[i].Save(upg_type, i);
                data.Add(idata);
            }

            for (int i = 0; i < jobs.Count; ++i)
            {
                DataItem idata = jobs[i].Save(type, i);
                data.Add(idata);
            }

            for(int i = jobs.Count; i < TOTAL_SLOTS; i++)
            {
                DataItem idata = new DataItem();
                idata.list = (uint)type;
                idata.id = InventoryItem.Uid(type, i);
                idata.player_id = G.PLAYER_ID;
                data.Add(idata);
            }
        }

        /// <summary>
        /// Rebuilds both lists from saved records. Every record of the job type, whether filled or
        /// empty (proto_id 0), counts toward TOTAL_SLOTS, which only grows here and never shrinks.
        /// </summary>
        public void Load(List<DataItem> data)
        {
            jobs.Clear();
            upgrade.Clear();
            for (int i = 0, j = 0; i < data.Count; ++i)
            {
                if (upg_type != (EnumItemList)ID.ILIST_SLOT_INVALID && data[i].list == (uint)upg_type)
                {
                    CraftJob upg_job = CraftJob.Load(data[i]);
                    upgrade.Add(upg_job);
                }

                if (data[i].list != (uint)type)
                    continue;

                if (data[i].proto_id != 0) // Not an empty slot
                {
                    CraftJob job = CraftJob.Load(data[i]);
                    jobs.Add(job);
                    if (job.id > ids) ids = job.id;
                }
                ++j;
                if (TOTAL_SLOTS < j) TOTAL_SLOTS = j;
            }
        }
        public CraftJob FindJob(uint id)
        {
            int idx = FindJobIdx(id);
            if (idx >= 0)
                return jobs[idx];
            return null;
        }
        /// <summary>
        /// Linear search by the client-side id; because ids are not unique, the first match wins.
        /// </summary>
        public int FindJobIdx(uint id)
        {
            for (int i = 0; i < jobs.Count; ++i)
            {
                if (jobs[i].id == id)
                    return i;
            }
            return -1;
        }
        public void RemoveJob(CraftJob job)
        {
            jobs.Remove(job);
            Notify.RemoveLocal(job);
            if (OnChange != null) OnChange();
        }
        /// <summary>
        /// Returns ID.UINT_T_MAX when there are no jobs; a finished job gives 0.
        /// </summary>
        public uint GetTimeToSoonestJobDone()
        {
            uint min = ID.UINT_T_MAX;
            for (int i = 0; i < jobs.Count; ++i)
                min = Math.Min((uint)jobs[i].seconds_left, min);
            return min;
        }
        public void BoostJob(CraftJob job)
        {
            DoBoostJob(job);
            if (OnChange != null) OnChange();
        }
        /// <summary>
        /// Logs the speed-up only while time remains, so boosting a finished job is not counted.
        /// </summary>
        void LogBoost(CraftJob job)
        {
            if (job.seconds_left == 0)
                return;

            string event_name = "/craft/speed_up";
            StatArgs stat = new StatArgs();
            stat.Add("item_proto", job.product.stock.strid);
            stat.Add("item_level", job.product.level);
            stat.Add("time_left", job.seconds_left);
            AmpStats.Event(event_name, stat);
        }
        /// <summary>
        /// Makes the matching job ready by setting its start one full duration before now, and
        /// drops its notification. Jobs are matched by id; without a match nothing changes,
        /// although the log event has already fired.
        /// </summary>
        void DoBoostJob(CraftJob job)
        {
            LogBoost(job);
            for (int i = 0; i < jobs.Count; ++i)
            {
                CraftJob pj = jobs[i];
                if (pj.id == job.id)
                {
                    Notify.RemoveLocal(pj);
                    pj.start_stamp = (uint)G.time_stamp - (uint)pj.duration;
                    return;
                }
            }
        }
        /// <summary>
        /// Slots still purchasable: MAX_SLOTS 3 with TOTAL_SLOTS 1 leaves 2.
        /// </summary>
        public int UpgradeSlotsCount()
        {
            return MAX_SLOTS - TOTAL_SLOTS;
        }
        public void UpgradeSlots()
        {
            if (UpgradeSlotsCount() == 0)
                return;
            TOTAL_SLOTS += 1;
            AmpStats.Event("/craft/buy_job_slot");

            if (OnChange != null) OnChange();
        }

        /// <summary>
        /// Overwrites the first craft.items.Count entries with empty items bound to each slot's
        /// spec, so the list must already hold at least that many entries.
        /// </summary>
        public static void ResetIngredients(ProtoCraft craft, List<CraftIngredient> ingreds)
        {
            // Create slot pseudo-items by default
            for (int i = 0; i < craft.items.Count; ++i)
            {
                ingreds[i] = new CraftIngredient
                {
                    slot_idx = i,
                    item = new InventoryItem(),
                    spec = craft.items[i],
                };
            }
        }
        /// <summary>
        /// Searches by slot_idx rather than by position; when nothing matches, an empty item is
        /// returned.
        /// </summary>
        public static InventoryItem FindIngredientItem(List<CraftIngredient> ingreds, int slot_idx)
        {
            for (int i = 0; i < ingreds.Count; ++i)
            {
                CraftIngredient ingred = ingreds[i];
                if (ingred.slot_idx == slot_idx)
                    return ingreds[i].item;
            }
            return new InventoryItem();
        }
        /// <summary>
        /// With idx -1, this picks the first unfilled slot the item matches. With an explicit idx,
        /// it checks that idx is in range and that the item matches that slot's spec; an occupied
        /// slot is overwritten. When a gem goes in and the recipe keeps the level, the gem is also
        /// written into the product socket at the same index, which changes craft.product.
        /// </summary>
        public static bool AddToIngredients(ProtoCraft craft, List<CraftIngredient> ingreds, int idx, InventoryItem item) // idx may be -1 to search empty slots
        {
            if (idx == -1)
            {
                idx = MatchIngredientSlot(ingreds, item);
                if (idx == -1)
                    return false; // No slots for such item
            }
            else
            {
                if (idx >= craft.items.Count)
                    return false;
                if (!CraftIngredient.ItemMatchSpec(item, craft.items[idx]))
                    return false;
            }

            CraftIngredient ii = ingreds[idx];
            ii.item = item;
            ingreds[idx] = ii;

            if((item.proto is ProtoGem) && craft.source.level == craft.product.level)
            {
                InventoryItem product_item = InventoryItem.Load(craft.product);
                product_item.gem_sockets[idx] = new ItemSocket(item.proto_id, (uint)item.level);
                craft.product = product_item.ToData();
            }

            return true;
        }
        /// <summary>
        /// Reverses AddToIngredients for one slot: it clears the matching product socket for a gem
        /// on a level-keeping recipe, returns the item to the inventory, and leaves the slot empty.
        /// </summary>
        public static void RemoveFromIngredients(ProtoCraft craft, Inventory inventory, List<CraftIngredient> ingreds, int idx)
        {
            CraftIngredient ii = ingreds[idx];

            if((ii.item.proto is ProtoGem) && craft.source.level == craft.product.level)
            {
                InventoryItem product_item = InventoryItem.Load(craft.product);
                product_item.gem_sockets[idx] = new ItemSocket();
                craft.product = product_item.ToData();
            }

            InventoryItem same_stack = inventory.AddItem(ii.item);
            ii.item = new InventoryItem();
            ingreds[idx] = ii;
        }
        /// <summary>
        /// Only items whose stock is a ProtoItem can match. Filled slots are skipped, and the
        /// lowest matching index is returned, or -1 if none matches.
        /// </summary>
        public static int MatchIngredientSlot(List<CraftIngredient> ingreds, InventoryItem item)
        {
            ProtoItem proto = item.stock as ProtoItem;
            if (proto == null)
                return -1;


            for (int i = 0; i < ingreds.Count; ++i)
            {
                CraftIngredient ci = ingreds[i];
                if (ci.Filled())
                    continue;
                if (ingreds[i].MatchedTo(item))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Every ingredient must pass ValidlyFilled; an empty list passes.
        /// </summary>
        public static bool ValidateSpecialIngredients(ProtoCraft craft, List<CraftIngredient> ingreds)
        {
            for (int i = 0; i < ingreds.Count; ++i)
            {
                if (!ingreds[i].ValidlyFilled())
                    return false;
            }

            return true;
        }
    }
}
