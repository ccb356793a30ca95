// Stands in for Ultimate Mobile's game service (Google Play Games / Game Center): connecting signs
// in a local stand-in player; achievements unlock with no service to show them.
using System;

public enum UM_ConnectionState
{
    UNDEFINED,
    CONNECTING,
    CONNECTED,
    DISCONNECTED
}

public class UM_Player
{
    public string PlayerId;
    public string Name;

    public UM_Player(string id, string name)
    {
        PlayerId = id;
        Name = name;
    }
}

public class UM_GameServiceManager
{
    public static event Action OnPlayerConnected;
    public static event Action OnPlayerDisconnected;

    static UM_GameServiceManager _instance;
    public static UM_GameServiceManager instance
    {
        get { return _instance ?? (_instance = new UM_GameServiceManager()); }
    }

    public UM_ConnectionState ConnectionSate { get; private set; }
    public UM_Player Player { get; private set; }

    public void Connect()
    {
        if (ConnectionSate == UM_ConnectionState.CONNECTED)
            return;
        ConnectionSate = UM_ConnectionState.CONNECTING;
        NativeBridge.Answer(delegate {
            ConnectionSate = UM_ConnectionState.CONNECTED;
            Player = new UM_Player("g10000000001", "Player");
            if (OnPlayerConnected != null)
                OnPlayerConnected();
        });
    }

    public void Disconnect()
    {
        NativeBridge.Answer(delegate {
            ConnectionSate = UM_ConnectionState.DISCONNECTED;
            Player = null;
            if (OnPlayerDisconnected != null)
                OnPlayerDisconnected();
        });
    }

    public void UnlockAchievement(string id)
    {
    }

    public void ResetAchievements()
    {
    }
}
