/*
 * Previews an equipment set in a window, using a throwaway pooled character set to the source
 * character's level. Each set item that has a matching slot widget is created fresh and equipped
 * on that character, so the dummy mesh and the power, attack and armor figures show the full set.
 * Slots and the first two bonuses are dimmed where the source character lacks them. InitDummy must
 * run before the item loop because the loop equips into player and dummy, and OnRelease tears both
 * down. A Find button opens the map on the set's dungeon when it can be entered.
 */
using System.Text ;
using UnityEngine;

namespace game
{
	public class EquipSetInfoUI : UIWindow<EquipSetInfoUI>
	{
        /// <summary>
        /// Set through Show's open callback and read in Start.
        /// </summary>
        public uint set_id;
        public Character eq_source;
        public bool hide_find = false;

        public static readonly string[] PREFABS = new string[] { "set_window" };

        Equipment.SetInfo set;
        /// <summary>
        /// Pooled preview character, kept apart from eq_source so equipping preview items leaves
        /// the real character's equipment untouched.
        /// </summary>
        Character player;
        EquipmentCharacterDummy dummy;

        GameCompletionInfo completion_info;

        private void Start()
        {
            InitDummy();
            // Computed from eq_source, so items_equipped counts what the source actually wears.
            set = eq_source.equipment.CalcSetInfo(set_id);

            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);
            MakeButton("close_btn", CloseSelf);
            GetChild("txt_title").SetText( L.T("Legendary Set Preview"));
            GetChild("txt_set_bonus").SetText(L.T("Set bonuses: {0}/{1}", set.items_equipped, set.items_total));
            UILabel txt = FText.SelectChildLabel(GetChild("floating_text").transform, Loot.FtextQuality2Style(set.proto.overall_quality));
            txt.text = set.proto.name;

            // The layout has two bonus rows, txt_ability1 and txt_ability2; the Count check covers
            // sets with fewer bonuses.
            for (int i=0; i<2 && i<set.bonuses.Count; ++i)
            {
                FillBonusIcon(this, gameObject, set, i);
                GameObject txt_bonus = GetChild("txt_ability" + (i+1));
                var bns = set.bonuses[i];
                txt_bonus.SetText(GetDescription(bns.conf));
                UI.SetAlpha(txt_bonus, bns.available ? 1f : 0.6f);
            }

            for (int i=0; i < set.proto.items.Count; ++i)
            {
                var item = G.conf.Get<ProtoItem>(set.proto.items[i]);
                // Items without a widget are skipped entirely, so they are neither shown nor
                // equipped, and the stats below exclude them.
                GameObject item_go = FindChild(GetSlotName(item));
                if (item_go == null)
                    continue;

                var slot = eq_source.equipment.FindSlot(item.equipment_slot);
                // Dimmed when the source's slot is empty or holds a different item proto.
                UI.SetAlpha(item_go, (slot == null || slot.item.proto_id != item.id) ? 0.6f : 1f);

                // A single new item is made at the set's loot level and equipped on the preview
                // character, not on eq_source.
                var it = LootSpawn.CreateItem(item.id, 1, set.proto.loot_level, 0);
                SetItemIcon(item_go.GetChild("icon"), it);
                player.equipment.Equip(it);
                item_go.AddComponent<InventoryItemRef>().item = it;
                var info = item_go.AddComponentOnce<ItemInfoComponent>();
                info.onOpened = SetupItemInfo;
            }
            // Mesh is rebuilt once, after all items are equipped.
            dummy.RefreshMesh();

            // Stats come from the preview character, so they reflect the set items plus the copied
            // level.
            GetChild("txt_rating_value").SetText( fmt.FmtKilo(player.TotalPower()));
            GetChild("txt_attack").SetText( fmt.FmtKilo((uint)player.combat.GetAttackDamage().Center()));
            GetChild("txt_shield").SetText( fmt.FmtKilo((uint)player.combat.armor));

            GameObject find_btn = this.GetChild("find_btn");
            MakeButton(find_btn, FindDungeon);
            find_btn.GetChild("txt_find").SetText( L.T("Find"));
            // Usable only while in town; completion is computed once here and reused by
            // FindDungeon.
            find_btn.Enable(G.self.IsInTown());
            completion_info = WorldNavigator.CalculateCompletion();
            if (this.hide_find)
                find_btn.SetActive(false);
        }

        private void FindDungeon(GameObject go)
        {
            // An open map already exists, so this window just closes instead of opening a second
            // one.
            if (UI.Find<MapUI>() != null)
            {
                CloseSelf();
                return;
            }

            BaseDungeon bd = WorldNavigator.FindDungeon(this.set.proto.dungeon);
            var bd_proto = bd != null ? bd.GetProtoId().AsConf<ProtoBaseDungeon>() : null;

            // The dungeon must exist, have a map id, not be hidden and be enterable per the
            // completion info; any failure shows the error.
            if (bd_proto != null && bd_proto.map_id.Length > 0 && bd_proto.hidden == 0 && completion_info.CanEnter(bd))
            {
                UI.Open<MapUI>((wnd) => { wnd.focus_on_dungeon = bd; } );
                CloseSelf();
            }
            else
            {
                UI.ShowError(L.T("Not found"), L.T("You have not found the dungeon where items from this set can be obtained. Continue playing campaign to reach it."));
            }
        }

        private void SetupItemInfo(ItemInfoUI ui)
        {
            // Preview items are not owned, and the set bonus section is suppressed inside the item
            // popup.
            ui.item_owned = false;
            ui.show_set_bonus = false;
        }

        void InitDummy()
        {
            ProtoUnit prc = Character.conf;
            player = Entity.Reuse<Character>(prc.prefab);
            player.Init(prc);
            // Level is copied from eq_source so preview stats match the source's level.
            player.xp.Init((uint)eq_source.xp.level, 0);
            player.combat.Init((uint)eq_source.xp.level, eq_source.proto.max_health, player.CalcCombatRadius());
            player.combat.SetXpLevel((uint)eq_source.xp.level);

            dummy = EquipmentCharacterDummy.Make(player, GetChild("player_spot").transform, GetChild("bgr").GetComponent<UIWidget>());
        }

        static string GetSlotName(ProtoItem proto) {
            if (proto.equipment_slot == EnumEquipmentSlot.left_hand)
                return "left_hand";
            // Child widget names follow the slot enum name.
            return proto.equipment_slot.ToString();
        }

        /// <summary>
        /// Explicit text wins; otherwise modifier descriptions are joined with ", ", e.g. three
        /// modifiers give "a, b, c" and none gives an empty string.
        /// </summary>
        static string GetDescription(ConfEquipSetBonus bonus) {
            if (bonus.explicit_desc.Length > 0)
                return bonus.explicit_desc;

            StringBuilder sb = new StringBuilder();

            for (int i=0; i<bonus.modifiers.Count; ++i) {
                var mod = bonus.modifiers[i];
                sb.Append(mod.GetDescription());
                if (i < bonus.modifiers.Count - 1)
                    sb.Append(", ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Public and static so other windows can reuse it; the mask and the required item count
        /// appear only while the bonus is not yet available.
        /// </summary>
        public static void FillBonusIcon(UIWindowBase wnd, GameObject root, Equipment.SetInfo set_info, int i)
        {
            GameObject icon = root.GetChild("ability" + (i+1));
            Equipment.SetBonus bns = set_info.bonuses[i];
            wnd.SetAtlasIcon(icon.GetChild("ability_icon"), bns.conf.icon);
            icon.GetChild("ability_mask").SetActive(!bns.available);
            var item_count = icon.GetChild("txt_amount");
            item_count.SetActive(!bns.available);
            item_count.SetText(bns.conf.items_required.ToString()) ;
        }

        public void LateUpdate()
        {
            dummy.LateUpdate();
        }

        public override void OnRelease()
        {
            // The dummy is destroyed before its character goes back to the pool.
            dummy.Destroy();
            Entity.Release(player);
            base.OnRelease();
        }

        public static void Show(uint set_id, Character player)
        {
            UI.Open<EquipSetInfoUI>((wnd) => {
                wnd.set_id = set_id;
                wnd.eq_source = player;
            });
        }
	}
}
