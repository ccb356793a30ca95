/*
 * Shows a popup with the common, uncommon and rare gems of one ability side by side. The three
 * ProtoGem fields must be set before Start runs, because Start reads them. Start picks the
 * weapon-type sprite from the common gem's first category and writes its tier. It then fills slots
 * ability1 to ability3 with name, description, rarity label, icon and frame, and dims gems that
 * have not dropped. Update runs once afterwards to line up the rarity labels and to resize the
 * block and OK button around the slots.
 */
using UnityEngine;

namespace game
{
public class AbilityStagesUI : UIWindow<DungeonInfoUI>
{
		public static readonly string[] PREFABS = new string[] { "ability_stages" };
        
    public ProtoGem gem_common;
    public ProtoGem gem_uncommon;
    public ProtoGem gem_rare;
    /// <summary>
    /// Used as the slot count and as the index into the three-element gems array built in Start, so
    /// it must not exceed three.
    /// </summary>
    public readonly int MAX_ABILITY_ITEM = 3;

    void Start()
    {
        UI.MarkExclusive(this);

        MakeButton("ok_btn", CloseSelf);
        var gems = new [] { gem_common, gem_uncommon, gem_rare };
        var type =GetChild("ability_type");
        // Only the common gem's first suits_for entry picks the icon; any other category leaves
        // the prefab's sprite as it is.
        switch (gem_common.suits_for[0])
        {
            case  EnumEquipmentCategory.WEAPON_MAGIC:
                type.GetComponent<UISprite>().spriteName = "staffs";
                break;
            case EnumEquipmentCategory.WEAPON_MELEE:
                type.GetComponent<UISprite>().spriteName = "meele";
                break;
            case EnumEquipmentCategory.WEAPON_RANGED:
                type.GetComponent<UISprite>().spriteName = "bows";
                break;
            default:
                break;

        }
        // The tier shown is the common gem's gen, taken as the tier of all three gems.
        GetChild("txt_tier").SetText(L.T("Tier") + " " + gems[0].gen);

        for (int i = 0; i < MAX_ABILITY_ITEM; ++i)
        {
            var wnd = GetChild("ability" + (i + 1));

            // Slot i+1 gets gems[i], so ability1 shows common, ability2 uncommon and ability3
            // rare.
            var gem = gems[i];
            // A single item is spawned from the gem id only to read its display name and stock,
            // which picks the label style.
            var item = LootSpawn.CreateItem(gem.id, 1, 0);

            var abl_cfg = gem.levels[0].ability.AsConf<ProtoAbility>();
            var t = FText.SelectChildLabel(wnd.GetChild("floating_text").transform, Loot.ChooseFtextStyle(item.stock));
            t.text = item.GetName();
            var desc = wnd.GetChild("txt_description").GetComponent<UILabel>();
            desc.text = abl_cfg.description;
            var lvl = FText.SelectChildLabel(wnd.GetChild("level").transform, Loot.ChooseFtextStyle(item.stock));
            // The style maps to the label text as follows: UNIQUE_ITEM shows Rare, RARE_ITEM shows
            // Uncommon and every other style shows Common.
            switch (Loot.ChooseFtextStyle(item.stock))
            {
                case EnumFTextStyle.UNIQUE_ITEM:
                    lvl.text = L.T("Rare");
                    break;
                case EnumFTextStyle.RARE_ITEM:
                    lvl.text = L.T("Uncommon");
                    break;
                default:
                    lvl.text = L.T("Common");
                    break;
            }
            // The mask stays visible over the slot until this gem has dropped for the player.
            wnd.GetChild("mask").SetActive(!Loot.IsGemDropped(gem.id));

            SetAtlasIcon(wnd.GetChild("item_icon"), abl_cfg.icon);
            MakeAbilityFrame(wnd.GetChild("border_blue"), gem);
            wnd.GetChild("value_gray_bgr").SetActive(false);
            wnd.GetChild("txt_level").SetActive(false);
        }

    }

    bool need_update = true;
    void Update()
    {
        if (need_update)
        {
            // minY starts at 0, so only slot bottoms below zero lower it; it ends as the lowest
            // bottom edge of the three slots relative to the UI camera.
            float minY = 0;
            // pos starts at ability1's level label and becomes whichever level label sits lowest,
            // so all three can be aligned to it.
            Vector3 pos = this.GetChild("ability1/level").transform.localPosition;
            for (int i = 0; i < MAX_ABILITY_ITEM; ++i)
            {
                var ability = GetChild("ability" + (i + 1));
                var bounds = NGUIMath.CalculateRelativeWidgetBounds(UI.uicamera.transform, ability.transform);
                var lvl = ability.GetChild("level");
                if (pos.y > lvl.transform.localPosition.y)
                    pos = lvl.transform.localPosition;
                if (minY > bounds.min.y)
                    minY = bounds.min.y;
            }
            for (int i = 0; i < MAX_ABILITY_ITEM; ++i)
            {
                var ability = GetChild("ability" + (i + 1));
                var lvl = ability.GetChild("level");
                // The anchor is cleared first so that the shared position set on the next line is
                // not overridden by NGUI anchoring.
                lvl.GetComponent<UIWidget>().SetAnchor((Transform)null);
                lvl.transform.localPosition = pos;
            }

            var abilitiesBlock = GetChild("abilities");
            var blockBounds = NGUIMath.CalculateRelativeWidgetBounds(UI.uicamera.transform, abilitiesBlock.transform);
            var blockPos = abilitiesBlock.transform.localPosition;

            // Example: minY -200 and block bottom -150 give offset (int)(-50) - 10 = -60; height
            // grows by 60, the block moves down 30 (integer halving) and the OK button moves down
            // 60, keeping a 10-unit margin below the lowest slot.
            var offset = (int)(minY - blockBounds.min.y) - 10;
            abilitiesBlock.GetComponent<UIWidget>().height -= offset;
            abilitiesBlock.transform.localPosition = blockPos.Y(blockPos.y + offset / 2);

            var okBtn = GetChild("ok_btn");
            var okBtnPos = okBtn.transform.localPosition;
            okBtn.transform.localPosition = okBtnPos.Y(okBtnPos.y + offset);

            // The layout pass runs only on the first frame after Start has filled the labels.
            need_update = false;
        }
    }
}
}
