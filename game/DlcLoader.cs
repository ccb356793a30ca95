using System.Collections;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Downloads a list of DLC packs into the asset cache for DlcTask, reporting (error, index,
    /// progress) as Assets.DownloadDLCs does.
    /// </summary>
    public class DlcLoader
    {
        public IEnumerator LoadAll(List<ConfDlcItem> dlcs, Assets.DownloadDLCsCb cb)
        {
            return Assets.DownloadDLCs(G.self, cb, dlcs);
        }
    }
}
