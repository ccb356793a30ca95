/*
 * Maps each script node type to a function that exposes that node's conf object to the
 * interpreter. Every getter takes a generic BehaviorTreeNode and casts it to one concrete node
 * type. It writes that node's conf into the caller's DynVal through obj and, when reset is true,
 * calls reset on it. RegisterConfigGetters fills a caller-supplied dictionary keyed by Type, and
 * each key must be the same type its getter casts to. A mismatched pair would throw
 * InvalidCastException the first time a node of the key type is passed in.
 */
using System;
using bhl;
using game;
using UnityEngine;
using Object = System.Object;

namespace bhl
{
    public static partial class BHL_AutoBindings
    {
        /// <summary>
        /// Matches the Interpreter.ConfigGetter shape so it can be stored in the registration
        /// dictionary. The DynVal is taken by ref, so the assignment to obj lands in the caller's
        /// value rather than in a local copy. The bool lets the same call both fetch and clear the
        /// config.
        /// </summary>
        private static void Node_Script_CopyPartyGuard_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            // The explicit cast throws InvalidCastException when n is some other node type. A null
            // n passes the cast but then fails on the conf access with NullReferenceException.
            // There is no type check here, so the node passed in must be of the type this getter
            // is registered under.
            var x = ((Node_Script_CopyPartyGuard)n).conf;
            // obj is set before the optional reset, so the caller receives the node's config
            // whether or not reset is requested. Nothing else in DynVal is written here.
            v.obj = x;
            // With reset false the config is handed over untouched and keeps whatever state it
            // already held. With reset true, reset is called on it after it has been stored and
            // before control returns.
            if (reset) x.reset();
        }
        
        /// <summary>
        /// Same cast, store and reset sequence as the getter above, with only the node type
        /// changed. That type must stay in step with this getter's registration line below.
        /// </summary>
        private static void Node_Script_WaitUnitAttack_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_WaitUnitAttack)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_WaitUnitWeaponAttack_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_WaitUnitWeaponAttack)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetQuiverParams_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetQuiverParams)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetFocusParams_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetFocusParams)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetUnitMagicShield_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetUnitMagicShield)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_SetUnitMagicShield_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_SetUnitMagicShield)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        /// <summary>
        /// Distinct from the SetUnitMagicShield getter just above: this one casts to
        /// Node_Script_SetUnitMagicShieldDamageAbsorption. Registering either getter under the
        /// other's type would throw InvalidCastException on use.
        /// </summary>
        private static void Node_Script_SetUnitMagicShieldDamageAbsorption_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_SetUnitMagicShieldDamageAbsorption)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_DisableInventory_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_DisableInventory)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_DisableUnitHealing_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_DisableUnitHealing)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_AddBoosterIcon_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_AddBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_AddBoosterIconTemp_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_AddBoosterIconTemp)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_UpdateBoosterIcon_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_UpdateBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_RemoveBoosterIcon_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_RemoveBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_BlinkBoosterIcon_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_BlinkBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetBoosterStack_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetBoosterStack)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        /// <summary>
        /// Like every getter in this file, this one returns nothing and reports only through v, so
        /// a caller reads the config from v.obj after the call.
        /// </summary>
        private static void Node_Script_WaitKill_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_WaitKill)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetLastKilledUnitHP_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetLastKilledUnitHP)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetQuiverProtoId_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetQuiverProtoId)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetFocusProtoId_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetFocusProtoId)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_GetUnitHPPercent_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetUnitHPPercent)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_SetUnitHPPercent_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_SetUnitHPPercent)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void Node_Script_IsUnitProtoEqual_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_IsUnitProtoEqual)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        /// <summary>
        /// Last of the getters. A new node type needs a getter in this form plus a matching line in
        /// RegisterConfigGetters.
        /// </summary>
        private static void Node_Script_GetGuildBossParams_ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetGuildBossParams)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        /// <summary>
        /// The getters above, by the node type each one casts to.
        /// </summary>
        static partial void RegisterConfigGetters(System.Collections.Generic.Dictionary<Type, Interpreter.ConfigGetter> getters)
        {
            // Assignment through the indexer adds the entry or replaces one already stored for
            // that type. Calling this on a dictionary that already holds some of these keys
            // therefore neither throws nor duplicates, whereas Add would throw ArgumentException
            // on a repeated key. Each getter converts implicitly to Interpreter.ConfigGetter here,
            // which requires its parameters to match the delegate.
            getters[typeof(Node_Script_CopyPartyGuard)] = Node_Script_CopyPartyGuard_ConfigGetter;
            getters[typeof(Node_Script_WaitUnitAttack)] = Node_Script_WaitUnitAttack_ConfigGetter;
            getters[typeof(Node_Script_WaitUnitWeaponAttack)] = Node_Script_WaitUnitWeaponAttack_ConfigGetter;
            getters[typeof(Node_Script_GetQuiverParams)] = Node_Script_GetQuiverParams_ConfigGetter;
            getters[typeof(Node_Script_GetFocusParams)] = Node_Script_GetFocusParams_ConfigGetter;
            getters[typeof(Node_Script_GetUnitMagicShield)] = Node_Script_GetUnitMagicShield_ConfigGetter;
            getters[typeof(Node_Script_SetUnitMagicShield)] = Node_Script_SetUnitMagicShield_ConfigGetter;
            getters[typeof(Node_Script_SetUnitMagicShieldDamageAbsorption)] = Node_Script_SetUnitMagicShieldDamageAbsorption_ConfigGetter;
            getters[typeof(Node_Script_DisableInventory)] = Node_Script_DisableInventory_ConfigGetter;
            getters[typeof(Node_Script_DisableUnitHealing)] = Node_Script_DisableUnitHealing_ConfigGetter;
            getters[typeof(Node_Script_AddBoosterIcon)] = Node_Script_AddBoosterIcon_ConfigGetter;
            getters[typeof(Node_Script_AddBoosterIconTemp)] = Node_Script_AddBoosterIconTemp_ConfigGetter;
            getters[typeof(Node_Script_UpdateBoosterIcon)] = Node_Script_UpdateBoosterIcon_ConfigGetter;
            getters[typeof(Node_Script_RemoveBoosterIcon)] = Node_Script_RemoveBoosterIcon_ConfigGetter;
            getters[typeof(Node_Script_BlinkBoosterIcon)] = Node_Script_BlinkBoosterIcon_ConfigGetter;
            getters[typeof(Node_Script_GetBoosterStack)] = Node_Script_GetBoosterStack_ConfigGetter;
            getters[typeof(Node_Script_WaitKill)] = Node_Script_WaitKill_ConfigGetter;
            getters[typeof(Node_Script_GetLastKilledUnitHP)] = Node_Script_GetLastKilledUnitHP_ConfigGetter;
            getters[typeof(Node_Script_GetQuiverProtoId)] = Node_Script_GetQuiverProtoId_ConfigGetter;
            getters[typeof(Node_Script_GetFocusProtoId)] = Node_Script_GetFocusProtoId_ConfigGetter;
            getters[typeof(Node_Script_GetUnitHPPercent)] = Node_Script_GetUnitHPPercent_ConfigGetter;
            getters[typeof(Node_Script_SetUnitHPPercent)] = Node_Script_SetUnitHPPercent_ConfigGetter;
            getters[typeof(Node_Script_IsUnitProtoEqual)] = Node_Script_IsUnitProtoEqual_ConfigGetter;
            // Twenty-four entries in all, one for each getter above. A getter left out here is
            // never reached through the dictionary.
            getters[typeof(Node_Script_GetGuildBossParams)] = Node_Script_GetGuildBossParams_ConfigGetter;
        }
    } // end of class BHL_AutoBindings
} // end of namespace bhl
