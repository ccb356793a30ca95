/*
 * Behaviour-tree leaf nodes for the bhl runtime. Each one wraps a config type reachable through
 * `conf` and reports SUCCESS, FAILURE or RUNNING from execute. Condition nodes query global state
 * through G.self, WorldNavigator and UI. Action nodes drive the game the way a player would, by
 * sending "OnClick" to UI objects or by tapping ground positions, and other nodes start asset
 * loads, DLC downloads and stats events. Several nodes pass data through the agent's Memory
 * component: a selector stores a slot or list index as a decimal string under conf.out_var, and a
 * later node parses it, acts on that entry and sometimes unsets the variable. Nodes that return
 * RUNNING expect to be executed again until the awaited element or position is reached, and fields
 * in some nodes keep their values between those executions.
 */
using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Starts an asynchronous load of conf.assets and, once loading is done, instantiates each
    /// asset under the resolved target. execute returns SUCCESS straight away; the instantiation
    /// happens later, in AssetCb.
    /// </summary>
    public class Node_Script_AsyncLoadAssets : ScriptNode<Script_AsyncLoadAssets>
    {
        public Node_Script_AsyncLoadAssets() { }

        /// <summary>
        /// True between init and defer. The load callback can arrive after the node has left its
        /// scope, and instantiation only happens while this is true.
        /// </summary>
        private bool in_scope = false;

        public override void init(System.Object agent)
        {
            in_scope = true;
        }

        /// <summary>
        /// Unloads the assets only when unload_on_defer equals 1; any other value leaves them
        /// loaded after the node leaves its scope.
        /// </summary>
        public override void defer(System.Object agent)
        {
            if(conf.unload_on_defer == 1)
            {
                Assets.Unload(conf.assets);
            }

            in_scope = false;
        }

        public override BHS execute(System.Object agent)
        {
            // The coroutine runs on G.self and the node does not wait for it, so SUCCESS here only
            // means that loading was started.
            G.self.StartCoroutine(Assets.Load(G.self, new Assets.LoadCb(this.AssetCb), conf.assets));
            return BHS.SUCCESS;
        }

        private void AssetCb(Assets.LoadStatus st)
        {
            // Status DONE is the only value acted on. Any other status, or a callback after defer, is
            // ignored.
            if(st.status == Assets.LoadStatus.DONE && in_scope)
            {
                // When the target does not resolve, nothing is instantiated and no failure is
                // reported, because the node has already returned.
                var target = TargetUtils.Resolve(conf.target);
                if(target != null)
                {
                    for(int i = 0; i < conf.assets.Count; ++i)
                    {
                        var go = Entity.NewGameObject(conf.assets[i]);
                        // Strips the "(Clone)" marker from the name, so "Tree(Clone)" becomes
                        // "Tree".
                        go.name = go.name.Replace("(Clone)", string.Empty);
                        // Assigning transform.parent in Unity keeps the object's world position
                        // and makes it a child of the target.
                        go.transform.parent = target.transform;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Synchronous counterpart of the loader: it unloads conf.assets and always reports SUCCESS.
    /// </summary>
    public class Node_Script_UnloadAssets : ScriptNode<Script_UnloadAssets>
    {
        public Node_Script_UnloadAssets() { }

        public override BHS execute(System.Object agent)
        {
            Assets.Unload(conf.assets);
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Starts a background download of those configured DLCs that are not cached yet. It returns
    /// SUCCESS without waiting, and download errors are only reported as stats events.
    /// </summary>
    public class Node_Script_AsyncPreloadDLCs : ScriptNode<Script_AsyncPreloadDLCs>
    {
        public Node_Script_AsyncPreloadDLCs() { }

        /// <summary>
        /// Static, so all instances share it. It ignores the index and progress arguments and acts
        /// only on a non-empty error, which it maps to a short description sd and counts once under
        /// "/dlc/async_background/error/" + sd.
        /// </summary>
        private static Assets.DownloadDLCsCb cb = delegate(string err_, int idx_, float progress_) {
            if(!string.IsNullOrEmpty(err_))
            {
                string sd = DLCErrorMessage.GetShortDesc(DLCErrorMessage.Resolve(err_));
                string k_evt = "/dlc/async_background/error/" + sd;
                NStats.Event(k_evt, 1);
            }
        };

        public override BHS execute(System.Object agent)
        {
            // Nothing is downloaded when assets come from the editor, or when conf.local_network
            // is 1 and the device is not on a local network (for example when it is offline or on
            // carrier data).
            if(Assets.from_editor || (conf.local_network == 1 && Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork))
            {
                return BHS.SUCCESS;
            }

            // Only DLCs that are not yet cached are downloaded; when every DLC is cached, no
            // coroutine is started.
            var nonc_dlcs = Assets.GetNonCachedAssetsDLCs(conf.dlcs);
            if(nonc_dlcs.Count > 0)
            {
                G.self.StartCoroutine(Assets.DownloadDLCs(G.self, Node_Script_AsyncPreloadDLCs.cb, nonc_dlcs, 30f));
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Succeeds only when a CraftUI is currently found and its type equals conf.type; a missing UI
    /// counts as FAILURE.
    /// </summary>
    public class Node_Script_CraftUIIsActive : ScriptNode<Script_CraftUIIsActive>
    {
        public Node_Script_CraftUIIsActive() { }

        public override BHS execute(System.Object agent)
        {
            CraftUI ui = UI.Find<CraftUI>();
            if(ui == null || ui.type != conf.type)
            {
                return BHS.FAILURE;
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Sends conf.evt to each provider listed in conf.providers. IndexOf only checks presence, so a
    /// provider listed twice still gets one event, and an empty list still reports SUCCESS.
    /// </summary>
    public class Node_Script_StatsEvent : ScriptNode<Script_StatsEvent>
    {
        public Node_Script_StatsEvent() { }

        public override BHS execute(System.Object agent)
        {
            if(conf.providers.IndexOf(EnumStatsProvider.NSTATS) >= 0)
            {
                NStats.Event(conf.evt, 1);
            }

            if(conf.providers.IndexOf(EnumStatsProvider.AMPLITUDE) >= 0)
            {
                AmpStats.Event(conf.evt, null, 0.0f);
            }

            if(conf.providers.IndexOf(EnumStatsProvider.FB) >= 0)
            {
                FBStats.TrackEvent(conf.evt);
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Succeeds when the dungeon is found and difficults_done is at least conf.stars. With stars 2,
    /// a dungeon with 3 done succeeds and one with 1 done fails. A lookup result that is not a
    /// Dungeon also fails.
    /// </summary>
    public class Node_Script_DungeonIsComplete : ScriptNode<Script_DungeonIsComplete>
    {
        public Node_Script_DungeonIsComplete() { }

        public override BHS execute(System.Object agent)
        {
            var d = (WorldNavigator.FindDungeon(conf.dungeon) as Dungeon);
            if(d != null && d.difficults_done >= conf.stars)
            {
                return BHS.SUCCESS;
            }
             
            return BHS.FAILURE;
        }
    }

    /// <summary>
    /// The check is inclusive: a player whose level equals conf.level succeeds.
    /// </summary>
    public class Node_Script_PlayerHasXpLevel : ScriptNode<Script_PlayerHasXpLevel>
    {
        public Node_Script_PlayerHasXpLevel() { }

        public override BHS execute(System.Object agent)
        {
            if(G.self.player.xp.level < conf.level)
            {
                return BHS.FAILURE;
            }
             
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Fails when the dungeon is not found or is not a Dungeon, or when the location conf.level
    /// inside it is not complete.
    /// </summary>
    public class Node_Script_LevelIsComplete : ScriptNode<Script_LevelIsComplete>
    {
        public Node_Script_LevelIsComplete() { }

        public override BHS execute(System.Object agent)
        {
            var d = (WorldNavigator.FindDungeon(conf.dungeon) as Dungeon);
            if(d == null)
            {
                return BHS.FAILURE;
            }
            
            if(!d.IsLocationComplete(conf.level))
            {
                return BHS.FAILURE;
            }
             
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Succeeds only when the gate exists and its opened flag is set; the found gate is read as a
    /// RegionGate.
    /// </summary>
    public class Node_Script_GateIsOpen : ScriptNode<Script_GateIsOpen>
    {
        public Node_Script_GateIsOpen() { }

        public override BHS execute(System.Object agent)
        {
            var g = WorldNavigator.FindGate(conf.gate);
            if(g == null || (g as RegionGate).opened == false)
            {
                return BHS.FAILURE;
            }
             
            return BHS.SUCCESS;
        }
    }
    
    /// <summary>
    /// A conf.location above 0 requires an exact match with the current location id. A value of 0
    /// or less means any location, so the node then succeeds whenever a current location is set.
    /// </summary>
    public class Node_Script_IsInLocation : ScriptNode<Script_IsInLocation>
    {
        public Node_Script_IsInLocation() { }

        public override BHS execute(System.Object agent)
        {
            if(conf.location > 0)
            {
                if(G.self.curr_loc_id != conf.location)
                {
                    return BHS.FAILURE;
                }
            }
            else
            {
                if(G.self.curr_loc == null)
                {
                    return BHS.FAILURE;
                }
            }

            return BHS.SUCCESS;
        }
    }
    
    /// <summary>
    /// Walks the agent toward the active arena by tapping the ground near the "pointer" VFX. It
    /// stays RUNNING until the agent is within about 0.71 units of the arena, because sqrt(0.5) ≈
    /// 0.71.
    /// </summary>
    public class Node_Script_GotoActiveArena : ScriptNode<Script_GotoActiveArena>
    {
        public Node_Script_GotoActiveArena() { }

        /// <summary>
        /// Holds the last pointer that FindPointer matched. FindPointer returns this field even
        /// when no current VFX matches on a later call.
        /// </summary>
        private VFX pointer;

        public override BHS execute(System.Object agent)
        {
            var npc = agent.AsComponent<Character>();

            var arena = G.self.curr_loc.active_arena;
            if(arena == null)
            {
                // While there is no active arena, the node keeps RUNNING and checks again on the
                // next tick.
                return BHS.RUNNING;
            }

            // Without force, the node does not interrupt a walk that is already in progress. With
            // force equal to 1, a new tap is issued on every tick.
            if(npc.HasGoPos() && conf.force != 1)
            {
                return BHS.RUNNING;
            }

            UnityEngine.Vector3 npc_pos = npc.transform.position;

            UnityEngine.Vector3 pos_to_arena = arena.transform.position - npc_pos;
            // Compares squared distance against 0.5. For example, an offset of (0.5, 0.4, 0) gives
            // 0.41, so the node reports SUCCESS.
            if(pos_to_arena.sqrMagnitude < 0.5f)
            {
                return BHS.SUCCESS;
            }

            // This local shadows the field; FindPointer updates the field itself.
            VFX pointer = this.FindPointer();
            if(pointer == null)
            {
                return BHS.RUNNING;
            }

            // Forced mode taps exactly at the pointer position.
            if(conf.force == 1)
            {
                UnityEngine.Vector3 pointer_pos = pointer.transform.position;
                G.self.GroundPosTap(pointer_pos);
            }
            else
            {
                UnityEngine.Vector3 pointer_pos = pointer.transform.position;

                UnityEngine.Vector3 claster_to_pointer_pos = pointer_pos - npc_pos;

                UnityEngine.Vector3 rnd = new UnityEngine.Vector3(UnityEngine.Random.value * 2 - 1, UnityEngine.Random.value * 2 - 1, UnityEngine.Random.value * 2 - 1);

                // Non-forced mode taps at 80% of the x and y offset toward the pointer, with z
                // unscaled, plus a random jitter in [-1, 1] on each axis. An agent at (0,0,0) and
                // a pointer at (10,5,2) give (8,4,2) before the jitter is added.
                claster_to_pointer_pos.Scale(new UnityEngine.Vector3(0.8f, 0.8f, 1.0f));
                G.self.GroundPosTap(npc_pos + claster_to_pointer_pos + rnd);
            }

            // The node stays RUNNING even after a tap; it only succeeds once the distance check
            // passes on a later tick.
            return BHS.RUNNING;
        }

        /// <summary>
        /// Scans G.self.vfxs in order and keeps the first object named exactly "pointer(Clone)".
        /// </summary>
        private VFX FindPointer()
        {
            for(int i = 0; i < G.self.vfxs.Count; ++i)
            {
                if(G.self.vfxs[i].gameObject.name == "pointer(Clone)")
                {
                    pointer = G.self.vfxs[i];
                    break;
                }
            }

            return pointer;
        }
    }

    /// <summary>
    /// Walks the agent toward the chest whose index is stored in Memory. It stops with SUCCESS when
    /// it gets close or once its tap budget is used up.
    /// </summary>
    public class Node_Script_GotoLootChest : ScriptNode<Script_GotoLootChest>
    {
        public Node_Script_GotoLootChest() { }

        private const int max_try_count = 25;
        /// <summary>
        /// Counts issued taps and is not reset anywhere in this class, so it builds up across
        /// executions of the same instance. After 26 taps it exceeds max_try_count and every later
        /// call returns SUCCESS immediately.
        /// </summary>
        private int try_count;

        private Chest chest;

        public override BHS execute(System.Object agent)
        {
            if(try_count > max_try_count)
            {
                return BHS.SUCCESS;
            }

            // Despite its name, `_chest` holds the agent's Character component; its position is
            // where the tap vector starts.
            var _chest = agent.AsComponent<Character>();

            // This local shadows the field of the same name, which FindChest also sets.
            var chest = this.FindChest(agent);
            if(chest == null)
            {
                return BHS.FAILURE;
            }

            // The node waits while the agent already has a walk target, so taps are not stacked.
            if(_chest.HasGoPos())
            {
                return BHS.RUNNING;
            }

            UnityEngine.Vector3 chest_pos = _chest.transform.position;

            UnityEngine.Vector3 pos_to_chest = chest.transform.position - chest_pos;
            // The threshold of 12 is a squared distance, which is about 3.46 units.
            if(pos_to_chest.sqrMagnitude < 12)
            {
                return BHS.SUCCESS;
            }

            UnityEngine.Vector3 rnd = new UnityEngine.Vector3(UnityEngine.Random.value * 2 - 1, UnityEngine.Random.value * 2 - 1, UnityEngine.Random.value * 2 - 1);

            // Uses the same scaling as GotoActiveArena: 80% of the x and y offset, z unchanged,
            // plus jitter in [-1, 1].
            pos_to_chest.Scale(new UnityEngine.Vector3(0.8f, 0.8f, 1.0f));

            G.self.GroundPosTap(chest_pos + pos_to_chest + rnd);
            ++this.try_count;

            return BHS.RUNNING;
        }

        /// <summary>
        /// Reads the string stored under conf.chest_var and parses it as an index, so "3" selects
        /// chests[3]. int.Parse throws on text that is not a number.
        /// </summary>
        private Chest FindChest(System.Object agent)
        {
            var mem = agent.AsComponent<Memory>();

            int chest_idx = int.Parse(mem.Get(conf.chest_var).s);

            this.chest = G.self.chests[chest_idx];

            return this.chest;
        }
    }

    /// <summary>
    /// Taps a random point within [-1, 1] on each axis of the agent's position. It reports SUCCESS
    /// immediately, without waiting for any movement.
    /// </summary>
    public class Node_Script_GotoNearSelfRand : ScriptNode<Script_GotoNearSelfRand>
    {
        public Node_Script_GotoNearSelfRand() { }

        public override BHS execute(System.Object agent)
        {
            var npc = agent.AsComponent<Character>();
            UnityEngine.Vector3 npc_pos = npc.transform.position;

            UnityEngine.Vector3 rnd = new UnityEngine.Vector3(UnityEngine.Random.value * 2 - 1, UnityEngine.Random.value * 2 - 1, UnityEngine.Random.value * 2 - 1);
            G.self.GroundPosTap(npc_pos + rnd);

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Clicks a named child of the UI prefab. While the button is missing or inactive the node
    /// stays RUNNING, so it waits for the button to appear.
    /// </summary>
    public class Node_Script_ClickUIButton : ScriptNode<Script_ClickUIButton>
    {
        public Node_Script_ClickUIButton() { }

        public override BHS execute(System.Object agent)
        {
            var ui = UI.Find(conf.ui_prefab);
            if(ui == null)
            {
                return BHS.FAILURE;
            }

            string btn_name = conf.button;

            // When conf.button is empty, the button name is taken from the agent's Memory under
            // conf.button_var.
            if(btn_name.Length == 0)
            {
                var blk = agent.AsComponent<Memory>();
                btn_name = (string)blk.Get(conf.button_var);
            }

            UnityEngine.GameObject btn = ui.FindChild(btn_name);
            if(btn == null || !btn.activeInHierarchy)
            {
                return BHS.RUNNING;
            }

            // Unity's SendMessage calls every OnClick method on the components of that GameObject.
            btn.SendMessage("OnClick");
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Unlike ClickUIButton, this node has no Memory fallback and never returns RUNNING: a missing
    /// UI, an empty name or an absent or inactive button all give FAILURE.
    /// </summary>
    public class Node_Script_UIButtonIsActive : ScriptNode<Script_UIButtonIsActive>
    {
        public Node_Script_UIButtonIsActive() { }

        public override BHS execute(System.Object agent)
        {
            var ui = UI.Find(conf.ui_prefab);
            if(ui == null)
            {
                return BHS.FAILURE;
            }

            string btn_name = conf.button;
            if(btn_name.Length == 0)
            {
                return BHS.FAILURE;
            }

            UnityEngine.GameObject btn = ui.FindChild(btn_name);
            if(btn == null || !btn.activeInHierarchy)
            {
                return BHS.FAILURE;
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Writes conf.text into the UIInput on the child named conf.name and submits it. The node
    /// stays RUNNING while the element is missing or inactive, and fails when the element has no
    /// UIInput.
    /// </summary>
    public class Node_Script_SetUIInput : ScriptNode<Script_SetUIInput>
    {
        public Node_Script_SetUIInput() { }

        public override BHS execute(System.Object agent)
        {
            var ui = UI.Find(conf.ui_prefab);
            if(ui == null)
            {
                return BHS.FAILURE;
            }

            UnityEngine.GameObject el = ui.FindChild(conf.name);
            if(el == null || !el.activeInHierarchy)
            {
                return BHS.RUNNING;
            }

            global::UIInput input = el.GetComponent<global::UIInput>();
            if(input == null)
            {
                return BHS.FAILURE;
            }

            // The value is set before Submit so that submission sees the new text.
            input.value = conf.text;
            input.Submit();

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Stores the index of the first loot whose auto_collect_ttl is 0 or less. With ttl values [2,
    /// 0] it stores "1". When the list is empty or every loot has a positive ttl, the node fails.
    /// </summary>
    public class Node_Script_LookAroundForLoot : ScriptNode<Script_LookAroundForLoot>
    {
        public Node_Script_LookAroundForLoot() { }

        public override BHS execute(System.Object agent)
        {
            var blk = agent.AsComponent<Memory>();

            for(int i = 0; i < G.self.loots.Count; ++i)
            {
                var loot = G.self.loots[i];
                if(loot.auto_collect_ttl > 0)
                {
                    continue;
                }

                blk.Set(conf.out_var, i.ToString());
                return BHS.SUCCESS;
            }

            return BHS.FAILURE;
        }
    }

    /// <summary>
    /// Reads a loot index from Memory and clicks that loot's icon once the loot is interactive and
    /// its icon is shown.
    /// </summary>
    public class Node_Script_PickUpLoot : ScriptNode<Script_PickUpLoot> {
        public Node_Script_PickUpLoot() { }

        public override BHS execute(System.Object agent)
        {
            var mem = agent.AsComponent<Memory>();

            string loot_idx = (string)mem.Get(conf.item_var);

            // The stored value is expected to be a decimal index string, like the ones
            // LookAroundForLoot writes.
            int idx = int.Parse(loot_idx);

            // The loot list can change between the ticks of a tree, so the index is checked
            // against the current count.
            if(idx >= G.self.loots.Count)
            {
                return BHS.FAILURE;
            }

            var loot = G.self.loots[idx];
            if(loot == null)
            {
                return BHS.FAILURE;
            }

            // The next three checks wait with RUNNING until the loot is interactive, has an icon
            // and the icon is active; each is checked again on the following tick.
            if(!loot.is_interactive)
            {
                return BHS.RUNNING;
            }

            if(loot.icon == null)
            {
                return BHS.RUNNING;
            }

            if(!loot.icon.gameObject.activeSelf)
            {
                return BHS.RUNNING;
            }

            loot.icon.SendMessage("OnClick");

            // After the click, loot that is dead and not flying gives FAILURE; in every other case
            // the click counts as SUCCESS.
            if(!loot.is_flying && loot.is_dead)
            {
                return BHS.FAILURE;
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Scans inventory slots in order and stores the index of the first item worth equipping. A
    /// better potion, a free and compatible equipment slot, or a positive comparison score each
    /// qualify.
    /// </summary>
    public class Node_Script_SelectItemToEquip : ScriptNode<Script_SelectItemToEquip>
    {
        public Node_Script_SelectItemToEquip() { }

        public override BHS execute(System.Object agent)
        {
            var inv = agent.AsComponent<Inventory>();
            var eq = agent.AsComponent<Equipment>();
            var blk = agent.AsComponent<Memory>();
            for(int i = 0; i < inv.TOTAL_SLOTS; ++i)
            {
                var item = inv.GetSlot(i);
                // A slot with neither proto nor stock is empty.
                if(item.proto == null && item.stock == null)
                {
                    continue;
                }

                if(!item.CanBeEquipped())
                {
                    continue;
                }

                // A potion is chosen when there is no potion slot, the slot is empty, or the
                // equipped potion restores less (50 against a candidate's 80, say). A potion that
                // is not better falls through to the later checks.
                if(item.stock is ProtoPotion)
                {
                    ProtoPotion potion_cand = item.stock as ProtoPotion;
                    EquipmentSlot slot = eq.FindSlot(EnumEquipmentSlot.potion);
                    if(slot == null || slot.Empty())
                    {
                        blk.Set(conf.out_var, i.ToString());
                        return BHS.SUCCESS;
                    }
                    else
                    {
                        ProtoPotion eq_pot = slot.item.stock as ProtoPotion;
                        if(eq_pot.restores_amount < potion_cand.restores_amount)
                        {
                            blk.Set(conf.out_var, i.ToString());
                            return BHS.SUCCESS;
                        }
                    }
                }
                
                if(item.proto != null)
                {
                    EquipmentSlot slot = eq.FindSlot(item.proto.equipment_slot);
                    // A missing slot also qualifies the item. An existing slot qualifies only when
                    // it is empty and CheckCompat accepts the item.
                    if(slot == null || (slot.Empty() && eq.CheckCompat(item)))
                    {
                        blk.Set(conf.out_var, i.ToString());
                        return BHS.SUCCESS;
                    }
                }

                // The last test: a score above 0 selects the item, while 0 or a negative score
                // skips it.
                float best_is_better = CompareInventoryItems.CompareToEquipped(item);
                if(best_is_better <= 0)
                {
                    continue;
                }

                blk.Set(conf.out_var, i.ToString());
                return BHS.SUCCESS;
            }

            return BHS.FAILURE;
        }
    }
    

    /// <summary>
    /// Tries each item that has a proto as an ability. The first item for which
    /// EquipIfHaveEmptySlots returns an empty collection is consumed from the inventory and gives
    /// SUCCESS.
    /// </summary>
    public class Node_Script_TryEquipAnyAbilityFromInventory : ScriptNode<Script_TryEquipAnyAbilityFromInventory>
    {
        public Node_Script_TryEquipAnyAbilityFromInventory() { }

        public override BHS execute(System.Object agent)
        {
            var comp = agent.AsComponent<Character>();
            var inv = agent.AsComponent<Inventory>();

            for(int i = 0; i < inv.TOTAL_SLOTS; ++i)
            {
                var item = inv.GetSlot(i);
                if(item.proto == null)
                {
                    continue;
                }

                var procs = comp.abilities.EquipIfHaveEmptySlots(item);
                if(procs.IsEmpty())
                {
                    inv.ConsumeItem(item);
                    return BHS.SUCCESS;
                }
            }

            return BHS.FAILURE;
        }
    }

    /// <summary>
    /// Reads a slot index from Memory, finds the UI slot that shows the same item in an EquipmentUI
    /// or ShopUI, clicks it and then clears the variable.
    /// </summary>
    public class Node_Script_ClickUIInventorySlot : ScriptNode<Script_ClickUIInventorySlot>
    {
        public Node_Script_ClickUIInventorySlot() { }

        public override BHS execute(System.Object agent)
        {
            var mem = agent.AsComponent<Memory>();

            string n = mem.Get(conf.item_var).s;

            int slot = int.Parse(n);

            var ui = UI.Find(this.conf.ui_prefab);
            if(ui == null)
            {
                return BHS.FAILURE;
            }

            var inv = agent.AsComponent<Inventory>();
            var item = inv.GetSlot(slot);

            UnityEngine.GameObject btn = null;
                    
            // Only these two UI types are handled; for any other UI, btn stays null and the node
            // fails.
            EquipmentUI eui = ui as EquipmentUI;
            ShopUI sui = ui as ShopUI;
            if(eui != null)
            {
                btn = this.FindSlotWithItem(eui.ev.inv_view, item);
            }
            else if(sui != null)
            {
                btn = this.FindSlotWithItem(sui.inv_view, item);
            }   

            if(btn == null)
            {
                return BHS.FAILURE;
            }

            btn.SendMessage("OnClick");
            // The variable is cleared only after a click, so when the node fails the index stays
            // available for a retry.
            mem.Unset(conf.item_var);

            return BHS.SUCCESS;
        }

        /// <summary>
        /// Returns the first view slot whose InventoryItemRef holds an item that IsEqual to the
        /// given one. Slots without that component are skipped, and null is returned when nothing
        /// matches.
        /// </summary>
        private UnityEngine.GameObject FindSlotWithItem<Wnd, DragDropBhv>(InventoryView<Wnd, DragDropBhv> inv_view, InventoryItem item)
            where Wnd : UIWindowBase
            where DragDropBhv : DragDropInGameItem
        {
            for(int i = 0; i < inv_view.slots.Count; ++i)
            {
                var itemRef = inv_view.slots[i].GetComponent<InventoryItemRef>();
                if(itemRef == null)
                {
                    continue;
                }
                
                if(!itemRef.item.IsEqual(item))
                {
                    continue;
                }
                
                return inv_view.slots[i];
            }

            return null;
        }
    }

    /// <summary>
    /// Stores the index of the first interactive chest whose position the world camera reports as
    /// in bounds; fails when there is none.
    /// </summary>
    public class Node_Script_CheckForLootChest : ScriptNode<Script_CheckForLootChest>
    {
        public Node_Script_CheckForLootChest() { }

        public override BHS execute(System.Object agent)
        {
            var mem = agent.AsComponent<Memory>();

            for(int i = 0; i < G.self.chests.Count; ++i)
            {
                var chest = G.self.chests[i];
                if(!chest.is_interactive)
                {
                    continue;
                }

                bool inbounds = G.self.wcamera.IsInBounds(chest.transform.position);
                if(inbounds)
                {
                    mem.Set(conf.out_var, i.ToString());
                    return BHS.SUCCESS;
                }
            }

            return BHS.FAILURE;
        }
    }

    /// <summary>
    /// Interacts with the chest at the stored index, then clears the variable so that a later run
    /// needs a fresh selection.
    /// </summary>
    public class Node_Script_OpenLootChest : ScriptNode<Script_OpenLootChest>
    {
        public Node_Script_OpenLootChest() { }

        public override BHS execute(System.Object agent)
        {
            var mem = agent.AsComponent<Memory>();

            string chest_idx = mem.Get(conf.chest_var).s;

            int idx = int.Parse(chest_idx);

            Chest chest = G.self.chests[idx];
            if(chest == null)
            {
                return BHS.FAILURE;
            }

            chest.Interact();
            mem.Unset(conf.chest_var);

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Writes the amount in the target's potion slot to conf.var as an int, not as a string. The
    /// amount is 0 when there is no potion slot or it is empty.
    /// </summary>
    public class Node_Script_GetPotionCount : ScriptNode<Script_GetPotionCount>
    {
        public Node_Script_GetPotionCount() { }

        public override BHS execute(System.Object agent)
        {
            // Here the agent is cast to a GameObject, which is used both to resolve conf.target
            // and to get Memory.
            UnityEngine.GameObject ago = (agent as UnityEngine.GameObject);

            var target = TargetUtils.Resolve(conf.target, ago).AsComponent<Character>();

            var mem = ago.AsComponent<Memory>();

            int out_didx = 0;
            var slot = target.equipment.FindSlot(EnumEquipmentSlot.potion);
            if(slot != null && !slot.Empty())
            {
                out_didx = slot.item.amount;
            }

            mem.Set(conf.var, out_didx);
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Checks the player's healing ability, not the agent's. The node fails when there is no
    /// healing ability or it is cooling down.
    /// </summary>
    public class Node_Script_IsHealingPotionReady : ScriptNode<Script_IsHealingPotionReady>
    {
        public Node_Script_IsHealingPotionReady() { }

        public override BHS execute(System.Object agent)
        {
            var abl = G.self.player.abilities.GetHealing();
            if(abl == null)
            {
                return BHS.FAILURE;
            }

            if(abl.is_cooling)
            {
                return BHS.FAILURE;
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Works on the map UI. It clicks the highlighted spot, but when that spot is a gate that
    /// cannot be opened for free, it instead clicks the visible, enterable dungeon spot with the
    /// fewest difficults_done.
    /// </summary>
    public class Node_Script_SelectNextDungeon : ScriptNode<Script_SelectNextDungeon>
    {
        public Node_Script_SelectNextDungeon() { }

        /// <summary>
        /// Remembers the last clicked highlight so that the same spot is clicked once, not on every
        /// tick; a new click happens only when the highlight changes.
        /// </summary>
        private UnityEngine.GameObject last_highligh_spot;

        public override BHS execute(System.Object agent)
        {
            var ui = UI.Find<MapUI>();
            if(ui == null)
            {
                return BHS.FAILURE;
            }
            
            if(ui.highlight_spot == null)
            {
                return BHS.FAILURE;
            }

            var loc = ui.highlight_spot.GetComponent<ConfComponent>().conf as ProtoBaseLocation;
            // The node stays RUNNING until the highlighted spot becomes active.
            if(!ui.highlight_spot.activeSelf)
            {
                return BHS.RUNNING;
            }
            
            if(loc is ProtoGate)
            {
                var gate = WorldNavigator.FindGate(loc.id);
                if(!ui.completion_info.CanOpenForFree(gate))
                {
                    UnityEngine.GameObject cand = null;

                    ConfWorld conf = WorldNavigator.GetConfig();
                    for(int i = 0; i < conf.regions.Count; ++i)
                    {
                        ProtoWorldRegion reg  = G.conf.Get<ProtoWorldRegion>(conf.regions[i]);
                        for(int j = 0; j < reg.locations.Count; ++j)
                        {
                            ProtoBaseLocation loc2 = G.conf.Get<ProtoBaseLocation>(reg.locations[j]);
                            // Locations without a map_id are skipped.
                            if(loc2.map_id.Length == 0)
                            {
                                continue;
                            }

                            if(loc2 is ProtoDungeon)
                            {
                                var d = (WorldNavigator.FindDungeon(loc2.id) as Dungeon);
                                var d_spot = ui.Loc2Spot(loc2);
                                if(!d_spot.activeSelf)
                                {
                                    continue;
                                }

                                bool canenter = ui.completion_info.CanEnter(d);
                                // MapUI.unlock_all lets the search include dungeons that CanEnter
                                // rejects.
                                if(!canenter && !MapUI.unlock_all)
                                {
                                    continue;
                                }
                                
                                // The candidate is replaced only by a dungeon with strictly fewer
                                // difficults_done. A candidate at 3 is replaced by a dungeon at 1,
                                // while on a tie at 2 the earlier dungeon in region and location
                                // order stays.
                                if(cand != null)
                                {
                                    Dungeon cand_d = WorldNavigator.FindDungeon(cand.GetComponent<ConfComponent>().conf.id) as Dungeon;
                                    if(cand_d.difficults_done > d.difficults_done)
                                    {
                                        cand = d_spot;
                                    }
                                }
                                else
                                {
                                    cand = d_spot;
                                }
                            }
                        }
                    }

                    if(cand == null)
                    {
                        return BHS.FAILURE;
                    }

                    cand.SendMessage("OnClick");
                    return BHS.SUCCESS;
                }
            }

            if(last_highligh_spot == null || last_highligh_spot != ui.highlight_spot)
            {
                ui.highlight_spot.SendMessage("OnClick");
                last_highligh_spot = ui.highlight_spot;
            }

            // A gate that can be opened for free keeps the node RUNNING after the click; any other
            // location gives SUCCESS.
            if(loc is ProtoGate)
            {
                return BHS.RUNNING;
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Clicks the MainUI button "slots/slot" + conf.slot_num (slot 2 gives "slots/slot2") when the
    /// ability mapped to that slot exists and is not cooling down.
    /// </summary>
    public class Node_Script_UseAbility : ScriptNode<Script_UseAbility>
    {
        public Node_Script_UseAbility() { }

        public override BHS execute(System.Object agent)
        {
            var _abl = GetAbilityInSlot(conf.slot_num);
            if(_abl == null)
            {
                return BHS.FAILURE;
            }

            if(_abl.is_cooling)
            {
                return BHS.FAILURE;
            }

            var ui = UI.Find<MainUI>();
            if(ui == null)
            {
                return BHS.FAILURE;
            }

            var btn = ui.FindChild("slots/slot" + conf.slot_num);
            if(btn == null)
            {
                return BHS.FAILURE;
            }

            btn.SendMessage("OnClick");
            return BHS.SUCCESS;
        }

        /// <summary>
        /// Slot numbers count ability positions from 1, skipping healing abilities; null entries
        /// still take a number. With At(0) healing, At(1)=A, At(2) null and At(3)=B, slot 1 gives
        /// A, slot 2 gives null and slot 3 gives B. A slot_num of 0 or above Abilities.MAX gives
        /// null.
        /// </summary>
        private Ability GetAbilityInSlot(uint slot_num)
        {
            int did = 0;
            for(int i = 0; i < Abilities.MAX; ++did)
            {
                Ability cand = G.self.player.abilities.At(did);
                if(cand != null && cand.is_healing)
                {
                    continue;
                }

                ++i;

                if(i == slot_num)
                {
                    return cand;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Compares the ratio of busy slots to total slots with fullness_percent, read as a fraction:
    /// 18 of 20 slots gives 0.9, which meets 0.9. The float cast matters, because integer division
    /// would give 0 here.
    /// </summary>
    public class Node_Script_IsInventoryAboutToBeFull : ScriptNode<Script_IsInventoryAboutToBeFull>
    {
        public Node_Script_IsInventoryAboutToBeFull() { }

        public override BHS execute(System.Object agent)
        {
            var inv = agent.AsComponent<Inventory>();

            int busy_slots = inv.CountBusySlots();
            if((float)busy_slots / inv.TOTAL_SLOTS >= conf.fullness_percent)
            {
                return BHS.SUCCESS;
            }

            return BHS.FAILURE;
        }
    }

    /// <summary>
    /// Succeeds when the inventory reports at least one upgrade slot.
    /// </summary>
    public class Node_Script_HasInventoryUpgrade : ScriptNode<Script_HasInventoryUpgrade>
    {
        public Node_Script_HasInventoryUpgrade() { }

        public override BHS execute(System.Object agent)
        {
            var inv = agent.AsComponent<Inventory>();

            int u_c = inv.UpgradeSlotsCount();
            if(u_c <= 0)
            {
                return BHS.FAILURE;
            }

            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Does not click anything itself. It looks up conf.scene_path under the current location and
    /// hands that object's UserInteractiveObject to G.self.forced_user_interaction_trigger.
    /// </summary>
    public class Node_Script_ClickTownObject : ScriptNode<Script_ClickTownObject>
    {
        public Node_Script_ClickTownObject() { }

        public override BHS execute(System.Object agent)
        {
            UnityEngine.GameObject obj = G.self.curr_loc.gameObject.FindChild(conf.scene_path);
            if(obj == null)
            {
                return BHS.FAILURE;
            }

            UserInteractiveObject uio = obj.GetComponent<UserInteractiveObject>();
            if(uio == null)
            {
                return BHS.FAILURE;
            }
            
            G.self.forced_user_interaction_trigger = uio;
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Stores the index of the first slot whose item has a proto; items that have only stock are
    /// skipped.
    /// </summary>
    public class Node_Script_SelectItemToSell : ScriptNode<Script_SelectItemToSell>
    {
        public Node_Script_SelectItemToSell() { }

        public override BHS execute(System.Object agent)
        {
            var inv = agent.AsComponent<Inventory>();
            var blk = agent.AsComponent<Memory>();

            for(int i = 0; i < inv.TOTAL_SLOTS; ++i)
            {
                var item = inv.GetSlot(i);
                if(item.proto == null)
                {
                    continue;
                }

                blk.Set(conf.out_var, i.ToString());
                return BHS.SUCCESS;
            }
        
            return BHS.FAILURE;
        }
    }

    /// <summary>
    /// Optionally forces the target's level, equips a weapon type and, for that type, an optional
    /// equipment set. A level or set id of 0 or less means no change.
    /// </summary>
    public class Node_Script_LevelAndEquipment : ScriptNode<Script_LevelAndEquipment>
    {
        public Node_Script_LevelAndEquipment() { }

        public override BHS execute(System.Object agent)
        {
            UnityEngine.GameObject ago = (agent as UnityEngine.GameObject);

            Character player = TargetUtils.Resolve(conf.target, ago).AsComponent<Character>();

            EnumWeaponType weapon_type = conf.weapon_type;
            if(conf.level > 0)
            {
                player.xp.ForceLevel(conf.level);
            }

            if(weapon_type == EnumWeaponType.NONE)
            {
                // Unity's integer Random.Range excludes its maximum, so this picks 1, 2 or 3 with
                // equal chance, giving melee, ranged or magic.
                int rand_i = UnityEngine.Random.Range(1, 4);
                if(rand_i == 1)
                {
                    weapon_type = EnumWeaponType.MELEE;
                }
                else if(rand_i == 2)
                {
                    weapon_type = EnumWeaponType.RANGED;
                }
                else if(rand_i == 3)
                {
                    weapon_type = EnumWeaponType.MAGIC;
                }
            }

            Cheats.Equip(player, weapon_type);

            // Weapon types other than these three only get the base Cheats.Equip.
            switch(weapon_type)
            {
                case EnumWeaponType.MELEE:
                {
                    if(conf.equip_superset_for_melee > 0)
                    {
                        Cheats.EquipSet(player, conf.equip_superset_for_melee);
                    }
                    break;
                }
                
                case EnumWeaponType.RANGED:
                {
                    if(conf.equip_superset_for_archer > 0)
                    {
                        Cheats.EquipSet(player, conf.equip_superset_for_archer);
                    }
                    break;
                }

                case EnumWeaponType.MAGIC:
                {
                    if(conf.equip_superset_for_wizard > 0)
                    {
                        Cheats.EquipSet(player, conf.equip_superset_for_wizard);
                    }
                     break;
                }
            }
            
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Succeeds only when every dungeon that is not hidden, across all regions, can be entered and
    /// has exactly Dungeon.MAX_STARS. The first dungeon that fails either test ends the scan with
    /// FAILURE, and locations that are not dungeons are ignored.
    /// </summary>
    public class Node_Script_IsGameOver : ScriptNode<Script_IsGameOver>
    {
        public Node_Script_IsGameOver() { }

        public override BHS execute(System.Object agent)
        {
            GameCompletionInfo completion_info = WorldNavigator.CalculateCompletion();

            ConfWorld conf = WorldNavigator.GetConfig();
            for(int i = 0; i < conf.regions.Count; ++i)
            {
                ProtoWorldRegion reg  = G.conf.Get<ProtoWorldRegion>(conf.regions[i]);
                for(int j = 0; j < reg.locations.Count; ++j)
                {
                    ProtoBaseLocation loc = G.conf.Get<ProtoBaseLocation>(reg.locations[j]);
                    if(loc is ProtoDungeon)
                    {
                        var d = (WorldNavigator.FindDungeon(loc.id) as Dungeon);
                        if((d.proto as ProtoBaseDungeon).hidden > 0)
                        {
                            continue;
                        }

                        bool canenter = completion_info.CanEnter(d);
                        if(!canenter)
                        {
                            return BHS.FAILURE;
                        }
                            
                        if(d.difficults_done != Dungeon.MAX_STARS)
                        {
                            return BHS.FAILURE;
                        }
                    }
                }
            }

            return BHS.SUCCESS;
        }
    }
    

    /// <summary>
    /// execute does nothing beyond reporting SUCCESS; the same is true for ResetGame, BotWarning
    /// and BotFinishGame below.
    /// </summary>
    public class Node_Script_EditorPause : ScriptNode<Script_EditorPause>
    {
        public Node_Script_EditorPause() { }

        public override BHS execute(System.Object agent)
        {
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Unity ignores Application.Quit while running in the editor, so there the node simply
    /// succeeds.
    /// </summary>
    public class Node_Script_EditorStop : ScriptNode<Script_EditorStop>
    {
        public Node_Script_EditorStop() { }

        public override BHS execute(System.Object agent)
        {
            UnityEngine.Application.Quit();
            return BHS.SUCCESS;
        }
    }

    public class Node_Script_ResetGame : ScriptNode<Script_ResetGame>
    {
        public Node_Script_ResetGame() { }

        public override BHS execute(System.Object agent)
        {
            return BHS.SUCCESS;
        }
    }

    public class Node_Script_BotWarning : ScriptNode<Script_BotWarning>
    {
        public Node_Script_BotWarning() { }

        public override BHS execute(System.Object agent)
        {
            return BHS.SUCCESS;
        }
    }

    public class Node_Script_BotFinishGame : ScriptNode<Script_BotFinishGame>
    {
        public Node_Script_BotFinishGame() { }

        public override BHS execute(System.Object agent)
        {
            return BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Calls G.CommitNewPlayer on each execution and reports SUCCESS.
    /// </summary>
    public class Node_Script_CommitNewPlayer : ScriptNode<Script_CommitNewPlayer>
    {
        public Node_Script_CommitNewPlayer() { }

        public override BHS execute(System.Object agent)
        {
            G.CommitNewPlayer();
            return BHS.SUCCESS;
        }
    }
}
