// Stand-in for the local-notification plugin (LocalNotification, LocalNotificationBG), the device's
// notification service: scheduled notifications are kept by id until cancelled.
using System.Collections.Generic;

public static class LocalNotification
{
    public static readonly Dictionary<int, (string title, string message, long delay)> Scheduled = new Dictionary<int, (string, string, long)>();

    public static void CancelNotification(int id) { Scheduled.Remove(id); }
}

public static class LocalNotificationBG
{
    public static void SendNotification(int id, long delay, string title, string message, bool sound, bool vibrate, bool lights, string bigIcon)
    {
        LocalNotification.Scheduled[id] = (title, message, delay);
    }
}
