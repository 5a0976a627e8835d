// Stand-in for the local-notification plugin (LocalNotification, LocalNotificationBG), the device's
// notification service: scheduled notifications are kept by id until cancelled, and logged.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification
{
    public static readonly Dictionary<int, (string title, string message, long delay)> Scheduled = new Dictionary<int, (string, string, long)>();

    public static void CancelNotification(int id)
    {
        Scheduled.Remove(id);
        Debug.Log("Notification " + id + " cancelled");
    }
}

public static class LocalNotificationBG
{
    public static void SendNotification(int id, long delay, string title, string message, bool sound, bool vibrate, bool lights, string bigIcon)
    {
        LocalNotification.Scheduled[id] = (title, message, delay);
        Debug.Log("Notification " + id + " " + title + ": " + message);
    }
}
