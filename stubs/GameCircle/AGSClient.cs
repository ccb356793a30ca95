// Stands in for Amazon GameCircle (AGSClient, AGSPlayerClient, AGSAchievementsClient): the service
// comes up for a local stand-in player; achievement progress is kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameCircleManager : MonoBehaviour
{
}

public class AGSPlayer
{
    public string playerId;
    public string alias;
}

public class AGSRequestPlayerResponse
{
    public string error;
    public AGSPlayer player;
}

public static class AGSClient
{
    public static event Action ServiceReadyEvent;
    public static event Action<string> ServiceNotReadyEvent;

    static bool ready;

    public static bool IsServiceReady()
    {
        return ready;
    }

    public static void Init(bool logging, bool apiKeyCheckEnabled, bool crashReportEnabled)
    {
        NativeBridge.Answer(delegate {
            ready = true;
            if (ServiceReadyEvent != null)
                ServiceReadyEvent();
        });
    }

    public static void ShowSignInPage()
    {
    }
}

public static class AGSPlayerClient
{
    public static event Action<AGSRequestPlayerResponse> RequestLocalPlayerCompleted;

    public static void RequestLocalPlayer()
    {
        NativeBridge.Answer(delegate {
            var resp = new AGSRequestPlayerResponse();
            if (AGSClient.IsServiceReady())
                resp.player = new AGSPlayer { playerId = "amzn1.gc.player.STANDIN0001", alias = "Player" };
            else
                resp.error = "SERVICE_NOT_READY";
            if (RequestLocalPlayerCompleted != null)
                RequestLocalPlayerCompleted(resp);
        });
    }
}

public static class AGSAchievementsClient
{
    public static readonly Dictionary<string, float> progress = new Dictionary<string, float>();

    public static void UpdateAchievementProgress(string achievement_id, float percent)
    {
        if (AGSClient.IsServiceReady())
            progress[achievement_id] = percent;
    }
}
