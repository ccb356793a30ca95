/*
 * Opens the shop window and succeeds immediately; nothing here checks whether the window actually
 * opened.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowShop **********/
public class Node_Script_ShowShop : ScriptNode<Script_ShowShop> {
    public Node_Script_ShowShop() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        UI.Open<ShopUI>();
        return bhl.BHS.SUCCESS;
    }
}

}
