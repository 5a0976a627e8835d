// The start: registers the scenes and assets, loads Splash and runs the frames, handing the
// player's typed commands to the scripts as Unity's input would (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the game from text commands: each command acts on an object found by its hierarchy path,
/// then steps Host one or more frames so the scripts react before the next command is read.
/// </summary>
public static class Player
{
    /// <summary>Frames that a drag or a stroke lasts.</summary>
    const int GestureFrames = 25;

    /// <summary>
    /// Reads commands from standard input until "quit" returns false or input ends; at end of input
    /// Quit still runs, so OnApplicationQuit is broadcast and preferences are saved either way.
    /// </summary>
    static int Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!Command(line, Console.Out)) return 0;
        Quit();
        return 0;
    }

    public static void Start()
    {
        Host.Reset();
        Scenes.Register();
        SceneManager.LoadScene("Splash");
        // One frame is stepped so Splash's scripts run before the first command is read.
        Host.Step();
    }

    /// <summary>Runs one command line; false once the game has quit.</summary>
    public static bool Command(string line, TextWriter output)
    {
        // Empty entries are dropped, so repeated spaces don't shift the arguments, and a blank
        // line yields no words and is ignored.
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return true;
        // Find reports a path with nothing active as an ArgumentException, so that case prints a
        // message here and play continues.
        try
        {
            switch (w[0])
            {
                case "click": Click(w[1]); break;
                case "drag": Drag(w[1], Number(w[2]), Number(w[3])); break;
                case "stroke": Stroke(w[1]); break;
                case "wait": Wait(Number(w[1])); break;
                case "load": Load(w[1]); break;
                case "pause": Pause(true); break;
                case "resume": Pause(false); break;
                case "show": output.Write(Show()); break;
                case "quit": Quit(); return false;
                default: output.WriteLine("unknown command: " + w[0]); break;
            }
        }
        catch (ArgumentException e) { output.WriteLine(e.Message); }
        return true;
    }

    /// <summary>
    /// Invariant culture makes "0.5" parse the same on any machine locale.
    /// </summary>
    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>
    /// Joins names from the root down, so a Button under Menu under Canvas gives
    /// "Canvas/Menu/Button".
    /// </summary>
    static string PathOf(GameObject go)
    {
        Transform parent = go.transform.parent;
        return parent == null ? go.name : PathOf(parent.gameObject) + "/" + go.name;
    }

    /// <summary>The first active object whose path from a root is PATH or ends with it; PATH#N
    /// takes the match after N others.</summary>
    public static GameObject Find(string path)
    {
        // Example: "Slot#2" gives skip 2 and path "Slot", returning the third active match; skip--
        // runs only once the other tests pass, and the "/" prefix keeps "BigSlot" from matching
        // "Slot".
        int skip = 0, hash = path.LastIndexOf('#');
        if (hash >= 0)
        {
            skip = int.Parse(path.Substring(hash + 1));
            path = path.Substring(0, hash);
        }
        foreach (GameObject go in Host.Objects)
        {
            string full = PathOf(go);
            if (go.activeInHierarchy && (full == path || full.EndsWith("/" + path)) && skip-- == 0) return go;
        }
        throw new ArgumentException("nothing active at " + path);
    }

    /// <summary>
    /// Object positions are world coordinates; the pointer takes screen coordinates from the main
    /// camera.
    /// </summary>
    static Vector3 OnScreen(Vector3 world) { return UnityEngine.Camera.main.WorldToScreenPoint(world); }

    public static void Click(string path)
    {
        GameObject go = Find(path);
        // The pointer is placed first, so scripts that read the mouse position during the click
        // find it over the object.
        Host.Pointer(OnScreen(go.transform.position));
        Button button = go.GetComponent<Button>();
        // An enabled Button gets its onClick directly; any other object gets OnMouseDown then
        // OnMouseUp, with no frame between them.
        if (button != null && button.isActiveAndEnabled) button.onClick.Invoke();
        else
        {
            go.SendMessage("OnMouseDown");
            go.SendMessage("OnMouseUp");
        }
        Host.Step();
    }

    /// <summary>Presses on the object, moves the pointer to the world point, then releases.</summary>
    public static void Drag(string path, float x, float y)
    {
        GameObject go = Find(path);
        Vector3 from = go.transform.position;
        Host.Pointer(OnScreen(from));
        go.SendMessage("OnMouseDown");
        Host.Step();
        // t runs from 1/25 to exactly 1, so the last frame puts the pointer at (x, y); z stays the
        // object's. From (0,0) to (5,0), the first frame is at x 0.2.
        for (int i = 1; i <= GestureFrames; i++)
        {
            float t = (float)i / GestureFrames;
            Host.Pointer(OnScreen(new Vector3(from.x + (x - from.x) * t, from.y + (y - from.y) * t, from.z)));
            go.SendMessage("OnMouseDrag");
            Host.Step();
        }
        go.SendMessage("OnMouseUp");
        Host.Step();
    }

    /// <summary>One finger moving in a small circle over the object, then lifted.</summary>
    public static void Stroke(string path)
    {
        Vector3 centre = OnScreen(Find(path).transform.position);
        for (int i = 0; i < GestureFrames; i++)
        {
            // The angle grows by π/6 per frame, so 12 frames make a full circle of radius 10
            // screen units, and 25 frames go just over two turns.
            double a = i * Math.PI / 6;
            Host.Touches(new Touch { phase = TouchPhase.Moved, position = new Vector2(centre.x + 10 * (float)Math.Cos(a), centre.y + 10 * (float)Math.Sin(a)) });
            Host.Step();
        }
        // A step with no touches follows, so scripts see the finger lifted.
        Host.Touches();
        Host.Step();
    }

    public static void Wait(float seconds) { Host.Run(seconds); }

    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Step();
    }

    public static void Pause(bool pause)
    {
        // The pause flag goes to every object's OnApplicationPause, followed by one frame so the
        // scripts react.
        Host.Broadcast("OnApplicationPause", pause);
        Host.Step();
    }

    /// <summary>Unity sends OnApplicationQuit, then writes the preferences.</summary>
    public static void Quit()
    {
        // The broadcast comes before the save, so values set in OnApplicationQuit handlers are
        // written.
        Host.Broadcast("OnApplicationQuit");
        PlayerPrefs.Save();
    }

    /// <summary>The screen as text: the scene, each active text, each shown sprite (with its alpha
    /// below 1), each filled image's amount, the animator states that are on, the open pop-ups and
    /// what OnGUI drew.</summary>
    public static string Show()
    {
        // Lines look like "text Canvas/Score: 12" or "fill Bar: 0.5"; newlines inside a text
        // become "\n" so each entry stays on one line.
        var s = new StringBuilder("scene " + SceneManager.GetActiveScene().name + "\n");
        foreach (GameObject go in Host.Objects)
        {
            if (!go.activeInHierarchy) continue;
            string path = PathOf(go);
            Text text = go.GetComponent<Text>();
            if (text != null && text.enabled) s.Append("text " + path + ": " + text.text.Replace("\n", "\\n") + "\n");
            SpriteRenderer r = go.GetComponent<SpriteRenderer>();
            if (r != null && r.enabled && r.sprite != null) s.Append(Sprite(path, r.sprite, r.color));
            Image image = go.GetComponent<Image>();
            if (image != null && image.enabled && image.sprite != null) s.Append(Sprite(path, image.sprite, image.color));
            if (image != null && image.enabled && image.type == Image.Type.Filled)
                s.Append("fill " + path + ": " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) + "\n");
            Animator animator = go.GetComponent<Animator>();
            string on = animator != null && animator.enabled ? string.Join(" ", animator.ParametersOn) : "";
            if (on != "") s.Append("anim " + path + ": " + on + "\n");
            // A pop-up lists the names of active Buttons below it; the trailing "/" keeps a
            // sibling such as "Popup2" out.
            if (go.GetComponent<PopupWindowControler>() != null)
            {
                var buttons = new List<string>();
                foreach (GameObject b in Host.Objects)
                    if (b.activeInHierarchy && b.GetComponent<Button>() != null && PathOf(b).StartsWith(path + "/")) buttons.Add(b.name);
                s.Append("popup " + path + ": " + string.Join(" ", buttons) + "\n");
            }
        }
        // Only the first line of each OnGUI entry is kept, dropping anything after a newline.
        foreach (string line in Host.Gui) s.Append("log " + line.Split('\n')[0] + "\n");
        return s.ToString();
    }

    static string Sprite(string path, Sprite sprite, Color color)
    {
        // Alpha is shown only below 1, with up to two decimals: 0.333 prints "alpha 0.33".
        return "sprite " + path + ": " + sprite.name + (color.a < 1 ? " alpha " + color.a.ToString("0.##", CultureInfo.InvariantCulture) : "") + "\n";
    }
}
