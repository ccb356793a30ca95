/*
 * Builds the item list of a league shop for the player. GenerateContentForPlayer wraps the shop
 * proto in a private instance, and DoGenerate runs three steps in order. It first generates
 * rewards from each loot section at the player's nominal loot level, giving each item the
 * section's price. It then overrides prices by item type and finally scales them by quality, so
 * the quality multiplier applies to the overridden price. Items whose proto is not a ProtoItem
 * keep their section price unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class LeagueShopContent
    {
        private ProtoLeagueShop proto_shop;
        private List<ArenaShopItem> shop_content;

        private LeagueShopContent(ProtoLeagueShop proto_shop_)
        {
            proto_shop = proto_shop_;
        }

        public static List<ArenaShopItem> GenerateContentForPlayer(ProtoLeagueShop proto_shop)
        {
            LeagueShopContent priv_shop = new LeagueShopContent(proto_shop);
            return priv_shop.DoGenerate();
        }

        private List<ArenaShopItem> DoGenerate()
        {
            uint level = LootCalculator.GetPlayerNominalLootLevel();
            shop_content = GenerateShopContent(level);
            FixPrices();
            ModifyPricesDueToQuality();
            return shop_content;
        }

        /// <summary>
        /// Each generated reward becomes one shop entry. A section yielding several rewards
        /// produces several entries at the same section price.
        /// </summary>
        private List<ArenaShopItem> GenerateShopContent(uint level)
        {
            List<ArenaShopItem> ret_val_shop_content = new List<ArenaShopItem>();
            for (int i = 0; i < proto_shop.loot.Count; i++)
            {
                ConfReward reward_from_section = LootGenerator.MakeSectionReward(proto_shop.loot[i].section, level);
                List<ItemAmount> rewards = RewardGenerator.Generate(reward_from_section);

                for (int j = 0; j < rewards.Count; j++)
                {
                    ArenaShopItem shop_item = new ArenaShopItem();
                    shop_item.proto_id = rewards[j].proto_id;
                    shop_item.amount = rewards[j].amount;
                    shop_item.price = proto_shop.loot[i].price;

                    ret_val_shop_content.Add(shop_item);
                }
            }

            return ret_val_shop_content;
        }

        /// <summary>
        /// The checks run in a fixed order: weapon, shield category, gem, booster, armor. A shield
        /// therefore gets the offhand price even if its proto is armor, and items matching none of
        /// these keep their section price.
        /// </summary>
        private void FixPrices()
        {
            for (int i = 0; i < shop_content.Count; i++)
            {
                // ArenaShopItem is a class, so setting price on this local changes the entry held
                // in the list.
                ArenaShopItem item = shop_content[i];
                ConfBase bs = shop_content[i].proto_id.AsConf<ConfBase>();
                if (!(bs is ProtoItem))
                {
                    continue;
                }

                ProtoItem proto = shop_content[i].proto_id.AsConf<ProtoItem>();
                if (proto is ProtoWeapon)
                {
                    item.price = proto_shop.prices.weapon;
                }
                else if (proto.categories.IndexOf(EnumEquipmentCategory.SHIELD) != -1)
                {
                    item.price = proto_shop.prices.offhand;
                }
                else if (proto is ProtoGem)
                {
                    item.price = proto_shop.prices.ability;
                }
                else if (proto is ProtoBooster)
                {
                    item.price = proto_shop.prices.booster;
                }
                else if (proto is ProtoArmor)
                {
                    item.price = proto_shop.prices.armor;
                }
            }
        }

        /// <summary>
        /// Only magical, rare, unique and legendary qualities change the price; other qualities
        /// keep it. The scaled price is rounded to the nearest whole unit.
        /// </summary>
        private void ModifyPricesDueToQuality()
        {
            for (int i = 0; i < shop_content.Count; i++)
            {
                ArenaShopItem item = shop_content[i];
                ConfBase bs = item.proto_id.AsConf<ConfBase>();
                if (!(bs is ProtoItem))
                {
                    continue;
                }

                ProtoItem proto = item.proto_id.AsConf<ProtoItem>();
                if (proto.quality == EnumItemQuality.MAGICAL)
                {
                    item.price = (uint)Math.Round(item.price * proto_shop.quality_mults.magical);
                }
                else if (proto.quality == EnumItemQuality.RARE)
                {
                    item.price = (uint)Math.Round(item.price * proto_shop.quality_mults.rare);
                }
                else if (proto.quality == EnumItemQuality.UNIQUE)
                {
                    item.price = (uint)Math.Round(item.price * proto_shop.quality_mults.unique);
                }
                else if (proto.quality == EnumItemQuality.LEGENDARY)
                {
                    item.price = (uint)Math.Round(item.price * proto_shop.quality_mults.legendary);
                }
            }
        }
    }

    /// <summary>
    /// One shop entry: the stock proto, how many units are sold together, and the price in the
    /// shop's currency.
    /// </summary>
    public class ArenaShopItem
    {
        public uint price;
        public uint proto_id;
        public uint amount;

    }
}
