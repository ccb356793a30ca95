namespace game {
    /// <summary>
    /// Seeds the random generator, so what follows repeats for the same value.
    /// </summary>
    public class Node_Script_SetRandomSeed : ScriptNode<Script_SetRandomSeed> {

        public override bhl.BHS execute(object agent) {
            UnityEngine.Random.seed = conf.value;
            return bhl.BHS.SUCCESS;
        }
    }
}
