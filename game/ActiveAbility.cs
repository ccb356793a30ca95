namespace game
{
    /// <summary>
    /// An ability being used: the script running for it in the unit's AI and what to call when it
    /// ends.
    /// </summary>
    public class ActiveAbility
    {
        public delegate void OnFinishCb();

        public ProtoAbility proto;
        public int index;
        public bool is_primary;
        public bool is_autopilot;
        public bhl.BehaviorTreeNode script;
        public OnFinishCb OnFinish;
        public float time_stamp;
        public EnumAbilityStatus status;
    }
}
