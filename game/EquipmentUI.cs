/*
 * Runs the inventory window. The EquipmentView ev drives the equipment and inventory panels, while
 * this class adds the ability gem row and colored masks on gem slots. Opening closes the craft and
 * storage windows and hides the booster panel until this window closes. RefreshAbilities rebuilds
 * the ability row on every change to the player's abilities; it is subscribed in Start and
 * unsubscribed in OnRelease. Closing recalculates the average loot level, and release tears down
 * the view, closes item info and tries a local save.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game {
    public class EquipmentUI : UIWindow<EquipmentUI> {
        public static readonly string[] PREFABS = new string[] {"equipment_window", "inventory_Atlas", "item_icons_Atlas"};

        /// <summary>
        /// Rebuilt on each RefreshAbilities, with one entry per ability slot including empty ones;
        /// exposed through GetAbilSlots.
        /// </summary>
        private List<GameObject> abil_slots = new List<GameObject>();

		public EquipmentView<EqUIInventoryView> ev;

        public List<GameObject> GetAbilSlots() { return abil_slots; }

        public override UIInstanceGroup instance_group { get { return UIInstanceGroup.INVENTORY; } }

        void Awake() {
            BindAnchorsToUIRoot(GetChild("front/window"), false);
        }

		public void Start () {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);
            UI.Close<CraftUI>();
            UI.Close<StorageUI>();

            this.LockCountersUIBehind(GetChild("back"));
            BoosterPanel.SetVisible(false);
            // Pairs with the hide above so the booster panel comes back however the window closes.
            OnClosed += () => { BoosterPanel.SetVisible(true); };   
            GetChild("front/window/txt_window_title").GetComponent<UILabel>().text = L.T("Inventory");
            UIEventListener.Get(GetChild("front/window/close_btn")).onClick += OnClose;
            ev = new EquipmentView<EqUIInventoryView>(this, "front/window", "front/window");
            // Double-clicking an inventory item equips it.
            ev.InventoryOnDoubleClick = ev.EquipFromSlot;

            ev.inv_view.show_upgrade_button = true;
            ev.inv_view.setup_item_info = SetupInventoryItemInfo;
            // Runs for each filled inventory slot to set the gem mask.
            ev.inv_view.on_fill = AddAbilityOverlay;

            ev.RefreshEquipment();
            ev.RefreshInventory();
            G.self.player.abilities.OnChange += RefreshAbilities;
            RefreshAbilities();
        }

        /// <summary>
        /// Ranged and magic get their own prefix; every other category, melee included, maps to
        /// warrior.
        /// </summary>
        static string NamePartCategory(EnumEquipmentCategory cat)
        {
            switch (cat)
            {
                case EnumEquipmentCategory.WEAPON_RANGED: return "archer_";
                case EnumEquipmentCategory.WEAPON_MAGIC: return "mage_";
                default: return "warrior_";
            }
        }

        /// <summary>
        /// SET and LEGENDARY share orange, and unlisted qualities fall back to grey.
        /// </summary>
        static string NamePartQuality(EnumItemQuality q)
        {
            switch (q)
            {
                case EnumItemQuality.MAGICAL: return "green";
                case EnumItemQuality.RARE: return "blue";
                case EnumItemQuality.UNIQUE: return "purple";
                case EnumItemQuality.LEGENDARY: return "orange";
                case EnumItemQuality.SET: return "orange";
                default: return "grey";
            }
        }

        /// <summary>
        /// E.g. WEAPON_MAGIC with RARE gives "mask_mage_blue".
        /// </summary>
        static string OverlaySpriteName(EnumEquipmentCategory cat, EnumItemQuality q)
        {
            return "mask_" + NamePartCategory(cat) + NamePartQuality(q);
        }

        void AddAbilityOverlay(GameObject slot, InventoryItem item)
        {
            GameObject object_mask = slot.GetChild("mask");
            ProtoGem gem = item.proto as ProtoGem;
            // The mask shows only on gems whose first suits_for category differs from the player's
            // current ability category; non-gem items always get it hidden.
            bool active = gem != null && !(gem.suits_for[0] == ev.player.abilities.current_category);
            object_mask.SetActive(active);
            if (active)
                object_mask.GetComponent<UISprite>().spriteName = OverlaySpriteName(gem.suits_for[0], gem.quality);
        }

        void Update () {
            ev.Update();
		}

        public void LateUpdate()
        {
            ev.LateUpdate();
        }

		void OnClose(GameObject go) {
            UI.Close(this);
            LootCalculator.RefreshAvgLootLevel();
        }

        void RefreshAbilities() {
            // Cleared first so repeated refreshes do not pile up duplicate entries.
            abil_slots.Clear();

            for (int slot = 0; slot < Abilities.SET_SIZE; slot++) {
                var slot_go = GetChild("front/window/ability" + (slot + 1));
                var icon_go = slot_go.GetChild("icon");
                var item = G.self.player.abilities.GetAsItem(slot);
                var gem = item.proto as ProtoGem;
                bool active = gem != null;

                icon_go.SetActive(active);

                // AddComponentOnce keeps one component per slot across refreshes; the IdRef slot
                // index is read back by OnAbilDoubleClick.
                slot_go.AddComponentOnce<IdRef>().id = (uint)slot;
                slot_go.AddComponentOnce<InventoryItemRef>().item = item;

                // show class number
                var label_go = slot_go.GetChild("txt_level");
                var frame_go = slot_go.GetChild("value_bgr");
                label_go.SetActive(active);
                frame_go.SetActive(active);
                if (active)
                    label_go.SetText(fmt.FmtClasse(gem.evolve_class));

                // ability icons and borders
                var border_go = slot_go.GetChild("frame");
                if (active)
                {
                    UIWindowBase.MakeAbilityFrame(border_go, gem);
                }
                else
                {
                    border_go.GetComponent<UISprite>().spriteName = "ability_icon_frame";
                }

                var info = slot_go.AddComponentOnce<ItemInfoComponent>();
                // Item info popup and dragging are turned off on empty slots.
                info.enabled = active;
                info.onOpened = SetupAbilityItemInfo;

                var ad = slot_go.AddComponentOnce<DragDropAbilitySlot>();
                ad.enabled = active;
                ad.slot_idx = slot;
                ad.player = ev.player;
                ad.cloneOnDrag = true;

                // Reset before the active check so a slot emptied since the last refresh loses its
                // old handler.
                UIEventListener.Get(slot_go).onDoubleClick = null;

                abil_slots.Add(slot_go);

                if (!active)
                    continue;

                UIEventListener.Get(slot_go).onDoubleClick = OnAbilDoubleClick;

                // put icon
                var ab = item.GetGemAbility();
                SetAtlasIcon(icon_go, ab.icon);
            }
        }

        void OnAbilDoubleClick(GameObject slot) {
            int slot_idx = (int)slot.AddComponentOnce<IdRef>().id;
            // The unequipped gem goes into the inventory shown by this window.
            G.self.player.abilities.UnequipToInventory(ev.inv_view.inv, slot_idx, -1, EnumEquipmentCategory.WEAPON_MELEE);
        }

        void SetupAbilityItemInfo(ItemInfoUI ui)
        {
            ui.player = ev.player;
            ui.from_equipment = true;
        }

        public override void OnRelease() {
            // Unsubscribed first so later ability changes do not call into the released window.
            G.self.player.abilities.OnChange -= RefreshAbilities;
            
            ev.Destruct();
            UI.CloseItemInfo();
            base.OnRelease();
            // Saving runs after teardown, once all equipment changes are done.
            G.self.TrySaveLocal();
        }

        void SetupInventoryItemInfo(ItemInfoUI ui) {
            ev.SetupItemInfo(ui, false);
        }
    }
}
