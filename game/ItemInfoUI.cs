/*
 * Builds a floating window that shows details for one inventory item, places it on screen and
 * handles what its buttons do. ItemInfoUI holds the state the opener sets before Start runs: the
 * item, the source slot, the player, the kind of source window and several flags. It also closes
 * the window when a touch ends outside it and supplies shared handlers for moving, dropping,
 * selling and upgrading. RegularItemInfoUI.Start calls Init, then fills labels, stars, sockets,
 * value rows and the action button from that state, adding up a height correction for each row it
 * hides or resizes. That sum shrinks the window body and is passed to
 * PlaceWindowWithinScreenBounds, which puts the window beside the slot and keeps it on screen.
 */
using System;
using UnityEngine;
using System.IO;
using System.Linq;

namespace game {
public class RegularItemInfoUI: ItemInfoUI {
    /// <summary>
    /// Declared with new, so it hides an inherited member of the same name; its one entry names the
    /// window prefab.
    /// </summary>
    public new static readonly string[] PREFABS = new[] {
        "item_info_window"
    };
    public static void Register() {
        UI.Register<RegularItemInfoUI>();
    }
    /// <summary>
    /// Init must run first: it may close the window when an ExpandInventoryUI is open, it fills
    /// player when none was given, and it reads inventory_idx from the source slot. The sections
    /// below run in a fixed order because each moved row is shifted by the correction collected so
    /// far.
    /// </summary>
    public void Start() {
        Init();
        body = GetChild("window").GetComponent<UIWidget>();
        // Height gap between the set layout and the plain layout; it stays 0 when set info is
        // shown.
        float h_correction = 0f;
        // Running height to remove from the window. Each hidden row adds its height, and later
        // rows move up by the sum so far, so reordering the sections changes the layout.
        float correction = 0f;

        var floating_text = GetChildRecursive("floating_text");
        // The label style is chosen from the stock through Loot.ChooseFtextStyle, and the selected
        // child label gets the item name.
        var cost_label = FText.SelectChildLabel (floating_text.transform, Loot.ChooseFtextStyle (item.stock));
        cost_label.text = item.GetName();
        
        var mana_jewel = item.stock as ProtoManaJewel;
        var lockbox = item.stock as ProtoLockbox;

        bool is_potion_or_booster = item.stock is ProtoPotion || item.stock is ProtoBooster;
        bool is_mana_jewel = mana_jewel != null;
        bool is_lockbox = lockbox != null;
        bool is_mistery_lockbox = lockbox is ProtoAbilityLockbox; 
        // True when there is no proto or its equip_multiple is exactly 1. This flag hides stars,
        // sockets, the upgrade text and the craft bar, and it selects FillStockInfo at the end.
        bool can_be_upgraded = 
            item.proto == null ||
            item.proto.equip_multiple == 1;
        // Stars show only for items that are not potions, boosters or lockboxes and that fail the
        // can_be_upgraded test.
        bool show_stars = 
            !is_potion_or_booster
            && !can_be_upgraded
            && !is_lockbox;

        // Quivers and focuses show their proto description in txt_info.
        bool is_consumable = item.proto is ProtoQuiver || item.stock is ProtoFocus;

        uint set_id = item.GetEquipmentSetId();
        // A set id of 0 means no equipment set, which selects the plain content layout.
        bool show_set_info = set_id != 0;

        // Measured before either layout is toggled. The value is the difference between the y
        // positions of the two sell_value rows; for example, 120 and 80 give 40. It is added to
        // correction at the end, so the plain layout shrinks the window by that gap.
        if (!show_set_info) {
            var sell_value = GetChildRecursive("content").GetChild("sell_value").transform.localPosition;
            var sell_value_set = GetChildRecursive("content_set").GetChild("sell_value").transform.localPosition;
            h_correction = sell_value.y - sell_value_set.y;
        }

        var content = GetChildRecursive("content");

        var content_set = GetChildRecursive("content_set");
        content_set.SetActive(show_set_info);
        
        content.SetActive(!show_set_info);

        // Every lookup below goes through content_obj, so each named child is found in whichever
        // layout is active.
        var content_obj = show_set_info? content_set: content;

        var level_obj = content_obj.GetChild("txt_level_value");
        var desc_obj = content_obj.GetChild("txt_description");
        // The description shows only for potions, boosters, mana jewels, lockboxes and items that
        // pass the can_be_upgraded test.
        desc_obj.SetActive(is_potion_or_booster || is_mana_jewel || is_lockbox || can_be_upgraded);
        var desc = desc_obj.GetComponent<UILabel>();

        // EnumAbilities fills the list by reference, starting from its default value.
        var abils = default(HList<ProtoAbility>);
        InventoryItem.EnumAbilities(item, ref abils);
        // Only the first matching kind sets the text. For potions and boosters, the first
        // ability's description is used before the proto's.
        if (is_lockbox) {
            desc.text = item.proto.description;
        } else if (is_potion_or_booster) {
            if (abils.Count > 0) {
                desc.text = abils[0].description;
            } else {
                desc.GetComponent<UILabel> ().text = item.proto.description;
            }
        } else if (is_mana_jewel) {
            desc.text = item.proto.description;
            // Mana jewels show their mana amount beside the sell value, with the MANA stock icon.
            // correction drops by 40, so the window keeps 40 more height.
            var jewel = ManaJewel.Make (item);
            var mana = content_obj.GetChild ("sell_value/mana_icon");
            UI.SetAtlasIcon(mana, ((uint)EnumStock.MANA).AsConf<ProtoStock>().icon, null);
            mana.SetActive (true);
            var mana_txt = content_obj.GetChild ("sell_value/txt_mana_value");
            mana_txt.GetComponent<UILabel> ().text = jewel.Mana.ToString ();
            mana_txt.SetActive (true);
            correction -= 40;
        } else if (can_be_upgraded) {
            // Bounds are measured on the prefab text before it is replaced, which gives the height
            // the layout reserves for the description.
            var desc_bounds = desc.CalculateBounds();
            desc.text = item.stock.description;
            if (!item_owned) {
                // For unowned items the label grows to fit its text. If the text is taller, for
                // example 60 against a reserved 40, h_diff is -20 and correction falls by 30, so
                // the window grows by 30.
                desc.overflowMethod = UILabel.Overflow.ResizeHeight;
                var h_diff = desc_bounds.size.y - desc.CalculateBounds().size.y;    // < 0 for too long description
                if (h_diff < 0.0f) {
                    correction += h_diff - 10.0f;                                   // -10.0f as padding
                }
            }
        }
        // Both start hidden; the level label still receives the rating for starred items.
        level_obj.SetActive (false);
        content_obj.GetChild ("rating_icon").SetActive(false);
        if (show_stars && !is_mana_jewel) {
            level_obj.GetComponent<UILabel>().text = ItemUpgrades.GetRating(item, 0).ToString();
        }
        var item_lvl_info = item.GetLevelInfo();
        // Upgradable only when the can_be_upgraded test fails and the level info allows at least
        // one upgrade.
        bool upgradable = (!can_be_upgraded ? (item_lvl_info.max_upgrades > 0) : false);
        content_obj.GetChild("txt_upgrade").SetActive(!is_potion_or_booster && upgradable);
        content_obj.GetChild("txt_upgrade").GetComponent<UILabel>().text = L.T("Upgrade /note Star Lvl");
        // Five star sprites. Star i is hidden when stars are off or when i exceeds max_upgrades;
        // otherwise it is filled while item.level is at least i. For example, level 2 with a max
        // of 4 shows two filled stars and two empty ones, and hides the fifth.
        for (int i = 1; i <= 5; ++i) {
            var item_star_it = content_obj.GetChild("grade"+i);
            if (!show_stars || item_lvl_info.max_upgrades < i) {
                item_star_it.SetActive(false);
            } else {
                item_star_it.GetComponent<UISprite>().spriteName = (item.level < i)? "upgrade_star_empty": "upgrade_star";
            }
        }

        var sockets = content_obj.GetChild("sockets");
        var socket_lbl_widget = sockets.GetChild("socket1/txt_descr");
        // Up to three modifier sockets. socket_screen_height starts as three times the height of
        // socket1's label, and each filled socket subtracts its own label height. For example, one
        // modifier with 20-high labels leaves 60 - 20 = 40 of unused space to remove later.
        var max_socks = 3;
        int socket_screen_height = socket_lbl_widget.GetComponent<UIWidget>().height * max_socks;
        // For these kinds the whole socket block is hidden, but socket_screen_height keeps its
        // full three-label value and is still added to correction later.
        if (can_be_upgraded || is_potion_or_booster) {
            sockets.SetActive(false);
        } else {
            var mods = item.GetAllModifiers();
            for (int idx = 0; idx < max_socks; ++idx) {
                var obj = sockets.GetChild("socket" + (idx + 1));
                if (idx >= mods.Count) {
                    obj.SetActive(false);
                } else {
                    var lbl = obj.GetChild("txt_descr").GetComponent<UILabel>();
                    socket_screen_height -= lbl.height;
                    lbl.text = mods[idx].GetDescription();
                }
            }
        }

        // Buttons are offered for owned items, or for an unclaimed lockbox shown from daily
        // rewards. && binds tighter than ||, so the three lockbox terms are grouped together.
        bool can_be_equpped = (
            item_owned ||
            is_lockbox &&
            from_daily_rewards &&
            !DailyRewards.Get(source.GetIndex()).IsClaimed());
        var btn_drop = GetChildRecursive("btn_drop");
        var btn_equip = GetChildRecursive("btn_equip");
        btn_drop.GetChild("txt_drop").GetComponent<UILabel>().text = L.T("Drop");
        btn_drop.SetActive(false);
        btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Equip");
        btn_equip.SetActive(can_be_equpped);
        if (can_be_equpped) {
            // Drop needs the proto's can_drop flag, this window's can_drop field and a source
            // other than the market.
            if (item.proto.can_drop == 1 && can_drop && !from_market) {
                btn_drop.SetActive(true);
                UIEventListener.Get(btn_drop).onClick += OnDrop;
            }

            // The equip button's label and handler come from the first context that matches, in
            // this order: open craft preview, equipment, storage window, market, shop, jewellery,
            // booster, lockbox, then plain inventory.
            var craft_ui = UI.Find<CraftUI>();
            if (craft_ui != null && craft_ui.preview.activeSelf) {
                // In a craft preview, only armor, weapons, accessories, focuses and quivers can be
                // sent to crafting; other items lose the button.
                if (ItemTypeIsUpgradable()) {
                    btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Upgrade");
                    UIEventListener.Get(btn_equip).onClick += OnUpgrade;
                } else {
                    // disable button
                    btn_equip.SetActive(false);
                }
            } else if (from_equipment) {
                btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Unequip");
                UIEventListener.Get(btn_equip).onClick += OnUnequip;
            }else if (from_storage_window) {
                // from_storage tells which side of the storage window holds the item: Take moves
                // it from chest to bag, and Store moves it from bag to chest.
                btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = from_storage ? L.T("Take") : L.T("Store");         
                if (from_storage) {
                    UIEventListener.Get(btn_equip).onClick += OnTake;
                } else {
                    UIEventListener.Get(btn_equip).onClick += OnPut;
                }
            } else if (from_market) {
                btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Buy back");
                UIEventListener.Get(btn_equip).onClick += OnBuyBack;
            } else if (from_shop && !is_lockbox) {
                btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Sell");
                UIEventListener.Get(btn_equip).onClick += OnSell;
            } else if (from_jewellery && item.proto is ProtoManaJewel) {
                btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Extract");
                UIEventListener.Get(btn_equip).onClick += OnDrain;
            } else if (item.proto is ProtoBooster) {
                btn_equip.GetChild ("txt_equip").GetComponent<UILabel> ().text = L.T ("Use");
                UIEventListener.Get(btn_equip).onClick += OnEquip;
            } else if (is_lockbox) {
                // Owned lockboxes read Open and others read Show; the handler depends only on the
                // kind of lockbox.
                btn_equip.GetChild ("txt_equip").GetComponent<UILabel> ().text = item_owned ? L.T ("Open") : L.T ("Show");
                if (is_mistery_lockbox) {
                    UIEventListener.Get(btn_equip).onClick += OnOpenMistery;
                } else {
                    UIEventListener.Get(btn_equip).onClick += OnOpenLockbox;
                }
            } else if (craft_ui == null && !from_jewellery) {
                btn_equip.GetChild("txt_equip").GetComponent<UILabel>().text = L.T("Equip");
                btn_equip.SetActive(item.CanBeEquipped());
                UIEventListener.Get(btn_equip).onClick += OnEquip;
            } else {
                btn_equip.SetActive(false);
            }
        }

        // The value row shows the main stat of the item kind and a type icon chosen by child name.
        // It also shows a max value when the item has more than one level.
        var txt_value = content_obj.GetChild("txt_value").GetComponent<UILabel>();
        var txt_max_value = content_obj.GetChild("txt_max_value").GetComponent<UILabel>();
        var type = content_obj.GetChild("type");
        txt_max_value.gameObject.SetActive(false);
        if (item.proto is ProtoArmor) {
            var armor = Armor.Make(item);
            txt_value.text = fmt.FmtKilo(armor.GetBaseValue());
            // SelectChild activates the child whose name matches the element and deactivates the
            // rest.
            SelectChild(type, armor.proto.defence_element.ToString());
            if (armor.GetLevelsCount() > 1) {
                txt_max_value.gameObject.SetActive(true);
                txt_max_value.text = $"({L.T("max")} {fmt.FmtKilo(armor.GetMaxArmor())})";
            }
        } else if (item.proto is ProtoWeapon) {
            var weapon = Weapon.Make(item);
            // Weapons show the center of their damage range at their current level.
            txt_value.text = fmt.FmtKilo(weapon.GetDamageForLevel(weapon.level).Center());
            SelectChild(type, weapon.proto.attack_element.ToString());
            if (weapon.GetLevelsCount() > 1) {
                txt_max_value.gameObject.SetActive(true);
                txt_max_value.text = $"({L.T("max")} {fmt.FmtKilo(weapon.GetMaxAvgDamage())})";
            }
        } else if (item.proto is ProtoQuiver) {
            var quiver = Quiver.Make(item);
            txt_value.text = fmt.FmtKilo(quiver.GetValue(quiver.level));
            SelectChild(type, "bow_magic");
            if (quiver.GetLevelsCount() > 1) {
                txt_max_value.gameObject.SetActive(true);
                txt_max_value.text = $"({L.T("max")} {fmt.FmtKilo(quiver.GetMaxValue())})";
            }
        } else if (item.proto is ProtoAccessory) {
            var accessory = Accessory.Make(item);
            txt_value.text = fmt.FmtKilo(accessory.GetValue(accessory.level));
            SelectChild(type, "magic_defence");
            if (accessory.GetLevelsCount() > 1) {
                txt_max_value.gameObject.SetActive(true);
                txt_max_value.text = $"({L.T("max")} {fmt.FmtKilo(accessory.GetMaxValue())})";
            }
        } else if (item.proto is ProtoFocus) {
            var ab = Focus.Make(item);
            txt_value.text = fmt.FmtKilo(ab.GetValue(ab.level));
            SelectChild(type, "aura_defence");
            if (ab.GetLevelsCount() > 1) {
                txt_max_value.gameObject.SetActive(true);
                txt_max_value.text = $"({L.T("max")} {fmt.FmtKilo(ab.GetMaxValue())})";
            }
        } else {
            // Other kinds clear the value and the type selection and drop the first blackout.
            txt_value.text = String.Empty;
            SelectChild(type, String.Empty);
            content_obj.GetChild("blackout_1").SetActive(false);
        }

        // The sign of the comparison with the equipped item picks the less label or the more
        // label, and FormatItemDiff formats the text.
        float cmp = CompareInventoryItems.CompareToEquipped(item);
        var equip_cmp = content_obj.GetChild("bonus");
        var txt_less = equip_cmp.GetChild("txt_less");
        var txt_more = equip_cmp.GetChild("txt_more");
        if (cmp == 0) {
            txt_less.SetActive(false);
            txt_more.SetActive(false);
        } else if (cmp < 0) {
            txt_less.SetActive(true);
            txt_more.SetActive(false);
            txt_less.GetComponent<UILabel>().text = FormatItemDiff(item.stock, cmp);
        } else {
            txt_less.SetActive(false);
            txt_more.SetActive(true);
            txt_more.GetComponent<UILabel>().text = FormatItemDiff(item.stock, cmp);
        }
        txt_less.SetActive(false);
        txt_more.SetActive(false);

        // With set info, the unused socket space joins correction before the bonus block is moved
        // up by the sum.
        if (show_set_info) {
            correction += socket_screen_height;
            var set_info = player.equipment.CalcSetInfo(set_id);
            var bonus_container = content_obj.GetChild("set_bonus");
            if (show_set_bonus) {
                bonus_container.AddComponentOnce<IdRef>().id = set_id;
                UIEventListener.Get(bonus_container).onClick += ShowSetInfoUI;
                SetNameForEquipmentSet(bonus_container, set_info.proto);
                bonus_container.GetChild("txt_set_bonuses").SetText (L.T ("Set bonuses:\n{0}/{1}", set_info.items_equipped, set_info.items_total));
                // At most two bonus icons are filled, or fewer when the set has fewer bonuses.
                for (int bonus_idx = 0; bonus_idx < 2 && bonus_idx < set_info.bonuses.Count; ++bonus_idx) {
                    EquipSetInfoUI.FillBonusIcon(this, bonus_container, set_info, bonus_idx);
                }

                var pos = bonus_container.transform.localPosition;
                pos.y += correction;
                bonus_container.transform.localPosition = pos;
            } else {
                // Hiding the bonus block removes its scaled height plus 16 of spacing.
                float set_bonus_height = bonus_container.GetComponent<UIWidget>().height * bonus_container.transform.localScale.y;
                correction += set_bonus_height + 16;
                bonus_container.SetActive(false);
            }

            var txt_info = content_obj.GetChild("txt_info");
            if (is_consumable) {
                txt_info.SetText(item.proto.description);
            } else {
                // When txt_info is hidden, its height is removed from the window, and the sockets
                // and bonus block are shifted by that same height.
                txt_info.SetActive(false);
                var txt_info_height = txt_info.GetComponent<UIWidget>().height;
                correction += txt_info_height;
                content_obj.GetChild("blackout_2").SetActive(false);
                sockets.SetY(sockets.GetY() + txt_info_height);
                bonus_container.SetY(bonus_container.GetY() + txt_info_height);
            }
        } else {
            // The plain layout drops the scroll view. Its height is removed only when txt_info
            // does not take its place for quivers and focuses.
            var scrollbar = content_obj.GetChildRecursive("scroll_view");
            var scrollbar_height = (int)scrollbar.GetComponent<UIPanel>().height;
            scrollbar.SetActive(false);
            if (is_consumable) {
                var txt_info = content_obj.GetChild("txt_info");
                txt_info.SetActive(true);
                txt_info.SetText(item.proto.description);
            } else {
                correction += scrollbar_height;
                content_obj.GetChild("blackout_2").SetActive(false);
            }
            // The sockets move up by the correction so far, and only then is their unused space
            // added. That space therefore affects the rows below, not the sockets themselves.
            var pos = sockets.transform.localPosition;
            pos.y += correction;
            sockets.transform.localPosition = pos;
            correction += socket_screen_height;
        }

        var craft_bar = content_obj.GetChild ("craft_value");
        // The craft bar is hidden for these kinds, or when the player memory value
        // SHOW_CRAFT_VALUE is 0 or absent (GetOr defaults to 0); this frees its blackout height
        // plus 4. Otherwise the bar is moved up and shows the item's rating.
        if (is_lockbox || is_mana_jewel || is_potion_or_booster || can_be_upgraded || G.self.pmemory.GetOr(new VarName("SHOW_CRAFT_VALUE"), 0) == 0) {
            int craft_bar_height = content_obj.GetChild ("craft_value").GetChild ("blackout_3").GetComponent<UIWidget> ().height + 4;
            correction += craft_bar_height;
            craft_bar.SetActive (false);
        } else {
            craft_bar.SetActive (true);
            var pos = craft_bar.transform.localPosition;
            pos.y += correction;
            craft_bar.transform.localPosition = pos;

            var txt_value_craft_l = content_obj.GetChild ("craft_value").GetChild ("txt_value");
            txt_value_craft_l.SetText (ItemUpgrades.GetRating (item, 0).ToString());

            var txt_craft_l = content_obj.GetChild ("craft_value").GetChild ("txt_craft");
            txt_craft_l.SetText (L.T ("Craft Value:"));
        }

        var sell_bar = content_obj.GetChild ("sell_value");
        // Lockboxes and items without a proto lose the sell bar. Others show a price or sell-value
        // label, and the gold is amount times the per-item sell price; for example, 3 items at 25
        // give 75.
        if (is_lockbox || item.proto == null) {
            int sell_bar_height = content_obj.GetChild ("sell_value").GetChild ("blackout_3").GetComponent<UIWidget> ().height + 4;
            correction += sell_bar_height;
            sell_bar.SetActive (false);
        } else {
            if (from_market) {
                var txt_sell_l = content_obj.GetChild ("sell_value").GetChild ("txt_sell");
                txt_sell_l.SetText (L.T ("Price:"));
            } else {
                var txt_sell_l = content_obj.GetChild ("sell_value").GetChild ("txt_sell").GetComponent<UILabel> ();
                txt_sell_l.text = L.T ("Sell Value:");
            }
            var txt_gold = content_obj.GetChild ("sell_value").GetChild ("txt_gold");
            txt_gold.GetComponent<UILabel> ().text = (item.amount * CostCalc.GetSellPrice (item)).ToString ();
            var pos = sell_bar.transform.localPosition;
            pos.y += correction;
            sell_bar.transform.localPosition = pos;
        }
        // Without the button, its height plus 2 is also removed.
        if (!can_be_equpped) {
            var btn_equip_height = btn_equip.GetComponent<UIWidget>().height + 2;
            correction += btn_equip_height;
        }

        // The bottom summary is filled from the stock for items that pass the can_be_upgraded
        // test, and from the item otherwise.
        if (can_be_upgraded) {
            FillStockInfo(content_obj.GetChildRecursive("source_item"), item.stock);
        } else {
            FillItemInfo(content_obj.GetChildRecursive("source_item"), item);
        }

        // correction is now final. The body shrinks by it, or grows when it is negative, with the
        // int cast truncating (30.7 becomes 30). The placement step then uses the same value to
        // adjust the bounds it checks.
        correction += h_correction;
        body.height -= (int)(correction);
        PlaceWindowWithinScreenBounds(correction);    
    }

    /// <summary>
    /// Shows one of three colored set-name labels: orange with an orange background for LEGENDARY
    /// or SET quality, and violet with a violet background for UNIQUE. Any other quality falls back
    /// to the blue label and leaves the background sprite unchanged.
    /// </summary>
    public static void SetNameForEquipmentSet(GameObject root, ProtoEquipSet proto) {
        var name_bg = root.GetChild("info_icon").GetComponent<UISprite>();

        var set_blue = root.GetChild("txt_set_blue");
        var set_violet = root.GetChild("txt_set_violet");
        var set_orange = root.GetChild("txt_set_orange");

        var target = set_blue;
        set_blue.SetActive(false);
        if (proto.overall_quality == EnumItemQuality.LEGENDARY || proto.overall_quality == EnumItemQuality.SET) {
            target = set_orange;
            name_bg.spriteName = "orange_icon";
        }else if (proto.overall_quality == EnumItemQuality.UNIQUE) {
            target = set_violet;
            name_bg.spriteName = "violet_icon";
        }

        target.SetActive(true);
        target.SetText(proto.name);
    }
    /// <summary>
    /// The item kinds that have a value row, and the only ones the craft preview can send to
    /// crafting.
    /// </summary>
    bool ItemTypeIsUpgradable() {
        return item.proto is ProtoArmor || item.proto is ProtoWeapon || item.proto is ProtoAccessory || item.proto is ProtoFocus || item.proto is ProtoQuiver;
    }
    /// <summary>
    /// Reads the set id that Start stored on the bonus block through IdRef.
    /// </summary>
    public void ShowSetInfoUI(GameObject w) {
        EquipSetInfoUI.Show(w.GetComponent<IdRef>().id, player);
    }

    /// <summary>
    /// Needs a slot index from Init. -1 means the source had no IdRef, so nothing is equipped and
    /// the window stays open.
    /// </summary>
    public void OnEquip(GameObject w) {
        if (player == null || G.self.player == null || inventory_idx < 0)
            return;
        player.equipment.EquipFromInventory(inventory_idx);
        UI.Close(this);
    }

    public void OnUnequip(GameObject w) {
        if (player == null || G.self.player == null)
            return;

        // When UnequipToInventory reports failure, the message floats 0.25 above the ground point
        // under the button and the window stays open.
        if (!player.equipment.UnequipToInventory(item, -1)) {
            var pos = UI.GetGroundPosition(w.transform.position);
            pos.y += 0.25f;
            FText.Create(L.T("Bag is full!"), pos, EnumFTextStyle.INFO, above_hud: true);
        } else {
            ItemSoundInteraction(item);
            UI.Close(this);
        }
    }

    /// <summary>
    /// The slot id is read before the window closes and is captured by the setup delegate. It is a
    /// daily reward index or an inventory index, depending on the source.
    /// </summary>
    public void OnOpenMistery(GameObject w) {
        var idx_ref = source.GetComponent<IdRef> ();
        UI.Open<MisteryUI> (delegate(MisteryUI wnd) {
            wnd.lockbox_item = item;
            wnd.inventory = player.inventory;
            if (from_daily_rewards) {
                wnd.daily_reward_index = (int) idx_ref.id;
            } else {
                wnd.inventory_index = (int) idx_ref.id;
            }
        });
        CloseSelf (null);
    }

    /// <summary>
    /// Works like OnOpenMistery but opens LockboxUI.
    /// </summary>
    public void OnOpenLockbox(GameObject w) {
        var idx_ref = source.GetComponent<IdRef> ();
        UI.Open<LockboxUI> (delegate(LockboxUI wnd) {
            wnd.lockbox_item = item;
            wnd.inventory = player.inventory;
            if (from_daily_rewards) {
                wnd.daily_reward_index = (int) idx_ref.id;
            }else {
                wnd.inventory_index = (int) idx_ref.id;
            }
        });
        CloseSelf (null);
    }

} // class RegularItemInfoUI;
}

namespace game {
/// <summary>
/// Base for item info windows: it holds what the opener sets before Start runs, plus the handlers
/// the subclass wires to buttons.
/// </summary>
public class ItemInfoUI : UIWindowBase {
    /// <summary>
    /// Kind of source window. The from_* properties below compare against it, so at most one of
    /// them is true at a time.
    /// </summary>
    public enum SrcWndKind {
        UNSPECIFIED,
        STORAGE,
        SHOP,
        JEWELLERY,
        ABILITY_UPG,
        DAILY_REWARD,
    }
    
    /// <summary>
    /// Signature of on_drop: the slot index (-1 when unknown) and the dropped item.
    /// </summary>
    public delegate void UserDropCb(int index, InventoryItem dropped_item);
    public Character player;
    public GameObject source;
    public InventoryItem item;
    /// <summary>
    /// Defaults to owned. Start hides the buttons of unowned items, except unclaimed daily reward
    /// lockboxes, and lets their description grow.
    /// </summary>
    public bool item_owned = true;
    public SrcWndKind src_wnd = SrcWndKind.UNSPECIFIED;
    public bool from_storage_window { get { return src_wnd == SrcWndKind.STORAGE; } }
    public bool from_shop { get { return src_wnd == SrcWndKind.SHOP; } }
    public bool from_jewellery { get { return src_wnd == SrcWndKind.JEWELLERY; } }
    public bool from_ability_upgrade { get { return src_wnd == SrcWndKind.ABILITY_UPG; } }
    public bool from_daily_rewards { get { return src_wnd == SrcWndKind.DAILY_REWARD; } }
    public bool from_equipment = false;
    /// <summary>
    /// Separate from from_storage_window: it marks an item held in the chest, which OnDrop and the
    /// Take/Store choice rely on.
    /// </summary>
    public bool from_storage = false;
    public bool from_market = false;
    public bool show_set_bonus = true;
    public bool align_to_left = true;   // Left = default
    /// <summary>
    /// When set, PlaceWindowWithinScreenBounds anchors the window beside this slot.
    /// </summary>
    public Transform slot_transform = null;
    public Booster booster;
    protected UIWidget body;
    protected bool touch_began_on_wnd = false;
    public bool can_drop = true;
    // Callback to be triggered upon successfull drop from inventory
    public UserDropCb on_drop = null;
    /// <summary>
    /// Filled by Init from the source's IdRef; it stays -1 when there is none.
    /// </summary>
    protected int inventory_idx = -1;

    /// <summary>
    /// Closes the window when a touch ends that did not start on it. The flag is cleared after
    /// every ended touch, so each touch is judged on its own; OnColliderPressed sets it.
    /// </summary>
    public void Update() {
        if (!UI.IsTouchEnded())
            return;

        if (!touch_began_on_wnd) {
            UI.Close (this);
        }
        touch_began_on_wnd = false;
    }

    // An assumption that subclasses will call Init() in their Strart() methods.
    protected void Init() {
        // An open ExpandInventoryUI closes this window at once.
        var expand_inventory_ui = UI.Find<ExpandInventoryUI>();
        if (expand_inventory_ui != null) {
            UI.Close(this);
            return;
        }

        if (player == null) {
            player = G.self.player;
        }

        UI.MarkAsFloater(this);
        var idx_ref = (source == null) ? null : source.GetComponent<IdRef>();
        if (idx_ref != null) {
            inventory_idx = (int) idx_ref.id;
        }
    }

    void OnColliderPressed(GameObject go, bool pressed) {
        if (pressed) {
            touch_began_on_wnd = true;
        }
    }

    /// <summary>
    /// Places the window beside the slot. It goes right by the slot width plus 5 when align_to_left
    /// is false; otherwise it goes left by half the body width plus the slot width plus 5. It goes
    /// down by half the combined heights plus 10; for example, a 40-high slot and a 300-high body
    /// lower it by 180. It is then pulled back on screen.
    /// </summary>
    protected void PlaceWindowWithinScreenBounds(float hdiff=0) {
        if (slot_transform) {
            var vec = NGUIMath.CalculateRelativeWidgetBounds(slot_transform);
            var pos = transform.InverseTransformPoint(slot_transform.position); 
            if (!align_to_left)
                pos.x += vec.size.x + 5;
            else
                pos.x -= 0.5f * body.width + vec.size.x + 5;
            pos.y -= 0.5f * (vec.size.y + body.height) + 10;
            transform.localPosition = pos;
        }
        CheckWindowScreenBounds(hdiff);
    }

    public void OnTake(GameObject w) {
        if (G.self.player != null)
            MoveToAnotherInventory(w, G.self.player.chest, G.self.player.inventory, L.T("Bag is full!"));
    }

    public void OnPut(GameObject w) {
        if (G.self.player != null)
            MoveToAnotherInventory(w, G.self.player.inventory, G.self.player.chest, L.T("Chest is full!"));
    }

    /// <summary>
    /// The item is taken out of the source slot only when dst.AddItem returns an empty result.
    /// Otherwise the error text floats near the button and the window stays open.
    /// </summary>
    void MoveToAnotherInventory(GameObject w, Inventory src, Inventory dst, string err_msg) {
        int src_idx = source.GetIndexOr(-1);
        if (dst.AddItem(item).IsEmpty()) {
            src.ConsumeItem(src_idx, item);
            ItemSoundInteraction(item);
            UI.Close(this);
        } else {
            var pos = UI.GetGroundPosition(w.transform.position);
            pos.y += 0.25f;
            FText.Create(err_msg, pos, EnumFTextStyle.INFO, above_hud: true);
        }
    }

    /// <summary>
    /// Activates only the children whose name equals name; all others are deactivated.
    /// </summary>
    protected static void SelectChild(GameObject obj, string name) {
        foreach (Transform t in obj.transform) {
            var child = t.gameObject;
            child.SetActive(child.name == name);
        }
    }

    /// <summary>
    /// hdiff is the height removed from the body. The widget bounds are narrowed by half of it at
    /// the top and bottom; for example, 40 narrows each edge by 20. The position is then shifted so
    /// the window's edges fit within half the screen size as limited by UI.MakeRestrictionCoord.
    /// </summary>
    protected void CheckWindowScreenBounds(float hdiff) {
        var pos = transform.localPosition;
        var bounds = NGUIMath.CalculateRelativeWidgetBounds(transform);
        var p0 = bounds.min;
        var p1 = bounds.max;

        // correct min & max by half the window height difference
        p0.y += 0.5f * hdiff;
        p1.y -= 0.5f * hdiff;
        bounds.min = p0;
        bounds.max = p1;

        // update window bounds with new w&h
        p0 = transform.localPosition + p0;
        p1 = transform.localPosition + p1;

        var xbound = UI.MakeRestrictionCoord(0.5f * Screen.width);
        var ybound = UI.MakeRestrictionCoord(0.5f * Screen.height);

        // Only one side per axis is corrected, so the left and bottom checks take precedence when
        // the window is larger than the allowed area.
        if (p0.x < -xbound) {
            pos.x = -xbound - bounds.min.x;
        } else if (p1.x > xbound) {
            pos.x = xbound - bounds.max.x;
        }
        if (p0.y < -ybound) {
            pos.y = -ybound - bounds.min.y;
        } else if (p1.y > ybound) {
            pos.y = ybound - bounds.max.y;
        }
        transform.localPosition = pos;
    }

    /// <summary>
    /// With no source, the window simply closes. Otherwise the item leaves the chest, the equipment
    /// or the inventory at the slot index. Items not from the chest are then dropped at the player,
    /// and on_drop receives the index and item before the window closes.
    /// </summary>
    public virtual void OnDrop(GameObject w) {
        if (source == null) {
            UI.Close(this);
            return;
        }

        if (player == null || G.self.player == null) {
            return;
        }

        var idx_ref = source.GetComponent<IdRef>();
        int idx = (idx_ref == null) ? -1 : (int) idx_ref.id;

        if (from_storage) {
            if (idx_ref == null) {
                DragDropChestItem.DropFromChest(item, -1);
            } else {
                DragDropChestItem.DropFromChest(item, idx);
            }
        } else {
            if (from_equipment) {
                // Gems in equipment are removed from the abilities at the slot index under the
                // AMULET category instead of being unequipped.
                if (item.proto is ProtoGem) {
                    G.self.player.abilities.RemoveUnsafe(idx, EnumEquipmentCategory.AMULET);
                } else {
                    player.equipment.Unequip(item);
                }
            }
            else {
                bool consumed = player.inventory.ConsumeItem(idx, item);
                // Error.Verify receives whether ConsumeItem removed the item.
                Error.Verify(consumed);
            }
            Loot.DropFromInventory(G.self.player.transform, item, 0);
        }

        if (on_drop != null) {
            on_drop(idx, item);
        }
        UI.Close(this);
    }

    /// <summary>
    /// Hands the slot index (-1 without an IdRef) and the item to the open craft window; nothing
    /// happens if none is open.
    /// </summary>
    public void OnUpgrade(GameObject w) {
        CraftUI craft_ui = UI.Find<CraftUI>();
        if (craft_ui == null)
            return;
        var idx_ref = source.GetComponent<IdRef>();
        craft_ui.SelectItem((idx_ref == null) ? -1 : (int) idx_ref.id, item);
        ItemSoundInteraction (item);
        UI.Close(this);
    }

    public void OnSell(GameObject w) {
        ShopUI.SellFromSlot(source);
        CloseSelf (null);
    }

    public void OnBuyBack(GameObject w) {
        ShopUI.BuyBackFromSlot(source);
        CloseSelf (null);
    }

    /// <summary>
    /// Adds the jewel at the source slot to an open ManaDrainUI. This window stays open.
    /// </summary>
    public void OnDrain(GameObject w)
    {
        var idx_ref = source.GetComponent<IdRef>();
        var mt_ui = UI.Find<ManaDrainUI>();
        if (mt_ui != null && idx_ref != null) {
            mt_ui.AddJewel((int) idx_ref.id);
        }
    }

    /// <summary>
    /// Hides the source slot's selection child before the base release runs.
    /// </summary>
    public override void OnRelease() {
        if (source) {
            var highlighted = source.FindChild("selection");
            if (highlighted != null) {
                highlighted.SetActive(false);
            }
        }
        base.OnRelease();
    }
} // class ItemInfoUI
} // namespace game
