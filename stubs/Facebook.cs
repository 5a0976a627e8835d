// Stand-in for the Facebook SDK (Facebook.Unity.FB), a sign-in and analytics service: Init calls
// back and marks the SDK initialised, nobody is ever logged in, and app events are kept and logged.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return false; } }
        public static int ActivateAppCount { get; private set; }
        public static readonly List<(string name, float? value, Dictionary<string, object> parameters)> AppEvents = new List<(string, float?, Dictionary<string, object>)>();

        public static void Init(InitDelegate onInitComplete)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void ActivateApp()
        {
            ActivateAppCount++;
            Debug.Log("FB ActivateApp");
        }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            AppEvents.Add((logEvent, valueToSum, parameters));
            Debug.Log("FB " + logEvent + " " + valueToSum);
        }

        internal static void Forget()
        {
            IsInitialized = false;
            ActivateAppCount = 0;
            AppEvents.Clear();
        }
    }
}
