/*
 * Manages item drops in the world and their pickup into the player's inventory. Static Drop
 * helpers start a coroutine that takes a pooled Loot, slides it to a landing spot, attaches a drop
 * animation, a model, an optional screen icon and a quality VFX, then appends it to G.self.loots.
 * Every way of collecting (icon click, auto-collect timer, Revive, or collection from a UI window)
 * runs through CollectEx. CollectEx places the item, drops any overflow again and starts a
 * fly-to-bag tween whose callback sets is_dead. UpdateAll then releases dead loots, and OnRelease
 * returns their pooled objects. Static state (pickup_opts, dropped gem ids, the depth counter, the
 * bag tween id) is shared by all loots.
 */
using System.Collections.Generic;
using System.Collections;
using Prime31.GoKitLite;
using UnityEngine;

namespace game
{
    /* Client-side loot object that is spawned by the LootItems object. */
    public class Loot : EntityRoot, IReleasable, IReusable
    {
        public InventoryItem               item;
        /// <summary>
        /// Set from bit 2 of the Drop coroutine's opts; Revive and GetRevivableItems only consider
        /// loots with this flag.
        /// </summary>
        public bool                        revivable;
        public bool                        equip;                 // this loot can be equipped
        /// <summary>
        /// Once true the loot stops being interactive and UpdateAll releases it on its next pass;
        /// every collect path ends by setting it, directly or from a tween callback.
        /// </summary>
        public bool                        is_dead;
        /// <summary>
        /// Set while a collected loot flies to the bag, which makes is_interactive false so the
        /// loot cannot be collected a second time.
        /// </summary>
        public bool                        is_flying;
        public float                       auto_collect_ttl;      // for auto-collected items
        /// <summary>
        /// Cleared only by DropCollectFromUI opts bit 8; when false, collecting shows no floating
        /// reward text.
        /// </summary>
        public bool                        with_ftext;
        /// <summary>
        /// Cleared only by DropCollectFromUI opts bit 16; when false, collecting plays no pick
        /// sound.
        /// </summary>
        public bool                        with_sound;
        /// <summary>
        /// A fake loot skips every inventory and equipment change in CollectEx and only plays the
        /// collect feedback; set by DropCollectFromUI opts bit 4.
        /// </summary>
        public bool                        is_fake;
        public GameObject                  drop_anim;             // this drop has a custom drop animation prefab
        /// <summary>
        /// The item's model, parented under the drop animation's "container" child.
        /// </summary>
        public GameObject                  drop_go;
        /// <summary>
        /// Screen-space UI icon; when null, CollectEx animates the pickup with the collect prefab
        /// instead of the icon.
        /// </summary>
        public GameObject                  icon;
        public VFX                         drop_vfx;
        /// <summary>
        /// Atlas name referenced by AssignEquipmentTexture; OnRelease unreferences it when it is
        /// non-null.
        /// </summary>
        public string                      atlas_prefab;
        public bool                        is_interactive { get { return !is_dead && !is_flying; } }
        /// <summary>
        /// Cached on the first PushUIForward call so the delegate is not allocated again for each
        /// icon.
        /// </summary>
        static Extensions.ComponentCb      raise_sprite_depth;
        static int                         loot_ui_depth = 0;
        /// <summary>
        /// Id of the running bag punch tween; 0 means none has been started.
        /// </summary>
        static int                         ui_bag_tween = 0;
        static int                         _pickup_opts = 0;
        /// <summary>
        /// Proto ids of collected gems, kept free of duplicates by MarkGemDropped and persisted
        /// through LoadDroppedGems and SaveDroppedGems.
        /// </summary>
        static List<uint>                  dropped_gems = new List<uint>();
        /// <summary>
        /// Stored squared so it can be compared against sqrMagnitude without a square root; the
        /// distance is 12 units.
        /// </summary>
        static readonly float              MAX_VISIBLE_DISTANCE_SQR = 12.0f * 12.0f;

        /* any configuration pickup alteration flags */
        public static int pickup_opts
        {
            get { return _pickup_opts; }
            set
            {
                _pickup_opts = value;
                // Re-applies the options to every loot still on the ground, passing its list
                // position so auto-collect timers are staggered. The loot at index 3 gets 1.0 + 3
                // * 0.2 = 1.6 seconds.
                for (int l = 0; l < G.self.loots.Count; ++l)
                {
                    Loot loot = G.self.loots[l];
                    if (!loot.is_interactive)
                        continue;
                    TunePickup(loot, l);
                }
            }
        }

        public static void LoadDroppedGems(List<DataDroppedGem> gems)
        {
            // Replaces the whole set; going through MarkGemDropped drops any duplicate ids found
            // in the saved list.
            dropped_gems.Clear();
            for (int i = 0; i < gems.Count; i ++)
                MarkGemDropped(gems[i].proto_id);
        }

        public static void SaveDroppedGems(ref List<DataDroppedGem> gems)
        {
            // The output list is cleared first, and every entry is tagged with the current
            // player's id.
            gems.Clear();
            for (int i = 0; i < dropped_gems.Count; i ++)
            {
                DataDroppedGem d = new DataDroppedGem();
                d.proto_id = dropped_gems[i];
                d.player_id = G.PLAYER_ID;
                gems.Add(d);
            }
        }

        public static void MarkGemDropped(uint proto_id)
        {
            if (!IsGemDropped(proto_id))
                dropped_gems.Add(proto_id);
        }

        public static bool IsGemDropped(uint proto_id)
        {
            // Linear search over the list.
            return dropped_gems.IndexOf(proto_id) != -1;
        }

        public void Purge()
        {
            // Restores defaults when a pooled object is reused: -1 disables the auto-collect
            // countdown in LateUpdate, and text and sound feedback default to on.
            item = new InventoryItem();
            revivable = false;
            equip = false;
            is_dead = false;
            is_flying = false;
            auto_collect_ttl = -1;
            with_ftext = true;
            with_sound = true;
            is_fake = false;
            drop_anim = null;
            drop_go = null;
            icon = null;
            RemoveDropVfx();
        }

        void AssignEquipmentTexture(ProtoItem item)
        {
            atlas_prefab = item.icon.atlas;
            // Takes a reference on the atlas; OnRelease releases it through atlas_prefab.
            UIAtlas atlas = UI.RefIconAtlas(atlas_prefab);
            drop_go.renderer.material.mainTexture = atlas.texture;
            UISpriteData s = atlas.GetSprite(item.icon.sprite);
            // Converts the sprite's pixel rect to a UV offset and scale. The y term is flipped
            // because UVs start at the bottom. For a 1024-pixel texture and a 128x128 sprite at
            // x=256, y=0, the offset is (0.25, 0.875) and the scale is (0.125, 0.125).
            drop_go.renderer.material.mainTextureOffset = new Vector2
                ((float)s.x / atlas.texture.width, 1.0f - (float)(s.y + s.height)/ atlas.texture.height);
            drop_go.renderer.material.mainTextureScale = new Vector2
                ((float)s.width / atlas.texture.width, (float)s.height / atlas.texture.height);
        }

        public override void OnRelease()
        {
            // Tweens on the loot and its icon are stopped before the objects go back to the pool.
            // The icon's click handler is cleared and its item icon released before the icon
            // object itself is released.
            GoKitLite.instance.stopAllRefs(transform);
            if (icon != null)
            {
                GoKitLite.instance.stopAllRefs(icon.transform);
                UIEventListener.Get(icon).onClick = null;
                UI.ReleaseItemIcon(item.stock, (int)item.level);
                Entity.ReleaseGameObject(icon);
                icon = null;
            }
            if (drop_anim != null)
            {
                Entity.ReleaseGameObject(drop_anim);
                drop_anim = null;
            }
            if (drop_go != null)
            {
                Entity.ReleaseGameObject(drop_go);
                drop_go = null;
            }
            if (atlas_prefab != null)
            {
                UI.UnrefIconAtlas(atlas_prefab);
                atlas_prefab = null;
            }
        }

        public static void Drop(LootItems loot)
        {
            Transform t = loot.transform;
            // index is passed as the opts argument and stays 0, so every drop here uses the
            // default options. pick_index runs across both loops, so each drop waits 0.1 s longer
            // and lands 25 degrees further round than the one before. The third drop waits 0.2 s
            // and lands at -40 + 2 * 25 = 10 degrees.
            int index = 0;
            int pick_index = 0;
            // loot
            for (int i = 0; i < loot.items.Count; ++i)
            {
                LootItem item = loot.items[i];
                ConfReward reward = item.reward;
                // Each reward rolls into a list of item amounts, and each amount is spawned at the
                // loot entry's level.
                List<ItemAmount> items = RewardGenerator.Generate(reward);
                for (int j = 0; j < items.Count; ++j)
                {
                    InventoryItem iitem = LootSpawn.Spawn(items[j], loot.items[i].level);
                    G.self.StartCoroutine(Drop(t.position, t.forward, iitem, index, pick_index));
                    ++pick_index;
                }
            }
            // pre-existing items
            for (int i = 0; i < loot.pre_rolled_items.Count; ++i)
            {
                InventoryItem item = loot.pre_rolled_items[i];
                G.self.StartCoroutine(Drop(t.position, t.forward, item, index, pick_index));
                ++pick_index;
            }
        }


        /** Guaranteed loot drop (when player kills a mob).
         *   The index delays the drop and spreads it apart from the other drops. */
        public static void Drop(Transform t, InventoryItem item, int index = 0)
        {
            // Default options: the drop is delayed by index * 0.1 seconds and fanned out starting
            // at -40 degrees.
            G.self.StartCoroutine(Drop(t.position, t.forward, item, 0, index));
        }

        /* This drop spawns items as falling out from an inventory to the ground nearby. */
        public static void DropFromInventory(Transform t, InventoryItem item, int index = 0)
        {
            // Bit 1 leaves old_amount as it is, picks a random angle within 30 degrees and uses
            // the generic drop animation.
            G.self.StartCoroutine(Drop(t.position, t.forward, item, 1, index));
        }

        public static void DropNoSpread(Transform t, InventoryItem item)
        {
            // Bits 1 and 16 make the item land exactly where it starts, with no delay because
            // index is 0; CollectEx uses this to put back whatever did not fit.
            G.self.StartCoroutine(Drop(t.position, t.forward, item, 1
                                                                    | 16, 0));
        }

        public static void DropForRevive(Transform t, InventoryItem item, int index = 0)
        {
            // Bits 2, 8 and 1 make the loot revivable, skip the delay and spread it at a random
            // angle.
            G.self.StartCoroutine(Drop(t.position, t.forward, item, 2
                                                                    | 8
                                                                    | 1, index));
        }

        public static void DropForReviveFromEquipment(Transform t, InventoryItem item, int index = 0)
        {
            // Same as DropForRevive, plus bit 4, so collecting tries to equip the item again.
            G.self.StartCoroutine(Drop(t.position, t.forward, item, 2
                                                                    | 4
                                                                    | 8
                                                                    | 1, index));
        }

        /// <summary>
        /// How a reward collected from a window reaches the bag: an EXTRACTION is the jeweller's
        /// bonus popup flying to the bag, its item already collected with the job's other
        /// rewards (SUPERB), so it is a fake drop (opts bit 4).
        /// </summary>
        public enum Kind
        {
            NORMAL = 0,
            SUPERB = 0,
            EXTRACTION = 4,
        }

        public static void DropCollectFromUI(Vector3 pos, InventoryItem item, Inventory inventory, Kind kind)
        {
            // NORMAL and SUPERB both pass 0, so they behave the same.
            DropCollectFromUI(pos, item, inventory, (int)kind);
        }

        public static void DropCollectFromUI(Vector3 pos, InventoryItem item, Inventory inventory, int opts = 0,
                                             GameObject override_ui_target = null)
        {
            // These opts bits mean something different from the Drop coroutine's: 1 equips, 2
            // hides feedback, 4 marks the loot fake, 8 suppresses the text and 16 the sound.
            Loot loot = Entity.Reuse<Loot>();
            loot.item = item;
            loot.name = "loot-" + item.stock.strid;
            loot.transform.position = pos;
            loot.revivable = false;
            loot.equip = (opts & 1) != 0;
            loot.with_ftext = (opts & 8) == 0;
            loot.with_sound = (opts & 16) == 0;
            loot.is_fake = (opts & 4) != 0;
            // Without a collect prefab the item flies to the bag as a top-layer icon instead.
            if (item.stock.collect_prefab.Length == 0)
                MakeUIIcon(loot, item.stock, (int)item.level);
            // Collects at once, with the player's transform as the place where any overflow is
            // dropped. The loot is appended afterwards so UpdateAll can release it once its tween
            // marks it dead.
            CollectEx(loot, G.self.player.transform, inventory, (opts & 2) != 0, true, override_ui_target);
            G.self.loots.Add(loot);
        }

        public static IEnumerator Drop(Vector3 pos, Vector3 fwd, InventoryItem item,
                                       int opts = 0, int index = 0)
        {
            // Flattens the spawn point to just above the ground plane.
            pos.y = 0.01f;
            // Unless bit 8 is set, the drop waits index * 0.1 s, so the drop with index 4 appears
            // 0.4 s after the first.
            if ((opts & 8) == 0)
                yield return new WaitForSeconds(index * 0.1f);
            if ((opts & 1) == 0)
            {
                // Without bit 1 the old amount is added into new_amount and old_amount becomes 0.
                item.new_amount += item.old_amount;
                item.old_amount = 0;
            }
            // prefetch
            Assets.LoadSyncForResource(item.proto_id);
            // loot entity
            Loot loot = Entity.Reuse<Loot>();
            loot.item = item;
            loot.name = "loot-" + item.stock.strid;
            loot.transform.position = pos;
            // Drop coroutine bits: 2 makes the loot revivable and 4 makes it equip on collect; a
            // loot dropped here is never fake.
            loot.revivable = (opts & 2) != 0;
            loot.equip = (opts & 4) != 0;
            loot.is_fake = false;
            Vector3 new_pos = Vector3.zero;
            // Bit 16 lands the loot in place. Otherwise the forward vector, scaled to 1.5 units,
            // is rotated about the vertical axis. Without bit 1 the angle is -40 + index * 25
            // degrees (index 2 gives 10); with bit 1 it is a random angle between -30 and 30.
            if ((opts & 16) != 0)
            {
                new_pos = pos;
            }
            else
            {
                // spread item
                Quaternion spread = ((opts & 1) == 0)
                                ? Quaternion.Euler(0, (-40.0f + index * 25.0f), 0)
                                : Quaternion.Euler(0, Random.Range(-30.0f, 30.0f), 0);
                new_pos = pos + spread * (fwd * 1.5f);
            }
            // Slides the loot from the spawn point to its landing spot over 0.6 s.
            GoKitLite.instance.positionTo(loot.transform, 0.6f,
                new_pos, 0, GoKitLiteEasing.Linear.EaseNone);
            // drop prefab with dropping animation
            loot.drop_anim = Entity.ReuseGameObject(((opts & 1) == 0)
                           ? item.stock.drop_animation
                            : Assets.R("effects/drop_item"));
            // The drop animation prefab must have a collider and a child named "container" that
            // holds the model.
            Error.Verify(loot.drop_anim.collider != null);
            loot.drop_anim.transform.parent = loot.transform;
            loot.drop_anim.transform.localPosition = Vector3.zero;
            Animator anim = loot.drop_anim.GetComponent<Animator>();
            if (anim != null)
                anim.enabled = true;
            Transform container = loot.drop_anim.transform.FindChild("container");
            Error.Verify(container != null);
            string drop_prefab = item.stock.drop_prefab;
            ProtoItem proto_item = item.stock as ProtoItem;
            // Stock without its own drop prefab falls back to the item's equipment prefab.
            if (proto_item != null && drop_prefab.Length == 0)
                drop_prefab = proto_item.equipment_prefab;
            loot.drop_go = Entity.ReuseGameObject(drop_prefab);
            // The prefab's local pose is read before reparenting and written back afterwards, so
            // it keeps its offset relative to the container rather than its world pose.
            Quaternion local_rot = loot.drop_go.transform.localRotation;
            Vector3 local_pos = loot.drop_go.transform.localPosition;
            loot.drop_go.transform.parent = container;
            loot.drop_go.transform.localPosition = local_pos;
            loot.drop_go.transform.localRotation = local_rot;
            // Dummy drop models take the item's icon sprite as their texture.
            if (proto_item != null && proto_item.drop_prefab_is_dummy == 1)
                loot.AssignEquipmentTexture(proto_item);
            // loot icon
            if (proto_item != null || (pickup_opts & 4) != 0)
            {
                MakeLocationUIIcon(loot, item.stock, (int)item.level);
            }
            loot.AddDropVfx();
            // Applies the current pickup options; index 0 gives autocollect stock a one-second
            // timer when bit 2 is on.
            TunePickup(loot, 0);
            /* if drops_item_sound defined for this item, then play it */
            if (!string.IsNullOrEmpty(loot.item.stock.drop_sound))
                Sound.Event(loot.item.stock.drop_sound);
            G.self.loots.Add(loot);
        }

        void AddDropVfx()
        {
            // Only UNIQUE, LEGENDARY and SET items get a VFX, and a loot never gets more than one.
            // The VFX follows the loot and is hidden in battle mode by UpdateDropVfx.
            if (drop_vfx != null)
                return;
            if (item.proto == null)
                return;
            if (item.proto.quality == EnumItemQuality.UNIQUE)
                drop_vfx = VFX.Create(Assets.R("equipment/drop/abilities/drop_ability_violet_fx"));
            else if (item.proto.quality == EnumItemQuality.LEGENDARY || item.proto.quality == EnumItemQuality.SET)
                drop_vfx = VFX.Create(Assets.R("equipment/drop/abilities/drop_ability_orange_fx"));
            if (drop_vfx != null)
            {
                drop_vfx.manual = true;
                drop_vfx.transform.parent = transform;
                drop_vfx.transform.localPosition = Vector3.zero;
                UpdateDropVfx();
            }
        }

        void RemoveDropVfx()
        {
            if (drop_vfx != null)
                VFX.Remove(drop_vfx);
            drop_vfx = null;
        }

        void UpdateDropVfx()
        {
            if (drop_vfx != null)
                drop_vfx.gameObject.SetActive(!G.self.IsInBattleMode());
        }

        public static List<InventoryItem> GetRevivableItems()
        {
            List<InventoryItem> items = new List<InventoryItem>();
            // Only loots still on the ground and flagged revivable are listed.
            for (int i = 0; i < G.self.loots.Count; ++i)
            {
                Loot loot = G.self.loots[i];
                if (!loot.is_interactive || !loot.revivable)
                    continue;
                items.Add(loot.item);
            }
            return items;
        }

        public static void UpdateAll()
        {
            // Walks backwards so RemoveAt does not shift entries that have not been visited yet.
            for (int i = G.self.loots.Count; i-- > 0; )
            {
                Loot loot = G.self.loots[i];
                loot.UpdateDropVfx();
                if (loot.is_dead)
                {
                    Entity.Release(loot);
                    G.self.loots.RemoveAt(i);
                }
            }
        }

        public static void UpdateOnEquipmentChanged()
        {
            // Refreshes the better-than-equipped marker on every loot that is not dead.
            for (int i = G.self.loots.Count; i-- > 0; )
            {
                Loot loot = G.self.loots[i];
                if (loot.is_dead)
                    continue;
                UpdateLocationUIIcon(loot);
            }
        }

        public static void DestroyAll()
        {
            // Stops the bag punch first, then releases every loot, dead or not.
            StopBagTween();
            for (int i = G.self.loots.Count; i-- > 0; )
            {
                Loot loot = G.self.loots[i];
                Entity.Release(loot);
            }
            G.self.loots.Clear();
        }

        public static void Revive()
        {
            for (int i = G.self.loots.Count; i-- > 0; )
            {
                Loot loot = G.self.loots[i];
                // Collects each revivable loot that is still on the ground.
                if (!loot.revivable || !loot.is_interactive)
                    continue;
                Collect(loot);
            }
        }

        // loot pickup alterations
        static void TunePickup(Loot loot, int index = 0)
        {
            // Bit 1 shows the icon and fades its alpha from 0 to 1 over 2 s. The callback checks
            // the icon again because the loot may be released during the fade. Without bit 1 the
            // icon is hidden.
            if ((pickup_opts & 1) != 0)
            {
                if (loot.icon)
                {
                    loot.icon.SetActive(true);
                    UI.SetAlpha(loot.icon, 0.0f);
                    GoKitLite.instance.customAction(loot.transform, 2.0f,
                        (Transform tfm, float t) => {
                            if (loot.icon)
                                UI.SetAlpha(loot.icon, t);
                        },
                        0.0f, GoKitLiteEasing.Quadratic.EaseIn);
                }
            }
            else
            {
                if (loot.icon)
                {
                    loot.icon.SetActive(false);
                    UI.SetAlpha(loot.icon, 0.0f);
                }
            }
            // Only stock flagged autocollect gets a timer: 1.0 + index * 0.2 seconds with bit 2,
            // otherwise -1, which disables it.
            if (loot.item.stock.autocollect == 1)
            {
                if ((pickup_opts & 2) != 0)
                {
                    loot.auto_collect_ttl = (1.0f + index * 0.2f);
                }
                else
                    loot.auto_collect_ttl = -1;
            }
        }

        static void MakeUIIcon(Loot loot, ProtoStock item, int level = 0)
        {
            // Used for collection from UI: the icon sits on the top layer and has no click
            // handler, since it is collected immediately.
            loot.icon = Entity.ReuseGameObject(Assets.R("loot_icon"));
            Error.Verify(loot.icon != null);
            UI.ChangeParent(loot.icon, UI.top_layer);
            PushUIForward(loot.icon);
            LootRef rf = loot.icon.AddComponentOnce<LootRef>();
            Error.Verify(rf != null);
            rf.loot = loot;
            UIEventListener.Get(loot.icon).onClick = null;
            UI.SetItemIcon(loot.icon.GetChild("icon"), item, level);
            UISprite frame = loot.icon.GetChild("frame").GetComponent<UISprite>();
            frame.spriteName = "loot_icon_frame";
            // Positions the icon over the loot straight away, before the first LateUpdate.
            loot.UpdateIconPos();
        }

        static void MakeLocationUIIcon(Loot loot, ProtoStock item, int level = 0)
        {
            // World drop icon: placed on the location layer, collects the loot when clicked, and
            // is framed by quality when the stock is a gem.
            loot.icon = Entity.ReuseGameObject(Assets.R("loot_icon"));
            Error.Verify(loot.icon != null);
            UI.ChangeParent(loot.icon, UI.location_layer);
            PushUIForward(loot.icon);
            LootRef rf = loot.icon.AddComponentOnce<LootRef>();
            Error.Verify(rf != null);
            rf.loot = loot;
            UIEventListener.Get(loot.icon).onClick = OnIconClick;
            UI.SetItemIcon(loot.icon.GetChild("icon"), item, level);
            UISprite frame = loot.icon.GetChild("frame").GetComponent<UISprite>();
            ProtoGem gem = item as ProtoGem;
            if (gem != null)
                frame.spriteName = UIWindowBase.AbilityBorderName(gem.quality);
            else
                frame.spriteName = "loot_icon_frame";
            UpdateLocationUIIcon(loot);
            // Starts hidden; TunePickup shows it when pickup_opts bit 1 is set.
            loot.icon.SetActive(false);
            loot.transform.localRotation = Quaternion.identity;
        }

        static void UpdateLocationUIIcon(Loot loot)
        {
            // Only visible icons are refreshed; the marker is shown when CompareToEquipped scores
            // the item above 0.01.
            if (loot.icon != null && loot.icon.activeSelf)
            {
                GameObject icon_go = loot.icon.GetChild("icon");
                GameObject better_indicator = icon_go.GetChild("better_indicator");
                better_indicator.SetActive(CompareInventoryItems.CompareToEquipped(loot.item) > 0.01f);
            }
        }

        static void OnIconClick(GameObject icon)
        {
            // Clicks are ignored while the player is not interactive.
            if (!G.self.player.is_interactive)
                return;
            UI.CloseFloaters();
            LootRef rf = icon.GetComponent<LootRef>();
            Collect(rf.loot);
        }

        static void PushUIForward(GameObject go)
        {
            // The counter cycles 1 to 99 and then 0, and each sprite's depth is raised by 100 + 10
            // * counter. An icon made when the counter is 7 gains 170, so later icons draw over
            // earlier ones until the counter wraps.
            loot_ui_depth = (loot_ui_depth + 1) % 100; // one loot has up to 100 depths at its disposal
            if (raise_sprite_depth == null)
                raise_sprite_depth = (c) =>
                {
                    (c as UISprite).depth += 100 + 10 * loot_ui_depth;
                };
            go.ForeachComponentR<UISprite>(raise_sprite_depth);
        }

        static Renderer FindAnyRenderer(GameObject go)
        {
            // Prefers a skinned mesh renderer and falls back to a plain mesh renderer; returns
            // null if neither exists.
            Renderer r = go.GetComponentR<SkinnedMeshRenderer>();
            if (r == null)
                r = go.GetComponentR<MeshRenderer>();
            return r;
        }

        void UpdateIconPos()
        {
            // Projects the loot's world position to screen pixels, shifts it 40 right and 15 down
            // scaled by the UI root's pixel size adjustment, then maps the result back into UI
            // space.
            Vector3 offset = new Vector3(40.0f, -15.0f, 0.0f);
            if (icon && G.self.wcamera != null)
            {
                Camera camera = G.self.wcamera.camera;
                Vector3 pos = camera.WorldToScreenPoint(transform.position);
                pos += offset / UI.root.pixelSizeAdjustment;
                Vector3 world = UI.camera.ScreenToWorldPoint(pos);
                icon.transform.position = world;
                // little dirt trick to make loot icons render on top of everything and not bother us with
                // wireframe gun shots, and the like. 50 above screen plane is a bit far away, so dirtier magic number is 50.
                world = icon.transform.localPosition;
                world.z = 50.0f;
                icon.transform.localPosition = world;
                // Screen clamping only applies when the camera is within 12 units of the loot.
                if ((camera.transform.position - transform.position).sqrMagnitude <= MAX_VISIBLE_DISTANCE_SQR)
                    icon.RestrictWithinScreen("icon/icon");
            }
        }

        void LateUpdate()
        {
            UpdateIconPos();
            // -1 is the disabled value. The countdown only runs while the loot is interactive, and
            // it is reset before collecting so it fires once.
            if (is_interactive && auto_collect_ttl != -1)
            {
                auto_collect_ttl -= Time.deltaTime;
                if (auto_collect_ttl <= 0)
                {
                    auto_collect_ttl = -1;
                    Collect(this);
                }
            }
        }

        public static bool Collect(Loot loot, bool hidden = false)
        {
            // Wraps collection in a stats event named after the current location.
            NStats.EventBegin(string.Format("loot/{0}/collect", G.self.curr_loc.short_name));
            bool r = CollectEx(loot, loot.transform, G.self.player.inventory, hidden);
            NStats.EventCommitIfHasResources();
            return r;
        }

        static bool CollectEx(Loot loot, Transform full_drop_tfm, Inventory inventory, bool hidden = false,
                              bool from_ui = false, GameObject override_ui_target = null)
        {
            // Collected gems are recorded even when the loot is fake.
            loot.RemoveDropVfx();
            if (loot.item.proto is ProtoGem)
                MarkGemDropped(loot.item.proto.id);
            InventoryItem add = new InventoryItem();
            if (!loot.is_fake)
            {
                ProtoGem gem = loot.item.proto as ProtoGem;
                // With the equip flag the item is first equipped directly, as gear or as an
                // ability gem. Otherwise it goes to the inventory, and add holds whatever did not
                // fit.
                if (loot.equip && gem == null && G.self.player.equipment.CheckCompat(loot.item))
                    G.self.player.equipment.Equip(loot.item);
                else if (loot.equip && gem != null && G.self.player.abilities.CanEquip(loot.item))
                    G.self.player.abilities.EquipUnsafe(loot.item, -1, gem.suits_for[0]);
                else
                    add = inventory.AddItemOrEquip(loot.item);
                // The log records only what was taken: collecting 10 with 3 left over logs 7.
                if (add.IsEmpty())
                    inventory.game_log_inv.Add(EnumEventContext.COLLECT_STOCK, loot.item);
                else
                {
                    InventoryItem in_a_game = loot.item.GetEmpty();
                    in_a_game.amount = loot.item.amount - add.amount;
                    inventory.game_log_inv.Add(EnumEventContext.COLLECT_STOCK, in_a_game);
                }
                if (!add.IsEmpty())
                {
                    // Leftovers next try an empty equipment slot, then empty ability slots.
                    add = G.self.player.equipment.EquipIfSlotEmpty(add);
                    if (!add.IsEmpty())
                        add = G.self.player.abilities.EquipIfHaveEmptySlots(add);
                    if (add.IsEmpty())
                        G.self.player.inventory.UpdateIndicators();
                }
                if (!add.IsEmpty())
                {
                    // If something is still left, then unless hidden the bag-full text appears at
                    // the icon's ground point or the drop transform, and a hint flag is set
                    // outside battle or on the victory screen. The remainder is dropped again in
                    // place, the loot dies and false is returned.
                    if (!hidden)
                    {
                        Vector3 pos;
                        // this can be a call from UI window in the center of screen
                        pos = (loot.icon != null) ? UI.GetGroundPosition(loot.icon.transform.position)
                                : full_drop_tfm.position;
                        ShowBagIsFullText(pos, from_ui);
                        if (!G.self.IsInBattleMode() || UI.Find<VictoryUI>() != null)
                            G.self.player.memory.Set(new VarName("BAG_IS_FULL_HINT"), (DynVal)1);
                    }
                    DropNoSpread(full_drop_tfm, add);
                    loot.is_dead = true;
                    return false;
                }
                // Everything fit, so owned items are committed.
                G.CommitOwnedItems();
            }

            if (!hidden)
            {
                if (loot.with_sound)
                {
                    // This proto id plays a different pick sound; ChooseFtextStyle checks the same
                    // id.
                    if (loot.item.proto_id == 0x067A61F6)
                        Sound.Event("gold_pick");
                    else
                        Sound.Event("loot_pick");
                }
                ProtoStock stock = loot.item.stock;
                if (loot.with_ftext)
                    FText.Create(FormatRewardFtext(loot.item), loot.transform.position, ChooseFtextStyle(stock), from_ui);
                // does UI exist for a tween to happen?
                GameObject ui_target = override_ui_target;
                // Without an override, the main UI's bag button is the target. If either the UI or
                // the button is missing, the loot dies at once and still counts as collected.
                if (ui_target == null)
                {
                    MainUI ui = UI.Find<MainUI>();
                    if (ui == null)
                    {
                        loot.is_dead = true;
                        return true;
                    }
                    ui_target = ui.btn_bag;
                    if (ui_target == null)
                    {
                        loot.is_dead = true;
                        return true;
                    }
                }
                // do tween
                float TWEEN_TIME = 0.45f;
                // The world loot is hidden and an icon or prefab flies to the target; the flight's
                // completion callback sets is_dead.
                if (loot.icon)
                {
                    // if player picked up a loot icon (that is rendered in a UI), then do simple tween from
                    // target position to the bag icon.
                    UI.ChangeParent(loot.icon, UI.top_layer);
                    TweenUsingIcon(loot, ui_target, TWEEN_TIME);
                }
                else
                {
                    // if player picked up an item in a game space, then tween it using collect prefab.
                    TweenUsingPrefab(loot, stock.collect_prefab, ui_target, TWEEN_TIME);
                }
                // tween the Bag icon
                StopBagTween();
                // Any earlier bag punch is stopped so punches do not stack. The new one scales the
                // button to 1.25, then back to 1 over 0.2 s, and its id is kept so the next
                // collect can stop it.
                Prime31.GoKitLite.GoKitLite.Tween t = GoKitLite.instance.scaleTo(ui_target.transform,
                    0.6f, Vector3.one * 1.25f, TWEEN_TIME, GoKitLiteEasing.Elastic.Punch);
                t.next(ui_target.transform, Prime31.GoKitLite.GoKitLite.TweenType.Scale, 0.2f,
                    Vector3.one, 0.0f, null);
                ui_bag_tween = t.getId();
                // A flying loot is not interactive while its tween runs.
                loot.is_flying = true;
            }
            else
                loot.is_dead = true;

            return true;
        }

        public static void ShowBagIsFullText(Vector3 position, bool from_ui)
        {
            FText.Create(L.T("Bag is full!"), position, EnumFTextStyle.INFO, from_ui, true);
        }

        static void StopBagTween()
        {
            // 0 means no bag tween has been started yet.
            if (ui_bag_tween > 0)
                GoKitLite.instance.stopTween(ui_bag_tween);
        }

        public static string FormatRewardFtext(InventoryItem item)
        {
            // A single item shows only its name; otherwise the amount comes first, e.g. 5 followed
            // by the name.
            if (item.amount == 1)
                return item.GetName();
            return string.Empty + item.amount + " " + item.GetName();
        }

        public static EnumFTextStyle FtextQuality2Style(EnumItemQuality q)
        {
            // LEGENDARY and SET share a style; any quality not listed gets COMMON_ITEM.
            switch (q)
            {
            case EnumItemQuality.COMMON:    return EnumFTextStyle.RARE_ITEM;
            case EnumItemQuality.MAGICAL:  return EnumFTextStyle.MAGICAL_ITEM;
            case EnumItemQuality.UNIQUE:      return EnumFTextStyle.UNIQUE_ITEM;
            case EnumItemQuality.LEGENDARY:
            case EnumItemQuality.SET:    return EnumFTextStyle.SET_ITEM;
            default:                        return EnumFTextStyle.COMMON_ITEM;
            }
        }

        public static EnumFTextStyle ChooseFtextStyle(ProtoBase proto)
        {
            if (proto.id == 0x067A61F6) // GOLD
                return EnumFTextStyle.GOLD;
            // Non-item stock falls back to the INFO style.
            ProtoItem item = proto as ProtoItem;
            if (item != null)
                return FtextQuality2Style(item.quality);
            return EnumFTextStyle.INFO;
        }

        static void TweenUsingIcon(Loot loot, GameObject ui_bag, float TWEEN_TIME)
        {
            // The world loot is hidden and the icon's collider is switched off during the flight
            // so it cannot be clicked again; its earlier state is restored when the loot dies.
            loot.gameObject.SetActive(false);
            bool collider_enabled = false;
            if (loot.icon.collider != null)
            {
                collider_enabled = loot.icon.collider.enabled;
                loot.icon.collider.enabled = false;
            }
            LootTween.Pickup(loot.icon.transform, ui_bag.transform, TWEEN_TIME, (tfm) => {
                    loot.is_dead = true;
                    if (loot.icon.collider != null)
                        loot.icon.collider.enabled = collider_enabled;
            });
        }

        static void TweenUsingPrefab(Loot loot, string prefab, GameObject ui_bag, float TWEEN_TIME)
        {
            // The collect VFX spawns at the loot, grows to double scale over the tween, and
            // expires when the scale tween ends, which also marks the loot dead.
            loot.gameObject.SetActive(false);
            float tween_scale = 2.0f;
            Camera cam = G.self.wcamera.camera;
            VFX vfx = VFX.Create(prefab);
            vfx.manual = true;
            vfx.Transform(t =>
            {
                t.position = loot.transform.position;
            });
            Vector3 screen_src = cam.WorldToScreenPoint(vfx.transform.position);
            GoKitLite.instance.scaleTo(vfx.transform, TWEEN_TIME, new Vector3(tween_scale, tween_scale, tween_scale))
                .setCompletionHandler((tfm) => {
                vfx.ttl = 0;
                loot.is_dead = true;
            });
            // Two tweens share the VFX, and each overwrites one screen axis: x moves with ease-in
            // and y with ease-out, so the combined path curves toward the bag. Each reads the
            // current screen point first so the other axis is kept.
            Vector3 screen_dst = UI.camera.WorldToScreenPoint(ui_bag.transform.position);
            GoKitLite.instance.customAction(vfx.transform, TWEEN_TIME, (tfm, dt) => {
                Vector3 pos = cam.WorldToScreenPoint(tfm.position);
                pos.x = screen_src.x + dt * (screen_dst.x - screen_src.x);
                pos.z = 0.0f;
                tfm.position = cam.ScreenToWorldPoint(pos);
            }, 0.0f, GoKitLiteEasing.Quadratic.EaseIn);
            // make a second tween with crazy aggressive ease out to earn a wow effect
            GoKitLite.instance.customAction(vfx.transform, TWEEN_TIME, (tfm, dt) => {
                Vector3 pos = cam.WorldToScreenPoint(tfm.position);
                pos.y = screen_src.y + dt * (screen_dst.y - screen_src.y);
                pos.z = 0.0f;
                tfm.position = cam.ScreenToWorldPoint(pos);
            }, 0.0f, GoKitLiteEasing.Quadratic.EaseOut);
        }
    }
}
