namespace game
{
    /// <summary>
    /// Builds the behaviour-tree node for one script config; ScriptRegistrator keeps one per config
    /// class name.
    /// </summary>
    public delegate bhl.BehaviorTreeNode ScriptCreator(ScriptBase conf);
}
