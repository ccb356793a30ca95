/*
 * Wraps the AdColony plugin. Initialize registers the result callbacks and configures the SDK with
 * the game version and a store id chosen by platform. PlayVideo and PlayV4VCAd show a rewarded
 * video only when the zone reports one available.
 */
using UnityEngine;

namespace game
{
public class AdColonyVideo : MonoBehaviour
{
	public void Initialize()
	{
		// set delegates
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.OnV4VCResult = OnV4VCResult;

		string store_id = string.Empty;
		if (Platform.IsGoogle())
		{
			store_id = "google";
		}
		else if (Platform.IsAmazon())
		{
			store_id = "amazon";
		}
		else if (Platform.IsiOS())
		{
			store_id = "apple";
		}

		// store_id stays empty on platforms not matched above.
		string options = string.Format("version:{0},store:{1}", Settings.VERSION, store_id);
		AdColony.Configure(options, Settings.ADCOLONY_APP_ID, new string[] { Settings.ADCOLONY_ZONE_ID });
	}

    public void PlayV4VCAd(string zoneID, bool prePopup, bool postPopup)
    {
        if (AdColony.IsV4VCAvailable(zoneID))
        {
			// prePopup chooses an offer dialog before the video, and postPopup is passed through
			// to both calls.
			if(prePopup)
			{
            	AdColony.OfferV4VC(postPopup, zoneID);
			}
			else
			{
				AdColony.ShowV4VC(postPopup, zoneID);
			}
        }
    }

    public bool IsVideoReady()
    {
        return AdColony.IsV4VCAvailable(Settings.ADCOLONY_ZONE_ID);
    }

    public void PlayVideo() 
    {
        PlayV4VCAd(Settings.ADCOLONY_ZONE_ID, true, false);
    }


	private void OnVideoFinished(bool ad_was_shown)
	{
	}

	private void OnV4VCResult(bool success, string name, int amount)
	{
		if (success)
		{
			// A reward is shown only on success, with the amount cast to uint.
			AdColonyRewardUI.Show((uint)amount);
		}
	}
}
}
