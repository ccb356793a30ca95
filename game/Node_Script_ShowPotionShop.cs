/*
 * Opens the potions window and succeeds on the same tick, not waiting for it to be closed.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowPotionShop **********/
public class Node_Script_ShowPotionShop : ScriptNode<Script_ShowPotionShop> {
    public Node_Script_ShowPotionShop() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        UI.Open<PotionsUI>();
        return bhl.BHS.SUCCESS;
    }
}

}
