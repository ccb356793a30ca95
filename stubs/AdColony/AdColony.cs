// Stands in for the AdColony SDK: the network has no video to show, so no zone is ever available
// and a request to play one ends at once with no ad shown and no reward.
using System;

public static class AdColony
{
    public delegate void VideoFinishedDelegate(bool ad_was_shown);
    public delegate void V4VCResultDelegate(bool success, string name, int amount);

    public static VideoFinishedDelegate OnVideoFinished;
    public static V4VCResultDelegate OnV4VCResult;

    public static bool configured { get; private set; }

    public static void Configure(string app_version, string app_id, params string[] zone_ids)
    {
        configured = true;
    }

    public static bool IsV4VCAvailable(string zone_id)
    {
        return false;
    }

    public static bool ShowV4VC(bool popup_result, string zone_id)
    {
        EndUnshown();
        return false;
    }

    public static void OfferV4VC(bool popup_result, string zone_id)
    {
        EndUnshown();
    }

    static void EndUnshown()
    {
        NativeBridge.Answer(delegate {
            if (OnVideoFinished != null)
                OnVideoFinished(false);
        });
    }
}
