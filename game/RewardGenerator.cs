/*
 * Rolls a reward tree into a flat list of item amounts. Each ConfReward node has a chance p out of
 * p_max, a repeat count and an optional item with an amount range. It also has an all list, whose
 * entries are each rolled on their own, and a one_of list, from which one entry is picked by
 * weight p. Generate uses a fresh instance per call, so the result list is not shared between
 * calls, and every added item passes through reward_item_process before it is stored.
 */
using System;
using System.Collections.Generic;

namespace game
{
    public class RewardGenerator
    {
        private List<ItemAmount> result_ = new List<ItemAmount>();

        private static readonly Random random = new Random();

        public delegate void RewardItemProcess(ref ItemAmount item);
        public static RewardItemProcess reward_item_process = null;

        public static List<ItemAmount> Generate(ConfReward spec)
        {
            RewardGenerator procedure = new RewardGenerator();
            return procedure.generateBySpec(spec);
        }

        /// <summary>
        /// When amount2 exceeds amount, the amount is drawn between the two with the float overload
        /// of Range and rounded; for example, 2 and 5 give a whole number from 2 to 5. Otherwise
        /// amount is used as is.
        /// </summary>
        private void addToResult(uint proto_id, uint amount, uint amount2 = 0)
        {
            ItemAmount item_total = default(ItemAmount);
            item_total.proto_id = proto_id;
            if (amount2 > 0 && amount2 > amount)
                item_total.amount = (uint)Math.Round(UnityEngine.Random.Range(amount, amount2));
            else
                item_total.amount = amount;

            reward_item_process(ref item_total);
            result_.Add(item_total);
        }

        private List<ItemAmount> generateBySpec(ConfReward spec)
        {
            result_.Clear();
            doGenerate(spec);
            return result_;
        }

        private void doGenerate(ConfReward spec, bool dice_roll_for_certain_reward=true)
        {
            // A p of zero disables a node and all its children.
            if(spec.p == 0)
                return;
            // times is unsigned, so only 0 becomes 1.
            uint times = spec.times <= 0 ? 1 : spec.times;
            for(uint i=0; i<times; ++i)
            {
                doRollReward(spec, dice_roll_for_certain_reward);
            }
        }

        private void doRollReward(ConfReward spec, bool dice_roll=true)
        {
            if (spec.p == spec.p_max)
            {
                // 100% reward gen
                doGenerateMainReward(spec);
            }
            else
            {
                // roll chances
                if (!dice_roll)
                {
                    // A child picked from one_of has already won a weighted draw, so doGenerate
                    // passes false and the child is not rolled again against its own p.
                    doGenerateMainReward(spec);
                }
                else
                {
                    // Integer Range excludes p_max, so dice lies in 0..p_max-1; with p=30,
                    // p_max=100 the check passes for 0..29, 30 of 100 values.
                    int dice = UnityEngine.Random.Range(0,(int)spec.p_max);
                    if (dice < spec.p)
                    {
                        doGenerateMainReward(spec);
                    }
                }
            }
        }

        private void doGenerateMainReward(ConfReward spec)
        {
            // Order of results: the node's own item, then every all entry, then one one_of entry.
            addToResult(spec);
            doGenerateEachReward(spec);
            doGenerateOneOfReward(spec);
        }

        private void addToResult(ConfReward spec)
        {
            if (spec.proto_id > 0 && spec.amount > 0)
            {
                addToResult(spec.proto_id, spec.amount, spec.amount2);
            }
        }

        private void doGenerateEachReward(ConfReward spec)
        {
            // all of the loot is generated
            if (spec.all.Count < 1) return;

            foreach(ConfReward con in spec.all)
            {
                doGenerate(con);
            }
        }

        private void doGenerateOneOfReward(ConfReward spec)
        {
            if (spec.one_of.Count < 1) return;

            {
                // one of the loot is generated
                ConfReward chosen = chooseOneOfOptions(spec.one_of);
                if (chosen != null)
                    doGenerate(chosen, false);
            }
        }

        /// <summary>
        /// Picks an option with chance proportional to its p, using the static System.Random.
        /// Example: weights 2, 3 and 5 sum to 10; a dice of 4 drops by 2 to 2, then by 3 to -1, so
        /// the second option is chosen. A list whose weights are all zero yields null, and nothing
        /// is generated.
        /// </summary>
        private ConfReward chooseOneOfOptions(List<ConfReward> options)
        {
            uint weight_sum = 0;
            for(int i=0; i<options.Count; ++i)
                weight_sum += options[i].p;
            if (weight_sum == 0) return null;

            int dice = random.Next((int)weight_sum);

            for(int i=0; i<options.Count; ++i)
            {
                dice -= (int)options[i].p;
                if (dice < 0) return options[i];
            }
            
            return options[options.Count-1];
        }

        /// <summary>
        /// A config counts as empty when it names no item and has no nested options; p and the
        /// amounts are not considered.
        /// </summary>
        public static bool IsConfigEmpty(ConfReward config)
        {
            return config.proto_id == 0 && 
                config.one_of.Count == 0 && 
                config.all.Count == 0;
        }

        public static bool IsConfigEmpty(List<ConfReward> items)
        {
            foreach(var con in items)
            {
                if(!IsConfigEmpty(con)) return false;
            }
            return true;
        }

        /// <summary>
        /// Depth-first search of the node itself, then its one_of entries, then its all entries.
        /// </summary>
        public static bool FindProtoInConf(ConfReward config, uint proto_id)
        {
            if (config.proto_id == proto_id)
                return true;

            foreach(var con in config.one_of)
            {
                if (FindProtoInConf(con, proto_id))
                    return true;
            }

            foreach(var con in config.all)
            {
                if (FindProtoInConf(con, proto_id))
                    return true;
            }

            return false;
        }
    }
}
