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
        /// Each binding casts the node to one concrete type, so it must only be registered for that
        /// node type; any other node throws InvalidCastException on the cast.
        /// </summary>
        private static void fcp(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_CopyPartyGuard)n).conf;
            // The conf object itself is handed to the script, not a copy, so script writes go
            // straight into the node's settings.
            v.obj = x;
            // Reset runs after the assignment, on the same object the script now holds, so the
            // script sees the cleared values.
            if (reset) x.reset();
        }
        
        /// <summary>
        /// Same pattern as above: publish the node's conf to the script value, then clear it only
        /// when asked.
        /// </summary>
        private static void fcr(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_WaitUnitAttack)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fcu(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_WaitUnitWeaponAttack)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fcw(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetQuiverParams)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fcy(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetFocusParams)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fda(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetUnitMagicShield)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdc(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_SetUnitMagicShield)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fde(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_SetUnitMagicShieldDamageAbsorption)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdg(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_DisableInventory)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdi(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_DisableUnitHealing)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdk(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_AddBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdm(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_AddBoosterIconTemp)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        /// <summary>
        /// Update, remove and blink each bind a different node type, so their confs stay separate
        /// even though all of them deal with booster icons.
        /// </summary>
        private static void fdo(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_UpdateBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdq(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_RemoveBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fds(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_BlinkBoosterIcon)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdu(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetBoosterStack)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdw(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_WaitKill)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fdy(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetLastKilledUnitHP)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fea(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetQuiverProtoId)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fec(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetFocusProtoId)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fee(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_GetUnitHPPercent)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void feg(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_SetUnitHPPercent)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fei(BehaviorTreeNode n, ref DynVal v, bool reset)
        {
            var x = ((Node_Script_IsUnitProtoEqual)n).conf;
            v.obj = x;
            if (reset) x.reset();
        }
        
        private static void fek(BehaviorTreeNode n, ref DynVal v, bool reset)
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
            getters[typeof(Node_Script_CopyPartyGuard)] = fcp;
            getters[typeof(Node_Script_WaitUnitAttack)] = fcr;
            getters[typeof(Node_Script_WaitUnitWeaponAttack)] = fcu;
            getters[typeof(Node_Script_GetQuiverParams)] = fcw;
            getters[typeof(Node_Script_GetFocusParams)] = fcy;
            getters[typeof(Node_Script_GetUnitMagicShield)] = fda;
            getters[typeof(Node_Script_SetUnitMagicShield)] = fdc;
            getters[typeof(Node_Script_SetUnitMagicShieldDamageAbsorption)] = fde;
            getters[typeof(Node_Script_DisableInventory)] = fdg;
            getters[typeof(Node_Script_DisableUnitHealing)] = fdi;
            getters[typeof(Node_Script_AddBoosterIcon)] = fdk;
            getters[typeof(Node_Script_AddBoosterIconTemp)] = fdm;
            getters[typeof(Node_Script_UpdateBoosterIcon)] = fdo;
            getters[typeof(Node_Script_RemoveBoosterIcon)] = fdq;
            getters[typeof(Node_Script_BlinkBoosterIcon)] = fds;
            getters[typeof(Node_Script_GetBoosterStack)] = fdu;
            getters[typeof(Node_Script_WaitKill)] = fdw;
            getters[typeof(Node_Script_GetLastKilledUnitHP)] = fdy;
            getters[typeof(Node_Script_GetQuiverProtoId)] = fea;
            getters[typeof(Node_Script_GetFocusProtoId)] = fec;
            getters[typeof(Node_Script_GetUnitHPPercent)] = fee;
            getters[typeof(Node_Script_SetUnitHPPercent)] = feg;
            getters[typeof(Node_Script_IsUnitProtoEqual)] = fei;
            getters[typeof(Node_Script_GetGuildBossParams)] = fek;
        }
    } // end of class BHL_AutoBindings
} // end of namespace bhl
