// Stand-in for Unity Analytics (UnityEngine.Analytics), an analytics service: custom events are
// kept and logged, nothing is sent anywhere.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static readonly List<(string name, IDictionary<string, object> data)> Events = new List<(string, IDictionary<string, object>)>();

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Events.Add((customEventName, eventData));
            Debug.Log("Analytics " + customEventName);
        }
    }
}
