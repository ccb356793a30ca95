/*
 * Builds the detail popup for an ability gem. Start reads the item's gem ability and gem proto and
 * closes the window if either is missing. Otherwise it fills the header, stats, upgrade stars,
 * bonus lines, sell value and description, and keeps a running total_height_change: positive for
 * space freed by hidden rows, negative for space taken by grown text. At the end the body widget
 * is shortened by that total and the window is placed on screen with it. One action button is
 * wired by the context the popup came from, and a drop button by ownership.
 */
using UnityEngine;

namespace game
{
    public class AbilityItemInfoUI : ItemInfoUI
    {
        static public readonly string[] PREFABS = new string[] {
            "ability_info",
        };

        static public void Register()
        {
            UI.Register<AbilityItemInfoUI>();
        }

        /// <summary>
        /// Gives a widget a collider that follows its size. The collider is added only if absent
        /// and auto-resizing is switched on. The height is raised by one and lowered again so the
        /// widget goes through a size change, leaving its final height as it was. The object needs
        /// a UIWidget, because GetComponent's result is used unchecked.
        /// </summary>
        static void AddMatchingBoxCollider(GameObject go)
        {
            go.AddComponentOnce<BoxCollider>();
            var widget = go.GetComponent<UIWidget>();
            widget.autoResizeBoxCollider = true;
            ++widget.height;
            --widget.height;
        }


        public void Start()
        {
            Init();
            AddMatchingBoxCollider(GetChild("header"));

            var content = GetChild("content");
            // The content widget is fetched only to set its depth. body is then pointed at the
            // body child, which draws above it and is the widget shortened at the end of Start.
            body = content.GetComponent<UIWidget>();
            body.depth = 1;
            body = GetChild("body").GetComponent<UIWidget>();
            AddMatchingBoxCollider(body.gameObject);
            body.depth = 2;

            float total_height_change = 0.0f;

            pa = item.GetGemAbility();
            gem = item.proto as ProtoGem;
            if (pa == null || gem == null)
            {
                CloseSelf();
                return;
            }

            UISprite cs = GetChild("header/class_icon").GetComponent<UISprite>();
            // Only the first suited category picks the icon, so suits_for must hold at least one
            // entry. Every category other than ranged and magic weapons shows the melee icon.
            switch (gem.suits_for[0])
            {
                case EnumEquipmentCategory.WEAPON_RANGED:
                    cs.spriteName = "bows_icon";
                    break;
                case EnumEquipmentCategory.WEAPON_MAGIC:
                    cs.spriteName = "staffs";
                    break;
                default:
                    cs.spriteName = "meele";
                    break;
            }

            UILabel the_title = FText.SelectChildLabel(GetChildRecursive("floating_text").transform, Loot.ChooseFtextStyle(item.stock));
            the_title.text = item.GetName();
            var border = content.GetChild("border_blue").GetComponent<UISprite>();
            border.spriteName = UIWindowBase.AbilityBorderName(item.proto.quality);

            var icon_go = content.GetChild("item_icon");
            icon_go.GetComponent<UIWidget>().height += 2;

            SetAtlasIcon(icon_go, pa.icon);

            var cool = content.GetChild("below_description/txt_cooldown");
            var upgrade = content.GetChild("txt_upgrade");
            var rating = content.GetChild("txt_rating");
            var item_rating = content.GetChild("txt_item_rating");
            var attack = content.GetChild("txt_attack");
            var level = content.GetChild("txt_level");
            var tier = content.GetChild("txt_tier");

            tier.SetText(L.T("Tier"));
            content.GetChild("txt_tier_value").SetText(gem.gen.ToString());
            cool.SetText(L.T("Cooldown"));
            upgrade.SetText(L.T("Upgrade /note Star Lvl"));
            rating.SetText(L.T("Power"));
            item_rating.SetActive(false);
            
            // A zero or negative base value hides the attack label, value, type icon and its
            // backdrop together. A positive one is shown in kilo form and picks one child of the
            // type object.
            if (pa.base_value > 0)
            {
                attack.SetText(pa.base_value_type.Describe());
                content.GetChild("txt_value").SetText(fmt.FmtKilo((uint)pa.base_value));
                GameObject val_type_bg = content.GetChild("type");
                switch (pa.base_value_type)
                {
                    case EnumAbilityBaseValue.ARMOR:
                        // Armor uses the child named after the defence element's enum name,
                        // falling back to the generic defence child when no element is set.
                        if (pa.defence_element != EnumDefenceElement.none)
                            SelectChild(val_type_bg, pa.defence_element.ToString());
                        else
                            SelectChild(val_type_bg, "defence");
                        break;
                    case EnumAbilityBaseValue.HEALTH:
                        SelectChild(val_type_bg, "health");
                        break;
                    case EnumAbilityBaseValue.EVASION:
                        SelectChild(val_type_bg, "dodge");
                        break;
                    case EnumAbilityBaseValue.FEAR:
                        SelectChild(val_type_bg, "magic_attack");
                        break;
                    default:
                        // With no attack element, no child is selected.
                        if (pa.attack_element != EnumAttackElement.none)
                            SelectChild(val_type_bg, pa.attack_element.ToString());
                        break;
                }
            }
            else
            {
               attack.SetActive(false);
               content.GetChild("txt_value").SetActive(false);
               content.GetChild("type").SetActive(false);
               content.GetChild("blackout1").SetActive(false);
            }

            // The highest level index is the number of stars the gem can earn, capped at five by
            // the loop. Example: four levels give starred_grade 3, so stars 4 and 5 are hidden; an
            // item at level 2 shows stars 1 and 2 filled and star 3 empty.
            int starred_grade = gem.levels.Count - 1;
            for (int i = 1; i <= 5; ++i)
            {
                GameObject grade = content.GetChild("grade" + i);
                if (starred_grade < i)
                    grade.SetActive(false);
                else
                    grade.GetComponent<UISprite>().spriteName = item.level < i ? "upgrade_star_empty" : "upgrade_star";
            }
            // With one level or none there is nothing to upgrade, so the upgrade label is hidden.
            // Otherwise the top level's ability supplies the maximum value, which is hidden when
            // zero.
            if (starred_grade <= 0)
                upgrade.SetActive(false);
            else
            {
                ProtoAbility starred_pa = gem.levels[starred_grade].ability.AsConf<ProtoAbility>();
                uint max_value = (uint)starred_pa.base_value;
                GameObject txt_max = content.GetChild("txt_max_value");
                if (max_value > 0)
                {
                    txt_max.gameObject.SetActive(true);
                    txt_max.SetText(string.Format("({0} {1:0})", L.T("max"), fmt.FmtKilo(max_value)));
                }
                else
                {
                    txt_max.gameObject.SetActive(false);
                }
            }

            level.SetText(L.T("Evolution"));
            // Two children share the name txt_level. The first one found gets the Evolution
            // caption and is renamed, so the lookup on the next line returns the other one, which
            // gets the class text. Without the rename, both writes would land on the same object.
            level.name = "Two game objects with the same name is always fun";
            level = content.GetChild("txt_level");
            string evolve_class = fmt.FmtClasse(gem.evolve_class);
            level.SetText(evolve_class);
            content.GetChild("txt_level_old").SetText(evolve_class);

            int vertical_diff_counter = 0;
            for (var i = 0; i < 5; ++i)
            {
                GameObject tgo = content.GetChild("below_description/txt_bonus" + (i + 1));
                GameObject point_go = content.GetChild("below_description/point" + (i + 1));
                UIWidget w = tgo.GetComponent<UIWidget>();
                int desc_height_a = w.height;
                // Each shown line is moved down by the growth of the lines before it. Example: if
                // bonus 1 grows from 20 to 40, total_height_change drops by 20 and bonus 2 moves
                // 20 lower. A missing bonus is hidden and its height is added as space to remove.
                if (pa.special_desc.Count > i)
                {
                    point_go.SetActive(true);
                    tgo.SetText(pa.special_desc[i].text);
                    Vector3 pos = tgo.transform.localPosition;
                    tgo.transform.localPosition = pos.Y(pos.y - vertical_diff_counter);
                    int desc_height_b = w.height;
                    int vertical_diff = desc_height_b - desc_height_a;
                    total_height_change -= vertical_diff;
                    vertical_diff_counter += vertical_diff;
                }
                else
                {
                    tgo.SetActive(false);
                    total_height_change += desc_height_a;
                }
            }

            GameObject sell_practice = content.GetChild("below_description/sell_value");
            sell_practice.GetChild("txt_gold").SetText(CostCalc.GetSellPrice(item).ToString());
            sell_practice.GetChild("txt_sell").SetText(L.T("Sell value:"));
            Vector3 sell_pos = sell_practice.transform.localPosition;
            // The sell row moves by the space freed or taken so far. The description growth
            // measured next is added afterwards and does not move this row.
            sell_practice.transform.localPosition = sell_pos.Y(sell_pos.y + total_height_change);

            UILabel description = content.GetChild("txt_description").GetComponent<UILabel>();
            int desc_height_before = description.height;
            description.text = pa.description;
            int desc_height_after = description.height;
            int desc_vertical_offset = desc_height_after - desc_height_before;
            total_height_change -= desc_vertical_offset;

            content.GetChild("below_description/txt_time").SetText(pa.cooldown + L.T("s"));
            content.GetChild("txt_rating_value").SetText(ItemUpgrades.GetRating(item).ToString());

            // The action button follows the first matching context, in this order: open craft
            // window, storage, shop, market, jewellery, ability upgrade, then plain inventory or
            // equipment.
            var btn = GetChild("body/equip_btn");
            AddMatchingBoxCollider(btn);
            btn.AddComponentOnce<GameUIButton>();
            var cw = UI.Find<CraftUI>();
            if (cw != null)
            {
                if (cw.preview.activeSelf) {
                    btn.GetChild("txt_equip").SetText(L.T("Upgrade"));
                    MakeButton(btn, OnUpgrade);
                }
                else 
                    btn.SetActive(false);
            }
            else if (from_storage_window)
            {
                btn.GetChild("txt_equip").GetComponent<UILabel>().text = from_storage ? L.T("Take") : L.T("Store");
                if (from_storage)
                    MakeButton(btn, OnTake);
                else
                    MakeButton(btn, OnPut);       
            }
            else if (from_shop)
            {
                btn.GetChild("txt_equip").SetText(L.T("Sell"));
                MakeButton(btn, OnSell);
            }
            else if (from_market)
            {
                btn.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Buy back");
                UIEventListener.Get(btn).onClick += OnBuyBack;

            }
            else if (from_jewellery)
            {
                btn.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Extract");
                UIEventListener.Get(btn).onClick += OnDrain;
            }
            else if (from_ability_upgrade)
            {
                btn.GetChild("txt_equip").SetText(L.T("Upgrade"));
                MakeButton(btn, OnUpgradeAbility);     
            }
            else
            {
                btn.GetChild("txt_equip").SetText(from_equipment ? L.T("Unequip") : L.T("Use"));
                MakeButton(btn, OnEquip);
            }

            var drop = GetChild("body/drop_btn");
            AddMatchingBoxCollider(drop);
            drop.AddComponentOnce<GameUIButton>();
            var txt_drop = drop.GetChild("txt_drop");
            txt_drop.SetText(L.T("Drop"));
            MakeButton(drop, OnDrop);
            // Drop needs an owned item, the can_drop flag, a proto that allows dropping (or no
            // proto), and a context other than the market.
            drop.SetActive(item_owned && can_drop && (item.proto == null || item.proto.can_drop == 1) && !from_market);

            // This sets the action button's final visibility after the chain above. When the
            // button is hidden, its height plus two is added as space to remove.
            btn.SetActive(item_owned || from_jewellery);
            if (!item_owned && !from_jewellery)
            {
                var height = btn.GetComponent<UIWidget>().height + 2;
                total_height_change += height;
            }

            body.height -= (int)total_height_change;

            PlaceWindowWithinScreenBounds(total_height_change);
        }

        /// <summary>
        /// Passes the item's source to the ability upgrade window if it is open; otherwise the
        /// click does nothing.
        /// </summary>
        private void OnUpgradeAbility(GameObject btn)
        {
            var aui = UI.Find<AbilityUpgradeUI>();
            if(aui != null) 
                aui.SelectForUpgrade(source);
        }

        /// <summary>
        /// An equipped gem is unequipped into the inventory for its first suited category. An
        /// inventory gem is equipped with the default category. The window closes either way.
        /// </summary>
        private void OnEquip(GameObject btn)
        {
            if (from_equipment)
            {
                G.self.player.abilities.UnequipToInventory(player.inventory, inventory_idx, -1, gem.suits_for[0]);
            }
            else
            {
                G.self.player.abilities.EquipFromInventory(player.inventory, inventory_idx, -1, default(EnumEquipmentCategory));
            }
            CloseSelf();
        }

        private ProtoAbility pa;
        private ProtoGem gem;
    }
}
