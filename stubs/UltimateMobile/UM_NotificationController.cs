// Stands in for Ultimate Mobile's notifications: registering the device for push hands back a
// token, made once per run; local notifications are kept as a schedule in memory, and the log
// shows each one scheduled and their cancelling (the device's notices).
using System;
using System.Collections.Generic;

public class UM_PushRegistrationResult
{
    public bool IsSucceeded { get; private set; }
    public string deviceId { get; private set; }

    public UM_PushRegistrationResult(string device_id, bool ok)
    {
        deviceId = device_id;
        IsSucceeded = ok;
    }
}

public class UM_LocalNotification
{
    public int id;
    public string title;
    public string message;
    public DateTime fire_time;
}

public class UM_NotificationController : SA_Singleton<UM_NotificationController>
{
    public static event Action<UM_PushRegistrationResult> OnPushIdLoadResult;

    static string token;
    int last_id;
    public readonly List<UM_LocalNotification> scheduled = new List<UM_LocalNotification>();

    public void RetrieveDevicePushId()
    {
        if (token == null)
            token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        NativeBridge.Answer(delegate {
            if (OnPushIdLoadResult != null)
                OnPushIdLoadResult(new UM_PushRegistrationResult(token, true));
        });
    }

    public int ScheduleLocalNotification(string title, string message, int seconds)
    {
        var n = new UM_LocalNotification { id = ++last_id, title = title, message = message, fire_time = DateTime.UtcNow.AddSeconds(seconds) };
        scheduled.Add(n);
        UnityEngine.Debug.Log("local notification in " + seconds + " s: " + title + " " + message);
        return n.id;
    }

    public void CancelLocalNotification(int id)
    {
        scheduled.RemoveAll(n => n.id == id);
    }

    public void CancelAllLocalNotifications()
    {
        if (scheduled.Count > 0)
            UnityEngine.Debug.Log("local notifications cancelled: " + scheduled.Count);
        scheduled.Clear();
    }
}
