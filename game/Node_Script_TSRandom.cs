namespace game {
    /// <summary>
    /// Puts a random value in [0, 1] into var: in a treasure-search dungeon the next value of the
    /// room's reproducible stream, elsewhere a plain random one.
    /// </summary>
    public class Node_Script_TSRandom : ScriptNode<Script_TSRandom> {

        public override bhl.BHS execute(object agent) {
            TreasureSearchDungeon d = WorldNavigator.CurrentDungeon() as TreasureSearchDungeon;
            float value = d != null ? d.Random() : UnityEngine.Random.value;
            agent.AsComponent<Memory>().Set(conf.var, new DynVal(value));
            return bhl.BHS.SUCCESS;
        }
    }
}
