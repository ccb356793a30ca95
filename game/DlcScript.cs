using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// A pack of scripts (ConfDlcItem.script): the other packs its scripts load.
    /// </summary>
    public class DlcScript : UnityEngine.Object
    {
        public List<ConfDlcItem> dlc = new List<ConfDlcItem>();
    }
}
