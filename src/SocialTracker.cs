/*
 * Kept across scene loads, this starts the Facebook SDK and logs two game events, a level reached
 * and a minigame finished, to both Facebook app events and Unity Analytics under separate names.
 */
using UnityEngine;
using UnityEngine.Analytics;
using Facebook.Unity;
using System.Collections.Generic;

public class SocialTracker : MonoBehaviour
{
    public static SocialTracker Instance { get; private set; }

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this);

        // The SDK is started only if it is not already initialised, so a second copy of this
        // object does not start it again.
        if (!FB.IsInitialized)
        {
            FB.Init(InitCallback);
        }
    }

    private void InitCallback()
    {
        Debug.Log("Facebook InitCallback");
        // The app is activated only after the SDK reports it is ready. An existing login then goes
        // straight to OnLoginComplete.
        FB.ActivateApp();
        if (FB.IsLoggedIn)
        {
            Debug.Log("Already logged in");
            OnLoginComplete();
        }
    }

    private void OnLoginComplete()
    {
    }

    public void LogEventAwansPostaci(float Poziom)
    {
        // The level is passed as the Facebook event's value, and Unity Analytics gets it as the
        // "level" parameter.
        FB.LogAppEvent(
            "fb_mobile_level_achieved",
            Poziom,
            new Dictionary<string, object>()
            {
                {"fb_description", "Awansowano Postac"}
            }
        );
        string eventName = "AchievedLevel";
        var eventParams = new Dictionary<string, object>()
        {
            { "level", Poziom },
        };
        Analytics.CustomEvent(eventName, eventParams);
    }

    public void LogEventUkonczenieMinigry(string NazwaMinigry)
    {
        // This event has no numeric value; the minigame name goes into the description and into
        // the "Nazwa" parameter.
        FB.LogAppEvent(
            "fb_mobile_content_view",
            null,
            new Dictionary<string, object>()
            {
                {"fb_description", "Ukonczono minigre " + NazwaMinigry}
            }
        );
        string eventName = "MinigameDone";
        var eventParams = new Dictionary<string, object>()
        {
            { "Nazwa", NazwaMinigry },
        };
        Analytics.CustomEvent(eventName, eventParams);
    }
}
