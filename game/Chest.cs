/*
 * Chest entity that builds its loot, AI, memory, iso and nav-grid components in Init and destroys
 * them in OnRelease. Opening is gated by the AI state: Interact only proceeds from an interactive
 * state, moves the chest to OPENING and then runs the onInteract callbacks. Init must run before
 * Interact or is_interactive, since both read ai.
 */
using UnityEngine;
using System;

namespace game
{
    public class Chest : EntityRoot, IReleasable
    {
        public ProtoChest proto { get; private set; }
        public Animator anim { get; private set; }
        public AI ai { get; private set; }
        public Memory memory { get; private set; }
        public LootItems loot { get; private set; }
        public Iso iso { get; private set; }
        public NavGridOccupation nav_guo { get; private set; }

        public uint level;
        public bool chest_coop;
        /// <summary>
        /// READT_TO_INTERACT counts as interactive as well as INTERACT; every other state,
        /// including OPENING, does not.
        /// </summary>
        public bool is_interactive { get { return ai.state == EnumScriptState.INTERACT || ai.state == EnumScriptState.READT_TO_INTERACT; } }
        public bool is_discoverable = true;
        public Chest.OnInteract onInteract;
        public static readonly uint TOWN_CHEST_ID = Configs.ID("@chest/chest_town");

        public uint ntag;

        public void Init(ProtoChest _proto)
        {
            proto     = _proto;
            anim      = GetComponent<Animator>();
            loot      = this.NewComponent<LootItems>();

            ai        = this.NewComponent<AI>();
            ai.Init(proto.script);
            // Chests start interactive. Interact moves them to OPENING, which makes is_interactive
            // false, so a chest opens only once.
            ai.state  = EnumScriptState.INTERACT;

            memory    = this.NewComponent<Memory>();
            // The memory wraps the AI brain memory, so ai must be initialized before this line.
            memory.Init(ai.brain.memory);

            iso       = this.NewComponent<Iso>();

            nav_guo   = this.NewComponent<NavGridOccupation>();
            nav_guo.bounds_coeff = 1.6f;
            nav_guo.dist_threshold = 1f;
            nav_guo.make_unwalkable = true;

            // Every discoverable chest except the town chest increments the tutorial hint counter
            // when opened.
            if (proto.id != TOWN_CHEST_ID && is_discoverable)
            {
                onInteract += () =>
                              {
                                  G.self.pmemory.Add(new VarName("TUTORIAL_CHEST_HINTS_COUNT"), 1f);
                              };
            }
        }

        /// <summary>
        /// These are the components created in Init. proto and anim are not destructed here.
        /// </summary>
        public override void OnRelease()
        {
            EntityComponent.Destruct(loot);
            EntityComponent.Destruct(ai);
            EntityComponent.Destruct(memory);
            EntityComponent.Destruct(iso);
            EntityComponent.Destruct(nav_guo);
        }

        public void Interact()
        {
            if (!is_interactive) return;

            ai.state = EnumScriptState.OPENING;

            // Callbacks run after the state change, so is_interactive is already false inside them
            // and another Interact from a handler returns early.
            if (onInteract != null)
                onInteract();
        }

        public delegate void OnInteract();
    }
}
