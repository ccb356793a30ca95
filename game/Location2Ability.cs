/*
 * Builds a random ability reward for a location from the ability-to-location config, and answers
 * lookups over that same config. GetLocationAbilityLockbox resets four reusable ConfReward fields.
 * It then takes one random pick per class (warrior, archer, wizard) from the location's first
 * COMMON entry, and lets each non-COMMON entry roll to replace those picks. The config is loaded
 * once into a static field that all instances share. FindMoreQualityVersion follows gem evolution
 * chains to find the next listed ability for the same class, and FindLocationByAbilityId maps an
 * ability id back to its location.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class Location2Ability {

        /// <summary>
        /// Static cache filled on the first read of conf and shared by every instance; this class
        /// never reloads it.
        /// </summary>
        static ConfAbilities2Locations conf_;

        /// <summary>
        /// Per-class rewards that AddDefaultReward links into result.all and that the non-common
        /// rolls later edit in place; Reset replaces all four before each build.
        /// </summary>
        ConfReward warrior = new ConfReward();
        ConfReward archer = new ConfReward();
        ConfReward wizard = new ConfReward();
        ConfReward result = new ConfReward();

        static ConfAbilities2Locations conf
        {
            get
            {
                if(conf_ == null)
                    conf_ = G.conf.Get<ConfAbilities2Locations>("@config/ability2location");
                return conf_;
            }
        }

        void Reset()
        {
            // New objects are needed because the previous build's rewards still hold their picks
            // in one_of, and reusing them would add to those old lists.
            result = new ConfReward();
            warrior = new ConfReward();
            archer = new ConfReward();
            wizard = new ConfReward();
        }

        public ConfReward GetLocationAbilityLockbox(uint location_id)
        {
            Reset();
            ConfAbilities2LocationsItem locationConfig = FindLocationConfig(location_id);

            // An unknown location yields the freshly reset, empty result rather than null.
            if(null == locationConfig)
                return result;

            // Default picks must come first, because the non-common rolls overwrite one_of[0], the
            // slot AddCommonAbilities fills.
            AddDefaultReward(locationConfig);

            // Every non-COMMON entry gets its own rolls in config order, so a later entry can
            // overwrite a pick made by an earlier one.
            for(int i = 0; i < locationConfig.abilities.Count; ++i)
            {
                if(locationConfig.abilities[i].quality != EnumItemQuality.COMMON)
                    AddNonCommonAbilities(locationConfig.abilities[i]);
            }

            return result.DeepClone();
        }

        void AddDefaultReward(ConfAbilities2LocationsItem config)
        {
            // Only the first COMMON entry is used; the return ends the scan after it. Each class
            // reward joins result.all even when its list is empty and it gets no pick.
            for(int i = 0; i < config.abilities.Count; ++i)
            {
                if(config.abilities[i].quality == EnumItemQuality.COMMON)
                {
                    AddCommonAbilities(warrior, config.abilities[i].warrior);
                    result.all.Add(warrior);
                    AddCommonAbilities(archer, config.abilities[i].archer);
                    result.all.Add(archer);
                    AddCommonAbilities(wizard, config.abilities[i].wizard);
                    result.all.Add(wizard);
                    return;
                }
            }
        }

        void AddCommonAbilities(
            ConfReward reward,
            List<uint> abilities)
        {
            // An empty list leaves the reward without a choice instead of indexing into an empty
            // list.
            if(abilities.Count < 1)
                return;

            // Integer Random.Range excludes the upper bound, so with 3 ids the index is 0, 1 or 2.
            int rand_val = UnityEngine.Random.Range(0, abilities.Count);
            reward.one_of.Add(new ConfReward(){ proto_id = abilities[rand_val] });
        }

        void AddNonCommonAbilities(ConfLocationAbilities conf)
        {
            // Up to amount rolls; the first failed roll ends the loop, so the remaining rolls
            // never happen.
            for(uint i = 0; i < conf.amount; ++i)
            {
                // The roll is 1 to 99 because the upper bound is excluded. With p = 30, rolls 1 to
                // 30 pass and 31 to 99 stop. A passing roll picks one class uniformly from 1 to 3
                // and replaces only that class's pick.
                int rand_value = UnityEngine.Random.Range(1, 100);
                if(rand_value > conf.p)
                    return;

                int rand_class_value = UnityEngine.Random.Range(1, 4);
                if(rand_class_value == 1)
                    OverrideAbility(warrior, conf.warrior);
                else if(rand_class_value == 2)
                    OverrideAbility(archer, conf.archer);
                else if(rand_class_value == 3)
                    OverrideAbility(wizard, conf.wizard);
            }
        }

        void OverrideAbility(
            ConfReward reward,
            List<uint> abilities)
        {
            // An empty class list keeps the default pick unchanged.
            if(abilities.Count < 1)
                return;

            int rand_val = UnityEngine.Random.Range(0, abilities.Count);
            // Replaces slot 0 rather than adding, so the class still offers a single ability.
            reward.one_of[0] = new ConfReward(){ proto_id = abilities[rand_val] };
        }

        public ConfAbilities2LocationsItem FindLocationConfig(uint location_id)
        {
            // Linear scan in which the first item with the matching location wins; null means the
            // location has no config.
            for(int i = 0; i < conf.items.Count; ++i)
            {
                if(conf.items[i].location == location_id)
                    return conf.items[i];
            }
            return null;
        }

        bool CompareGem(ProtoGem orig, ProtoGem evolve)
        {
            // True when orig is evolve itself or is reached by following evolution[0].evolves_to
            // from evolve. Only the first evolution option is followed, and the recursion ends at
            // a gem with none.
            if(orig.id == evolve.id)
                return true;
            
            if(evolve.evolution.Count > 0)
            {
                ProtoGem g = G.conf.Get<ProtoGem>(evolve.evolution[0].evolves_to);
                return CompareGem(orig, g);
            }

            return false;
        }

        public uint FindMoreQualityVersion(ProtoGem gem)
        {
            // The first id of each entry for the gem's class serves as the base gem; the class
            // comes from suits_for[0] (ranged to archer, magic to wizard, anything else to
            // warrior). Entries with an empty class list are skipped, since the continue applies
            // to the j loop.
            for(int i = 0; i < conf.items.Count; ++i)
            {
                for(int j = 0; j < conf.items[i].abilities.Count; ++j)
                {
                    ProtoGem proto_version_gem;
                    switch(gem.suits_for[0])
                    {
                    case EnumEquipmentCategory.WEAPON_RANGED:
                        if(conf.items[i].abilities[j].archer.Count < 1)
                            continue;
                        proto_version_gem = G.conf.Get<ProtoGem>(conf.items[i].abilities[j].archer[0]);
                        break;
                    case EnumEquipmentCategory.WEAPON_MAGIC:
                        if(conf.items[i].abilities[j].wizard.Count < 1)
                            continue;
                        proto_version_gem = G.conf.Get<ProtoGem>(conf.items[i].abilities[j].wizard[0]);
                        break;
                    default:
                        if(conf.items[i].abilities[j].warrior.Count < 1)
                            continue;
                        proto_version_gem = G.conf.Get<ProtoGem>(conf.items[i].abilities[j].warrior[0]);
                        break;
                    }

                    // On a match, the result is the first id of the next entry in the same
                    // location for the same class. Matching the second of three entries returns
                    // the third entry's first id; matching the last entry, or an empty class list,
                    // gives 0.
                    if(CompareGem(gem, proto_version_gem))
                    {
                        if(j + 1 < conf.items[i].abilities.Count)
                        {
                            j++;
                            switch(gem.suits_for[0])
                            {
                            case EnumEquipmentCategory.WEAPON_RANGED:
                                return conf.items[i].abilities[j].archer.Count > 0 ? conf.items[i].abilities[j].archer[0] : 0;
                            case EnumEquipmentCategory.WEAPON_MAGIC:
                                return conf.items[i].abilities[j].wizard.Count > 0 ? conf.items[i].abilities[j].wizard[0] : 0;
                            default:
                                return conf.items[i].abilities[j].warrior.Count > 0 ? conf.items[i].abilities[j].warrior[0] : 0;
                            }
                        }

                        return 0;
                    }
                }
            }
            // 0 here means the gem evolves from none of the listed base gems.
            return 0;
        }

        bool HasAbilityIdInAbilityIdsList(
            uint ability_id,
            List<uint> ability_ids)
        {
            for(int i = 0; i < ability_ids.Count; ++i)
            {
                if(ability_ids[i] == ability_id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the location of the first item where any entry lists the id for any class, or 0
        /// when none does.
        /// </summary>
        public uint FindLocationByAbilityId(uint ability_id)
        {
            for(int i = 0; i < conf.items.Count; ++i)
            {
                for(int j = 0; j < conf.items[i].abilities.Count; ++j)
                {
                    if(HasAbilityIdInAbilityIdsList(ability_id, conf.items[i].abilities[j].archer) ||
                        HasAbilityIdInAbilityIdsList(ability_id, conf.items[i].abilities[j].wizard) ||
                        HasAbilityIdInAbilityIdsList(ability_id, conf.items[i].abilities[j].warrior))
                    {
                        return conf.items[i].location;
                    }
                }
            }
            return 0;
        }
    }
}
