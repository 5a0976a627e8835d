// Stand-in for the in-game log viewer asset (Reporter): it keeps itself between scenes and, when
// ReporterGUI hands it OnGUI, puts the newest logged messages on the screen.
using UnityEngine;

public class Reporter : MonoBehaviour
{
    public int shownMessages = 5;

    void Awake() { DontDestroyOnLoad(gameObject); }

    public void OnGUIDraw()
    {
        var log = Debug.messages;
        for (int i = System.Math.Max(0, log.Count - shownMessages); i < log.Count; i++) Host.Gui.Add(log[i]);
    }
}
