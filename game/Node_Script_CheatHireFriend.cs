namespace game {
    /// <summary>
    /// Cheat: hires a generated friend of a random weapon type.
    /// </summary>
    public class Node_Script_CheatHireFriend : ScriptNode<Script_CheatHireFriend> {

        public override bhl.BHS execute(object agent) {
            Cheats.HireFriend((EnumWeaponType)UnityEngine.Random.Range(1, 4));
            return bhl.BHS.SUCCESS;
        }
    }
}
