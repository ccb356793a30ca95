/*
 * Runs the item-upgrade window. The player picks a source item from inventory or equipment, which
 * looks up a matching recipe, captures the item and switches the window from its list/preview mode
 * to the upgrade panel. Items placed in up to six ingredient slots add rating toward the recipe's
 * cost. Starting the upgrade spends gold, plus gems if rating is short, and turns the recipe into
 * a job in the player's CraftProduction; finished jobs are equipped or dropped into the inventory.
 * The handlers share current_craft, current_ingreds and craft_source, and ReturnIngredients must
 * run before ResetCrafting, because ResetCrafting clears that state without giving anything back.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game
{

/// <summary>
/// The window's two modes are told apart by preview.activeSelf: active means list mode, where items
/// are chosen as upgrade sources; inactive means the upgrade panel is open and items act as
/// ingredients.
/// </summary>
public class CraftUI : UIWindow<CraftUI>
{
    public static readonly string[] PREFABS = new string[] { "craft_window" };
    /// <summary>
    /// Set to 0 in BoostJob once any job has been boosted with gems.
    /// </summary>
    private static VarName var_TUTORIAL_BOOST_ACTIVE = new VarName("TUTORIAL_BOOST_ACTIVE");
    /// <summary>
    /// Passed to CraftRecipes.GetAll to choose the recipe list; when it is CRAFTING, Start also
    /// sets SHOW_CRAFT_VALUE to 1 in pmemory.
    /// </summary>
    public EnumItemList type;
    private GameObject inv_upgrade_btn;
    private GameObject jobs_boost;
    private GameObject list_wnd;
    private GameObject upgrade_wnd;
    private GameObject back;
    public GameObject preview { get; private set; }
    public GameObject upgrade_drag_surf { get; private set; }
    /// <summary>
    /// Filled by ExtractCraftSource and read by WithdrawCraftIngreds and ReturnIngredients, which
    /// use it to decide where the source item came from and where it must go back.
    /// </summary>
    private CraftSource craft_source;
    private GameObject craft_drag_surf;
    /// <summary>
    /// Sum of boost_cost over unfinished jobs, rebuilt from 0 on every RefreshJobs and shown on
    /// boost_btn.
    /// </summary>
    private uint total_skip_cost = 0;

    private CraftProduction craft_prod = null;
    /// <summary>
    /// Replaced by RefreshRecipes; LookupProtoCraft scans it in order and takes the first recipe
    /// whose source is compatible.
    /// </summary>
    private List<ProtoCraft> recipes_protos;
    public ProtoCraft current_craft { get; private set; }
    /// <summary>
    /// After Start it always holds MAX_INGREDS entries. Cleared entries are replaced by empty
    /// CraftIngredient values rather than removed, so a list index is always the same as a slot
    /// index.
    /// </summary>
    public List<CraftIngredient> current_ingreds { get; private set; }
    /// <summary>
    /// Holds slot1..slotN in index order, so IndexOf on a drop surface gives the ingredient index
    /// directly.
    /// </summary>
    private List<GameObject> ing_drag_surfs = new List<GameObject>();
    /// <summary>
    /// Start looks up one "slotN" child per index up to this count, so it must not exceed the slots
    /// the prefab has.
    /// </summary>
    private int MAX_INGREDS = 6;

    public EquipmentView<CraftUIInventoryView> ev { get; private set; }

    private SmoothProgressBar rating_progress_bar;

    private JobsView jv = null;

    /// <summary>
    /// When valid, Start selects this item at once as the upgrade source; craft_source_override
    /// reports that case.
    /// </summary>
    public InventoryItem to_select = new InventoryItem();
    /// <summary>
    /// Inventory index passed to SelectItem for the preselected item; when from_equipped_abilities
    /// is set, it is also the ability slot the source returns to.
    /// </summary>
    public int to_select_idx = -1;
    public bool craft_source_override { get { return to_select.IsValid(); } }
    /// <summary>
    /// When set, the source is taken from the player's abilities with RemoveUnsafe and put back
    /// with EquipUnsafe, instead of using inventory or equipment.
    /// </summary>
    public bool from_equipped_abilities = false;

    public override UIInstanceGroup instance_group { get { return UIInstanceGroup.INVENTORY; } }

    /// <summary>
    /// Order matters here: ev must exist before its callbacks are set, and the slots and
    /// current_ingreds must be built before the first refresh. The preselection runs after
    /// ResetCrafting so the reset does not clear it.
    /// </summary>
    void Start()
    {
        if(type == EnumItemList.CRAFTING)
        {
            G.self.pmemory.Set(new VarName("SHOW_CRAFT_VALUE"), 1);
        }

        UI.MarkAsFloater(this);
        UI.MarkExclusive(this);
        current_ingreds = new List<CraftIngredient>();
        Character p = G.self.player;

        upgrade_drag_surf = GetChild("craft_list/upgrade_drag_surf");

        preview = GetChild("craft_list/preview");
        back = GetChild("back");

        preview.SetActive(true);
        back.SetActive(true);

        ev = new EquipmentView<CraftUIInventoryView>(this, "craft_list/preview", "craft_list");
        ev.InventoryOnDoubleClick = OnInventoryItemDoubleClick;
        ev.EquipmentOnDoubleClick = OnInventoryItemDoubleClick;
        ev.inv_view.on_fill = RestrictIngredient;
        ev.inv_view.setup_item_info = SetupItemInfo;
        ev.on_fill = RestrictIngredient;
        ev.craft_mode = true;

        upgrade_wnd = GetChild("craft_list/upgrade");

        // With these handlers detached, player inventory and equipment changes no longer call
        // ev.SyncBack; this class calls it explicitly after swaps, equips, job creation and job
        // completion, and in OnRelease when sync_back_on_close is set.
        ev.player.equipment.OnChange -= ev.SyncBack;
        ev.player.inventory.OnChange -= ev.SyncBack;

        list_wnd = GetChild("craft_list");
        list_wnd.SetActive(true);

        craft_prod = p.craft_prod;

        GetChild("craft_list/txt_title").GetComponent<UILabel>().text = L.T("Upgrade Weapons & Armor");
        GetChild("craft_list/txt_select").GetComponent<UILabel>().text = L.T("Select an item to upgrade");

        GetChild("craft_socketing").SetActive(false);

        GetChild("craft_list/upgrade").SetActive(false);

        UIEventListener.Get(list_wnd.GetChild("close_btn")).onClick += OnClose;

        // Matching unsubscription is in OnRelease; without it the production object would keep
        // refreshing a released window.
        craft_prod.OnChange += RefreshJobs;

        craft_drag_surf = upgrade_wnd.GetChild("drag_surf");
        // Each slot gets an IdRef holding its 0-based index; drop and double-click handlers read
        // it back with GetComponentInParent to find the ingredient index.
        for(int i=0; i<MAX_INGREDS; i++)
        {
            GameObject slot = upgrade_wnd.GetChild("slot" + (i + 1));
            IdRef id = slot.AddComponentOnce<IdRef>();
            id.id = (uint)i;
            ing_drag_surfs.Add(slot);
            current_ingreds.Add(new CraftIngredient());
        }

        rating_progress_bar = new SmoothProgressBar(list_wnd.GetChild("upgrade/progress/progress_bar"));

        jv = new JobsView(this, craft_prod, p);

        RefreshRecipes();

        ev.RefreshEquipment();
        ev.RefreshInventory();

        RefreshRecipes();

        ResetCrafting();

        RefreshJobs();

        // Runs after ResetCrafting and RefreshJobs, so SelectItem sees a cleared recipe state and
        // an up-to-date job count for CanAddNewJob.
        if(craft_source_override)
        {
            SelectItem(to_select_idx, to_select);
        }

        GetChild("craft_list/txt_finish").SetActive(false);
        GetChild("craft_list/txt_time").SetActive(false);
        GetChild("craft_list/txt_total_time").SetActive(false);
        GetChild("craft_list/boost_btn").SetActive(false);
    }

    void RemoveWndChild(string name)
    {
        GameObject ch = list_wnd.GetChild(name);
        ch.name = "unused";
        ch.SetActive(false);
    }

    public override void OnRelease()
    {
        craft_prod.OnChange -= RefreshJobs;
        ReturnIngredients();
        if(sync_back_on_close)
            ev.SyncBack();
        ev.Destruct();
        jv.Destruct();
        base.OnRelease();
        G.self.TrySaveLocal();
    }

    /// <summary>
    /// True when the recipe's source id is found in an equipment slot, or else at a valid inventory
    /// index.
    /// </summary>
    bool HasSourceItem(ProtoItem product, ProtoCraft recipe_proto)
    {
        EquipmentSlot eq_slot = ev.player.equipment.FindItemSlot(recipe_proto.source.id);
        if(eq_slot != null)
            return true;
        Inventory.Index inv_idx = ev.inv_view.inv.FindItemIdx(recipe_proto.source.id);
        return inv_idx.valid;
    }

    void RefreshRecipes()
    {
        recipes_protos = CraftRecipes.GetAll(type, ev.player);
    }

    /// <summary>
    /// captuped is set whenever a source is taken; is_from_equipment is set when the source could
    /// not be taken from the inventory slot given, so it is still equipped and is only unequipped
    /// when the job starts.
    /// </summary>
    struct CraftSource
    {
        public bool is_from_equipment;
        public bool captuped;
    }

    /// <summary>
    /// Set by inventory swaps in this window and by completing a job while the upgrade panel is
    /// open, so OnRelease runs a final ev.SyncBack.
    /// </summary>
    bool sync_back_on_close = false;

    public void OnDragInventoryItemStart(GameObject original)
    {
        UI.SetAlpha(original, 0.5f);
        upgrade_drag_surf.SetActive(true);

        InventoryItem item = original.GetComponent<InventoryItemRef>().item;
        if(!item.IsValid())
            return;

        for(int i = 0; i < MAX_INGREDS; i++)
        {
            if(!current_ingreds[i].Filled())
            {
                DragDropInGameItem.SetSelectionActive(ing_drag_surfs[i], true);
                break;
            }
        }
    }

    public void OnDragInventoryItemRelease(GameObject original, GameObject surface)
    {
        upgrade_drag_surf.SetActive(false);
        InventoryItem t;
        for(int i = 0; i < MAX_INGREDS; i++)
        {
            DragDropInGameItem.SetSelectionActive(ing_drag_surfs[i], false);
        }
        
        if(surface == upgrade_drag_surf)
        {
            t = original.GetComponent<InventoryItemRef>().item;
            // Only one unit of a stack is ever used, as source or as ingredient.
            t.amount = 1;
            // Returns the previous source and ingredients before the reset clears current_craft,
            // otherwise those items would be lost.
            ReturnIngredients();
            ResetCrafting();
            SelectItem((int)original.GetComponent<IdRef>().id, t);
            return;
        }

        // swap two items in inventory
        if(surface.name.Contains("inventory_item(Clone)") && original.name.Contains("inventory_item(Clone)"))
        {
            IdRef id1 = original.GetComponent<IdRef>();
            IdRef id2 = surface.GetComponent<IdRef>();
            if(id1 != null && id2 != null)
            {
                ev.inv_view.inv.SwapOrStack((int)id1.id, (int)id2.id);
                sync_back_on_close = true;
            }

            return;
        }

        // mode 2 of the window
        if(preview.activeSelf)
        {
            if(surface == ev.equipment_drag_surf)
            {
                ev.EquipFromSlot(original);
                ev.SyncBack();
            }
            return;
        }

        UI.SetAlpha(original, 1f);

        t = original.GetComponent<InventoryItemRef>().item;
        t.amount = 1;
        if(!t.IsValid())
            return;

        if(surface.name.Contains("inventory_item(Clone)"))
            return;

        if(surface == craft_drag_surf)
        {
            if(CraftProduction.AddToIngredients(current_craft, current_ingreds, -1, t))
            {
                bool ok = ev.inv_view.inv.ConsumeItem(UIExtensions.GetIndex(original), t);
            }
        }
        else
        {
            // The surface may be a child widget of a slot rather than the slot itself, so the
            // IdRef on a parent is used as a fallback.
            int idx = ing_drag_surfs.IndexOf(surface);
            if(idx == -1)
            {
                IdRef id = surface.GetComponentInParent<IdRef>();
                if(id != null)
                    idx = (int)id.id;
            }

            // Remembers what the target slot held, so it can be put back into the inventory when
            // the new item replaces it.
            InventoryItem kicked = new InventoryItem();
            if(idx != -1)
                kicked = current_ingreds[idx].item;
            
            // Tries the exact slot first, then any matching slot. Example: dropping on slot 3 when
            // slot 3 rejects the item may still place it elsewhere; placed_in_target is false
            // then, so nothing is treated as displaced.
            bool placed_in_target = idx != -1 && CraftProduction.AddToIngredients(current_craft, current_ingreds, idx, t);
            if(placed_in_target ||
                (idx != -1 && CraftProduction.AddToIngredients(current_craft, current_ingreds, -1, t)))
            {
                bool ok = ev.inv_view.inv.ConsumeItem(UIExtensions.GetIndex(original), t);
                if(placed_in_target && !kicked.IsEmpty())
                {
                    InventoryItem k = ev.inv_view.inv.AddItem(kicked);
                }
            }
        }
            
        RefreshIngredients();

    }

    public void OnDragIngredientStart(int idx)
    {
        GameObject ing_item = upgrade_wnd.GetChild("slot" + (idx + 1));
        UI.SetAlpha(ing_item, 0.5f);
    }

    public void OnDragIngredientRelease(int idx, GameObject surface)
    {
        GameObject ing_item = upgrade_wnd.GetChild("slot" + (idx + 1));
        UI.SetAlpha(ing_item, 1f);
        if(craft_drag_surf != surface)
        {
            CraftProduction.RemoveFromIngredients(current_craft, ev.inv_view.inv, current_ingreds, idx);
            RefreshIngredients();
        }
    }

    /// <summary>
    /// Redraws the slots first, then rating, button and inventory. The inventory comes last so
    /// RestrictIngredient sees the updated slots when it decides which items can still be dragged.
    /// </summary>
    void RefreshIngredients()
    {
        for(int i = 0; i < MAX_INGREDS; i++)
        {
            GameObject item = upgrade_wnd.GetChild("slot" + (i + 1));
            FillIngredient(item, i, current_ingreds[i].spec);
        }

        RefreshRatingsCollectedField();
        RefreshUpgradeButtonState();
        RefreshInventory();
    }

    void RefreshInventory()
    {
        ev.RefreshInventory();
    }

    void RefreshUpgradeButtonState()
    {
        // Disabled buttons lose their collider and drop to 0.6 alpha. The handler is removed
        // before being added so repeated refreshes leave exactly one OnCraft subscription.
        bool can_start_craft = CanStartCraft();
        GameObject btn = upgrade_wnd.GetChild("craft_btn");
        btn.collider.enabled = can_start_craft;
        UI.SetAlpha(btn, can_start_craft ? 1f : 0.6f);
        
        UIEventListener.Get(btn).onClick -= OnCraft;
        UIEventListener.Get(btn).onClick += OnCraft;

    }

    void RefreshRatingsCollectedField()
    {
        uint rating_collected = SummRatingPointsCollected();
        uint rating_cost = current_craft.rating_cost;
        string color = rating_collected < rating_cost ? "ff0000" : "00ff00";
        string s = string.Format("[{0}]{1}[-]/{2}", color, rating_collected, rating_cost);
        upgrade_wnd.GetChild("txt_rating").GetComponent<UILabel>().text = s;

        rating_progress_bar.SetProgress((float)rating_collected / (float)rating_cost, true);
    }

    void SpendGoldAndCreateJob()
    {
        InventoryItem source = InventoryItem.Load(current_craft.source);
        NStats.EventBegin("craft/upgrade/" + source.stock.StatsId());
        
        EnumEventContext ctx2 = EnumEventContext.START_CRAFT;
        if(!Economics.Spend(ctx2, EnumStock.GOLD, current_craft.cost, true, null))
            return;
        
        WithdrawCraftIngreds();
        CraftJob job = craft_prod.NewJob(current_craft);
        ev.SyncBack(); // prevents possible duping if we drop item from equipment
        ResetCrafting();

        NStats.EventCommit();
    }

    /// <summary>
    /// Callback for the rating purchase dialog: it spends gems for the price offered, then goes on
    /// to the gold spend and job creation. It returns false only when the gem spend fails.
    /// </summary>
    bool BuyRatingAndStartCraft(uint price)
    {
        NStats.EventBegin("craft/upgrade/buy_rating");
        // I'll set it to unknown because I have no direct way to know what was used to buy it
        EnumEventContext ctx2 = EnumEventContext.BUY_RATING;
        if(!Economics.Spend(ctx2, EnumStock.GEMS, price, false, null))
            return false;

        NStats.EventCommit();

        SpendGoldAndCreateJob();
        return true;
    }

    public bool CheckRatingCollected(bool silent = true)
    {
        uint rating_collected = SummRatingPointsCollected();
        bool need_more_rating = rating_collected >= current_craft.rating_cost;

        if(!need_more_rating && !silent)
        {
            InventoryItem source = InventoryItem.Load(current_craft.source);
            uint full_rating_for_recipe = ItemUpgrades.GetFullRatingForRecipe(source, source.GetLevelInfo().level);
            BuyUI.BuyCb cb = new BuyUI.BuyCb(BuyRatingAndStartCraft);
            RatingBuyUI.Show(cb, rating_collected, current_craft.rating_cost, full_rating_for_recipe);
        }
        
        return need_more_rating;
    }

    bool CanStartCraft()
    {
        InventoryItem source = InventoryItem.Load(current_craft.source);
        InventoryItem result = InventoryItem.Load(current_craft.product);

        if(source.IsEqual(result))
            return false;

        bool all_spec_ingreds_are_collected = CraftProduction.ValidateSpecialIngredients(current_craft, current_ingreds);
        bool rating_collected = CheckRatingCollected();
        bool gold_enough = G.self.player.inventory.GetTotalAmount((uint)EnumStock.GOLD) >= current_craft.cost;

        return all_spec_ingreds_are_collected;
    }

    uint SummRatingPointsCollected()
    {
        uint res = 0;
        for(int i = 0; i < current_ingreds.Count; i++)
        {
            CraftIngredient ing = current_ingreds[i];
            if(!ing.item.IsValid())
                continue;
            res += ItemUpgrades.GetRating(ing.item);
        }
        return res;
    }

    public ProtoCraft LookupProtoCraft(InventoryItem item)
    {
        for(int i = 0; i < recipes_protos.Count; i++)
        {
            InventoryItem result = InventoryItem.Load(recipes_protos[i].source);
            if(item.IsCompatible(result))
                return recipes_protos[i];
        }
        return null;
    }

    public bool CanUpgradeItemHere(InventoryItem item)
    {
        if(!item.CanUpgrade())
            return false;

        ProtoCraft p = LookupProtoCraft(item);
        if(p == null)
            return false;
        return true;
    }

    /// <summary>
    /// The three checks run in order and each shows its own error and returns: a free job slot, an
    /// item that can still be upgraded, and a recipe for it. Only after all pass is the source
    /// captured, the slots reset for the recipe and the panel filled in.
    /// </summary>
    public void SelectItem(int inventory_idx, InventoryItem item)
    {
        // can't start new here, since we can't add it to jobs in the end
        if(!craft_prod.CanAddNewJob())
        {
            UI.ShowError(L.T("Can't upgrade"), L.T("Empty job slot required"), null, null, true);
            return;
        }

        // it's already full grade
        if(!item.CanUpgrade())
        {
            UI.ShowError(L.T("Can't upgrade"), L.T("This item is already fully upgraded."), null, null, true);
            return;
        }

        ProtoCraft new_proto = LookupProtoCraft(item);
        if(new_proto == null)
        {
            UI.ShowError(L.T("Can't upgrade"), L.T("This item can't be upgraded here."), null, null, true);
            return;
        }

        current_craft = new_proto;
        // A fresh CraftSource clears the flags left by a previous selection before
        // ExtractCraftSource sets them.
        craft_source = new CraftSource();
        ExtractCraftSource(inventory_idx);

        InventoryItem source_item = InventoryItem.Load(new_proto.source);

        ClearCurrentIngreds();

        CraftProduction.ResetIngredients(current_craft, current_ingreds);

        InventoryItem result_item = InventoryItem.Load(new_proto.product);

        upgrade_wnd.SetActive(true);
        preview.SetActive(false);

        back.SetActive(false);
        // Removing the handler before adding it keeps a single OnBack handler across repeated
        // selections.
        UIEventListener.Get(upgrade_wnd.GetChild("back_btn")).onClick -= OnBack;
        UIEventListener.Get(upgrade_wnd.GetChild("back_btn")).onClick += OnBack;
        upgrade_wnd.GetChild("back_btn/txt_back").GetComponent<UILabel>().text = L.T("Back");

        FText.SelectChildLabel(upgrade_wnd.GetChild("item_name").transform, Loot.ChooseFtextStyle(result_item.proto)).text = result_item.GetName();

        upgrade_wnd.GetChild("txt_time").GetComponent<UILabel>().text = fmt.FmtInterval(new_proto.time);
        upgrade_wnd.GetChild("txt_gold").GetComponent<UILabel>().text = current_craft.cost.ToString();

        rating_progress_bar.SetProgress(0f, false);

        upgrade_wnd.GetChild("craft_btn/txt_craft").GetComponent<UILabel>().text = L.T("Upgrade");

        RefreshIngredients();

        GameObject gem_item = upgrade_wnd.GetChild("gem_item");
        GameObject inventory_item = upgrade_wnd.GetChild("inventory_item");
        GameObject result_item_wnd = upgrade_wnd.GetChild("result_item/main");
        GameObject fusion_slot_item = upgrade_wnd.GetChild("fusion_slot");

        gem_item.SetActive(false);
        inventory_item.SetActive(true);
        result_item_wnd.GetParent().SetActive(true);
        fusion_slot_item.SetActive(false);

        // we hide this tooltip in the gold textures for now
        result_item_wnd.GetChild("txt_max_value").SetActive(false);

        GameObject source_item_descr = upgrade_wnd.GetChild("source_item");
        FillItemInfo(source_item_descr, source_item, true);
        source_item_descr.GetChild("value_gray_bgr").SetActive(false);

        GameObject target_item = result_item_wnd;
        target_item.GetChild("txt_upgrade").GetComponent<UILabel>().text = L.T("Grade");

        FillUpgradeStars(target_item, result_item.proto, (int)result_item.level);
        FillItemValue(target_item, ref result_item, (int)result_item.level);

        FillItemInfo(inventory_item, result_item, true);

        // Both the stat difference and the rating difference compare the product with the source,
        // each at its own level.
        float stat_diff = CompareInventoryItems.Compare(result_item, source_item, true);
        target_item.GetChild("txt_bonus").GetComponent<UILabel>().text = FormatItemDiff(result_item.proto, stat_diff);

        float diff = (float)(ItemUpgrades.GetRating(result_item, (int)result_item.level) - ItemUpgrades.GetRating(source_item, (int)source_item.level));
        target_item.GetChild("txt_rating_value").GetComponent<UILabel>().text = string.Format("{0:0}", ItemUpgrades.GetRating(result_item, (int)result_item.level));
        target_item.GetChild("txt_rating_bonus").GetComponent<UILabel>().text = FormatItemRatingDiff(diff);

        HList<ConfModifier> mods = result_item.GetAllModifiers();

        // Modifier rows fill from the bottom and the panel shrinks by 15 per unused row. Example:
        // one modifier gives missing 2, offset 30 and height 106; the loop then writes it to
        // txt_descr3 (index 3-2-1=0) and hides rows 2 and 1. With three or more modifiers nothing
        // is hidden and only the first three are shown.
        int mods_max = 3;
        int missing_mods_for_layout = mods_max - mods.Count;
        int missing_mods_for_layout_clamped = System.Math.Max(missing_mods_for_layout, 0);
        int offset = 15 * missing_mods_for_layout_clamped;
        GameObject abilities = target_item.GetParent();
        UISprite abilities_sprite = abilities.GetComponent<UISprite>();
        abilities_sprite.height = 136 - offset;

        for(int i = 0; i < mods_max; i++)
            abilities.GetChild("txt_descr" + (i + 1)).SetActive(false);

        for(int i = mods_max; i > 0; --i)
        {
            GameObject txt = abilities.GetChild("txt_descr" + i);
            int mods_idx = i - missing_mods_for_layout_clamped - 1;
            if(mods_idx < 0)
            {
                txt.SetActive(false);
                continue;
            }
            txt.SetActive(true);
            txt.GetComponent<UILabel>().text = mods[mods_idx].GetDescription();
        }
    }

    void FillItemValue(GameObject root, ref InventoryItem item, int level)
    {
        GameObject icon = root.GetChild("type_icon");
        GameObject txt = root.FindChild("txt_value");

        ProtoItem pi = item.proto;

        if(pi is ProtoWeapon)
        {
            Weapon w = Weapon.Make(item);
            txt.GetComponent<UILabel>().text = string.Format("{0:0}", w.GetDamageForLevel(level).Center());
            icon.SetActive(true);
            icon.GetComponent<UISprite>().spriteName = "type_icon";
        }
        else if(pi is ProtoArmor)
        {
            Armor a = Armor.Make(item);
            txt.GetComponent<UILabel>().text = string.Format("{0:0}", a.GetBaseValue(level));
            icon.SetActive(true);
            icon.GetComponent<UISprite>().spriteName = "defence";
        }
        else if(pi is ProtoAccessory)
        {
            Accessory a = Accessory.Make(item);
            txt.GetComponent<UILabel>().text = string.Format("{0:0}", a.GetValue(level));
            icon.SetActive(true);
            icon.GetComponent<UISprite>().spriteName = "magic_defence";
        }
        else if(pi is ProtoFocus)
        {
            Focus f = Focus.Make(item);
            txt.GetComponent<UILabel>().text = string.Format("{0:0}", f.GetValue(level));
            icon.SetActive(true);
            icon.GetComponent<UISprite>().spriteName = "aura_defence";
        }
        else if(pi is ProtoQuiver)
        {
            Quiver q = Quiver.Make(item);
            txt.GetComponent<UILabel>().text = string.Format("{0:0}", q.GetValue(level));
            icon.SetActive(true);
            icon.GetComponent<UISprite>().spriteName = "bow_magic";
        }

    }

    void FillUpgradeStars(GameObject root, ProtoItem item, int level, string prefix = "star")
    {
        int max = (int)item.GetLevelsCount() - 1;
        for(int i = 1; i <= 5; i++)
        {
            GameObject star = root.GetChild(prefix + i);
            if(max < i)
            {
                star.SetActive(false);
                continue;
            }
            star.SetActive(true);
            star.GetComponent<UISprite>().spriteName = level < i ? "star_empty" : "star_filled";
        }
    }

    void ExtractCraftSource(int inventory_idx)
    {
        craft_source.captuped = true;
        InventoryItem source = InventoryItem.Load(current_craft.source);
        if(from_equipped_abilities)
            G.self.player.abilities.RemoveUnsafe(inventory_idx, Abilities.GuessCategory(source.proto));
        else if(inventory_idx >= 0 && inventory_idx < ev.inv_view.inv.TOTAL_SLOTS && ev.inv_view.inv.GetTotalAmount(source) > 0)
            ev.inv_view.inv.ConsumeItem(inventory_idx, source);
        else
            craft_source.is_from_equipment = true;
    }

    void FillIngredient(GameObject wnd, int slot_idx, ConfCraftItem conf)
    {
        IdRef id = wnd.AddComponentOnce<IdRef>();
        id.id = (uint)slot_idx;

        DragCraft2InventoryItem di = wnd.AddComponentOnce<DragCraft2InventoryItem>();
        ItemInfoComponent info = wnd.AddComponentOnce<ItemInfoComponent>();
        info.onOpened = SetupItemInfo;
        info.Refresh();

        UIEventListener.Get(wnd).onDoubleClick -= OnIngredientDoubleClick;
        UIEventListener.Get(wnd).onDoubleClick += OnIngredientDoubleClick;

        InventoryItem item = CraftProduction.FindIngredientItem(current_ingreds, slot_idx);

        FillItemInfo(wnd, item, true);

        wnd.AddComponentOnce<InventoryItemRef>().item = item;

        GameObject rating = wnd.GetChild("rating_icon");
        GameObject txt_rating = wnd.GetChild("txt_rating");

        rating.SetActive(item.IsValid());
        txt_rating.SetActive(item.IsValid());

        di.enabled = !item.IsEmpty();
        di.slot_idx = slot_idx;

        di.cloneOnDrag = true;

        if(!item.IsValid() && conf != null)
        {
            if(System.Enum.IsDefined(typeof(EnumItemQuality), conf.quality))
                SetAtlasIcon(wnd.GetChild("background"), UI.GetItemIconAtlas(conf.quality));

            GameObject lvl_badge = wnd.GetChild("upgrade_level_badge");
            lvl_badge.SetActive(false);

            wnd.GetChild("txt_amount").SetActive(false);
        }

    }

    void OnCraft(GameObject wnd)
    {
        if(!craft_prod.CanAddNewJob())
            return;

        if(!Economics.CheckSpend(EnumStock.GOLD, current_craft.cost) || !CheckRatingCollected(false))
        {
            GoldBuyUI.SetStatsContext("craft/upgrade/buy_gold");
            return;
        }

        SpendGoldAndCreateJob();
    }

    public void WithdrawCraftIngreds()
    {
        if(craft_source.is_from_equipment)
        {
            InventoryItem source = InventoryItem.Load(current_craft.source);
            ev.inv_view.player.equipment.Unequip(source);
        }
    }

    public void OnBack(GameObject wnd = null)
    {
        ReturnIngredients();
        ResetCrafting();
        ev.RefreshEquipment();
    }

    void ClearCurrentIngreds()
    {
        for(int i = 0; i < current_ingreds.Count; i++)
            current_ingreds[i] = new CraftIngredient();
    }

    void CheckReturnedItem(InventoryItem left)
    {
        if(!left.IsEmpty())
        {
            Vector3 framework = GetChild("craft_list/upgrade/source_item").transform.TestLocalTranslate(-40, 15, 0);
            Loot.DropCollectFromUI(UI.GetGroundPosition(framework), left, ev.inv_view.inv);
        }
    }

    void ReturnIngredients()
    {
        for(int i = 0; i < current_ingreds.Count; i++)
        {
            CraftIngredient holder = current_ingreds[i];
            if(holder.item.IsEmpty())
                continue;
            InventoryItem left = ev.inv_view.inv.AddItem(current_ingreds[i].item);
            CheckReturnedItem(left);
        }

        if(current_craft != null)
        {
            // source item
            if(craft_source.captuped)
            {
                InventoryItem source = InventoryItem.Load(current_craft.source);
                if(from_equipped_abilities)
                    G.self.player.abilities.EquipUnsafe(source, to_select_idx, Abilities.GuessCategory(source.proto));
                else
                if(!craft_source.is_from_equipment)
                {
                    InventoryItem idx = ev.inv_view.inv.AddItem(source);
                    CheckReturnedItem(idx);
                }
                else
                {
                    Character player = ev.player;
                    EquipmentSlot slot = player.equipment.FindItemSlot(source);
                    player.equipment.Unequip(slot);
                    player.equipment.Equip(source);
                }
                craft_source.captuped = false;
            }

            current_craft = null;
        }

        ClearCurrentIngreds();
    }

    public void ResetCrafting()
    {
        current_craft = null;
        ClearCurrentIngreds();
        upgrade_wnd.SetActive(false);
        list_wnd.SetActive(true);
        preview.SetActive(true);
        back.SetActive(true);
        GetChild("bgr").SetActive(true);
        RefreshRecipes();
        RefreshInventory();
    }

    void RefreshJobs()
    {
        for(int i = 0; i < craft_prod.MAX_SLOTS; i++)
        {
            string job_name = "slot" + (i + 1);
            GameObject job_wnd = list_wnd.GetChild(job_name);
            job_wnd.GetChild("txt_job_time").SetActive(false);
            job_wnd.GetChild("mask").SetActive(false);
            job_wnd.GetChild("icon").collider.enabled = false;
            FillItemInfo(job_wnd, new InventoryItem(), true);
            UIEventListener.Get(job_wnd.GetChild("icon")).onClick -= OnCompleteJob;
            UIEventListener.Get(job_wnd.GetChild("icon")).onClick += OnCompleteJob;
            job_wnd.GetChild("lock").SetActive(false);
            job_wnd.GetChild("mask").SetActive(false);

            job_wnd.GetChild("selection").SetActive(false);

            GameObject j = list_wnd.GetChild("slot_" + (i + 1) + "_job_btn");
            GameObject t = list_wnd.GetChild("slot_" + (i + 1) + "_take_btn");
            UIEventListener.Get(t).onClick -= OnCompleteJob;
            UIEventListener.Get(t).onClick += OnCompleteJob;
            j.SetActive(false);
            t.SetActive(false);
        }

        total_skip_cost = 0;
        for(int i = 0; i < craft_prod.jobs.Count; i++)
        {
            CraftJob job = craft_prod.jobs[i];
            string job_name = "slot" + (i + 1);
            GameObject job_wnd = list_wnd.GetChild(job_name);
            job_wnd.GetChild("txt_job_time").SetActive(true);
            FillItemInfo(job_wnd, job.product, true);

            {
                GameObject j = list_wnd.GetChild("slot_" + (i + 1) + "_job_btn");
                fmt.FmtLabelNum(j.GetChild("txt_job_btn").GetComponent<UILabel>(), job.boost_cost);
                GameObject pressable = list_wnd.GetChild("slot_" + (i + 1) + "_job_btn");
                // Assigning null before adding leaves this button with only OnBoostJob; its IdRef
                // holds the job id that OnBoostJob reads back.
                UIEventListener.Get(pressable).onClick = null;
                UIEventListener.Get(pressable).onClick += OnBoostJob;
                pressable.SetActive(true);

                j.AddComponentOnce<IdRef>().id = job.id;
                job_wnd.AddComponentOnce<IdRef>().id = job.id;

            }

            // Ready jobs get a visible take button keyed by job id; unfinished ones are masked and
            // add their boost cost to total_skip_cost.
            if(job.ready)
            {
                {
                    job_wnd.GetChild("selection").SetActive(true);
                    GameObject t = list_wnd.GetChild("slot_" + (i + 1) + "_take_btn");
                    t.SetActive(true);
                    t.AddComponentOnce<IdRef>().id = job.id;

                    job_wnd.GetChild("mask").SetActive(false);
                }
            }
            else
            {
                total_skip_cost += job.boost_cost;
                job_wnd.GetChild("mask").SetActive(true);
            }

        }

        fmt.FmtLabelNum(list_wnd.GetChild("boost_btn/txt_boost_btn").GetComponent<UILabel>(), total_skip_cost);

        int craft_slots_left = craft_prod.UpgradeSlotsCount();
        for(int i = 0; i < craft_slots_left; i++)
        {
            int j = craft_prod.TOTAL_SLOTS + i + 1;
            GameObject jb = list_wnd.GetChild("slot_" + j + "_job_btn");
            fmt.FmtLabelNum(jb.GetChild("txt_job_btn").GetComponent<UILabel>(), CostCalc.GetUpgradeExtraSlotPrice());

            GameObject pressable = list_wnd.GetChild("slot_" + j + "_job_btn");
            UIEventListener.Get(pressable).onClick = null;
            UIEventListener.Get(pressable).onClick += AskUpgrade;
            jb.SetActive(true);
            jb.AddComponentOnce<IdRef>().id = (uint)(j - 1);

            GameObject job_wnd = list_wnd.GetChild("slot" + j);
            job_wnd.GetChild("lock").SetActive(true);
            job_wnd.GetChild("mask").SetActive(true);

        }
    }

    void RestrictIngredient(GameObject slot, InventoryItem item)
    {
        bool compatible = preview.activeSelf && CanUpgradeItemHere(item) || ItemCanBeUsed(item);

        slot.GetComponent<UIDragDropItem>().enabled = compatible;
        UI.SetAlpha(slot, !compatible ? 0.5f : 1f);

        GameObject rating = slot.FindChild("rating_icon");
        GameObject txt_rating = slot.FindChild("txt_rating");

        bool show_rating = ItemCanBeUsed(item) && ItemUpgrades.GetRating(item) != 0;

        if(rating != null)
            rating.SetActive(preview.activeSelf ? false : show_rating);
        if(txt_rating != null)
            txt_rating.SetActive(preview.activeSelf ? false : show_rating);
    }

    public static bool ItemTypeCanBeIngredient(ProtoItem proto)
    {
        if(proto == null)
            return false;

        if(proto is ProtoBooster)
            return false;

        if(proto is ProtoLockbox)
            return false;

        if(proto is ProtoGem)
            return false;

        if(proto is ProtoManaJewel)
            return false;

        return true;
    }

    bool ItemCanBeUsed(InventoryItem item)
    {
        if(current_craft == null)
            return false;

        if(!ItemTypeCanBeIngredient(item.proto))
            return false;

        if(item.proto == null || ItemUpgrades.GetRating(item) == 0)
            return false;

        int matched = CraftProduction.MatchIngredientSlot(current_ingreds, item);
        return matched != -1;
    }

    void SetupItemInfo(ItemInfoUI wnd)
    {
        wnd.player = ev.player;
        wnd.can_drop = false;
        wnd.align_to_left = false;

        GameObject selection_sprite = wnd.source.FindChild("selection");
        bool has_wrong_sprite = selection_sprite == null || selection_sprite.GetComponent<UISprite>() == null;
        wnd.item_owned = !has_wrong_sprite && preview.activeSelf && CanUpgradeItemHere(wnd.item);
        if(selection_sprite != null && !has_wrong_sprite)
            selection_sprite.SetActive(true);
    }

    void OnInventoryItemDoubleClick(GameObject wnd)
    {
        ItemInfoUI info_wnd = UI.FindItemInfo();
        if(info_wnd != null && info_wnd.source == wnd)
            return;

        UI.CloseItemInfo();
        ev.slot_clicked_once = false;

        InventoryItem item = wnd.GetComponent<InventoryItemRef>().item;
        if(preview.activeSelf)
        {
            SelectItem(UIExtensions.GetIndexOr(wnd), item);
            return;
        }

        if(!item.IsValid())
            return;

        item.amount = 1;
        if(ItemCanBeUsed(item) && CraftProduction.AddToIngredients(current_craft, current_ingreds, -1, item))
        {
            bool ok = ev.inv_view.inv.ConsumeItem(UIExtensions.GetIndexOr(wnd), item);
            RefreshIngredients();
        }
    }

    void OnIngredientDoubleClick(GameObject wnd)
    {
        IdRef parent_t = wnd.GetComponentInParent<IdRef>();
        int idx = (int)parent_t.id;
        CraftProduction.RemoveFromIngredients(current_craft, ev.inv_view.inv, current_ingreds, idx);
        RefreshIngredients();
    }

    void Update()
    {
        // The selection hint is shown only while a free job slot exists.
        list_wnd.GetChild("txt_select").SetActive(craft_prod.CanAddNewJob());

        ev.Update();

        jv.UpdateCraftJobs(list_wnd);
    }

    private void OnClose(GameObject wnd)
    {
        // should be first I think
        ReturnIngredients();
        UI.Close(this);

        LootCalculator.RefreshAvgLootLevel();
    }

    public void LateUpdate()
    {
        ev.LateUpdate();
    }

    void OnBoostJob(GameObject wnd)
    {
        IdRef id = wnd.GetComponentInParent<IdRef>();
        BoostJob(id.id);
    }

    public void BoostJob(uint id)
    {
        CraftJob job = craft_prod.FindJob(id);
        NStats.EventBegin("craft/speed_up");
        EnumEventContext ctx2 = EnumEventContext.BOOST_CRAFT;
        if(!Economics.Spend(ctx2, EnumStock.GEMS, job.boost_cost, false, null))
        {
            return;
        }

        craft_prod.BoostJob(job);
        G.self.pmemory.Set(var_TUTORIAL_BOOST_ACTIVE, 0);
        NStats.EventCommit();
    }

    void OnCompleteJob(GameObject wnd)
    {
        IdRef parent_t = wnd.GetComponentInParent<IdRef>();
        int j_idx = craft_prod.FindJobIdx(parent_t.id);
        CraftJob job = craft_prod.jobs[j_idx];

        craft_prod.RemoveJob(job);
        Vector3 pos = wnd.transform.TestLocalTranslate(-40, 15, 0);
        InventoryItem result = job.product;
        Equipment eq = ev.inv_view.player.equipment;

        bool can_eq = true;
        GameObject eq_slot = null;
        EquipmentSlot eq_slot_logic = null;

        if(result.proto == null || result.proto.equipment_slot == EnumEquipmentSlot.none)
        {
            can_eq = false;

        }
        else
        {
            eq_slot = ev.FindEquipmentSlot(result.proto.equipment_slot);
            eq_slot_logic = eq.FindSlot(result.proto.equipment_slot);
        }

        // animate item flying from craft slot to equipment slot

        if(eq_slot != null && eq_slot_logic != null && eq_slot_logic.Empty() && eq.CheckCompat(result))
        {
            eq.Equip(result);
            GameObject icon = CloneTpl(list_wnd.GetChild(string.Format("slot{0}/icon", j_idx + 1)));

            icon.GetChild("icon").GetComponent<UIWidget>().depth = 101;
            icon.GetChild("background").GetComponent<UIWidget>().depth = 100;
            icon.transform.parent = gameObject.transform.parent;

            icon.SetActive(true);

            eq_slot.GetChild("icon/icon").SetActive(false);
            eq_slot.GetChild("icon/background").SetActive(false);

            // The callback can fire after the window has closed, so it checks that the slot and a
            // CraftUI still exist before showing the slot icons again and refreshing.
            LootTween.Pickup(icon.transform, eq_slot.transform, 0.5f, delegate (Transform tfm) {
                Destroy(icon);
                if(eq_slot == null)
                    return;
                if(UI.Find<CraftUI>() == null)
                    return;
                eq_slot.GetChild("icon/icon").SetActive(true);
                eq_slot.GetChild("icon/background").SetActive(true);
                ev.RefreshEquipment();
            });

        }
        else
        {
            Loot.DropCollectFromUI(UI.GetGroundPosition(pos), result, ev.inv_view.inv);
        }
        PromoEvents.RollActivityReward(EnumTownActivity.ITEM_UPGRADE);

        ev.SyncBack();

        // While the upgrade panel is open, a final sync is also requested for when the window
        // closes.
        if(!preview.activeSelf)
        {
            sync_back_on_close = true;
        }

        RefreshRecipes();
        RefreshInventory();
    }

    bool OnUpgrade(uint price)
    {
        int craft_slots_left = craft_prod.UpgradeSlotsCount();
        if(craft_slots_left == 0)
        {
            return false;
        }
        NStats.EventBegin("craft/buy_job_slot");
        EnumEventContext ctx2 = EnumEventContext.BUY_JOB_SLOT;
        if(!Economics.Spend(ctx2, EnumStock.GEMS, price, false, null))
        {
            return false;
        }

        craft_prod.UpgradeSlots();

        NStats.EventCommit();
        return true;
    }

    public void AskUpgrade(GameObject wnd)
    {
        BuyUI.BuyCb cb = new BuyUI.BuyCb(OnUpgrade);
        SlotBuyUI.Show(cb, CostCalc.GetUpgradeExtraSlotPrice());
    }

    void DevUpgradeNow(GameObject slot)
    {
    }
}

}
