/*
 * Holds the runtime state of one ability: its proto, its cooldown counters, a hold flag and an
 * index.
 */
namespace game
{
    public class Ability 
    {
        public ProtoAbility proto;
        
        public uint cooldown_total_ms;
        public uint cooldown_ms;

        public bool is_holded {
            get { return hold_is_active; }
            set { hold_is_active = value; }
        }
        public bool is_cooling {
            get { return cooldown_ms != 0; }
        }
        public bool is_consumable {
            get { return proto.consumes != 0; }
        }
        public bool is_healing {
            get { return proto.takes_healing_slot != 0; }
        }
        
        private bool hold_is_active;
        public bool required_items_equipped = true;
        public int index = -1;
 
#region Methods
                
        public float GetCooldownPercent()
        {
            // Remaining share of the cooldown, 0 when not cooling: 1500 of 3000 ms left gives 0.5.
            // cooldown_total_ms must be nonzero whenever cooldown_ms is.
            return is_cooling ? (float)cooldown_ms / cooldown_total_ms : 0f;
        }
        
#endregion
    }
}
