// Stands in for Android Native's push service and its settings asset: push registration itself
// goes through UM_NotificationController.
using UnityEngine;

public class GoogleCloudMessageService
{
    public bool inited { get; private set; }

    public void InitPushNotifications()
    {
        inited = true;
    }
}

public class AndroidNativeSettings
{
    static AndroidNativeSettings _instance;
    public static AndroidNativeSettings Instance
    {
        get { return _instance ?? (_instance = new AndroidNativeSettings()); }
    }

    public Texture2D LocalNotificationSmallIcon = new Texture2D(1, 1);
    public Texture2D PushNotificationSmallIcon = new Texture2D(1, 1);
}
