/*
 * Reads one command per line and turns it into what the engine would deliver: a handler call, a
 * mouse message or a run of frames. Before each command, Run records every object as its Describe
 * string. After the command, it prints each object that is new or whose string changed, and names
 * each one destroyed. Click and Mouse each run one frame after the input, so the Start, Update and
 * due Invokes it triggers show up in that report. The show and prefs commands only read, so they
 * print and return without a report.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Feeds a user's input to the scene, one typed command a line, as the engine would: button clicks,
/// mouse presses, drags and releases on an object whose BoxCollider2D is on, and waits of frames. After
/// an input it runs the frame in which it happened and prints what changed in the scene.
/// </summary>
public class Shell
{
    public const string Usage = "commands: click Script.method | press OBJECT | drag OBJECT X Y | release OBJECT | wait SECONDS | show OBJECT | prefs";
    /// <summary>
    /// Set by the sceneLoaded handler: when a command loads a scene, the old objects are gone and
    /// new ones are built, so the report is skipped.
    /// </summary>
    bool sceneLoaded;

    public Shell()
    {
        SceneManager.sceneLoaded += scene => sceneLoaded = true;
    }

    public void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        // Comparing these strings afterwards catches any change Describe prints, such as active
        // state, position, sprite or an enabled flag.
        Dictionary<GameObject, string> before = EngineLoop.Objects.ToDictionary(go => go, Describe);
        sceneLoaded = false;
        try
        {
            switch (words[0])
            {
                case "click": Click(words[1]); break;
                case "press": Mouse(words[1], "OnMouseDown"); break;
                case "drag":
                    Input.mousePosition = new Vector3(Number(words[2]), Number(words[3]), 0);
                    Mouse(words[1], "OnMouseDrag");
                    break;
                case "release": Mouse(words[1], "OnMouseUp"); break;
                case "wait":
                    // Seconds become frames at 50 a second, so wait 1 runs 50 frames, and a zero
                    // or negative time runs none.
                    for (int frames = (int)Math.Round(Number(words[1]) / Time.deltaTime); frames > 0; frames--)
                        EngineLoop.Frame();
                    break;
                case "show": Console.WriteLine(Describe(Find(words[1]))); return;
                case "prefs":
                    foreach (var pref in PlayerPrefs.All)
                        Console.WriteLine(pref.Key + " = " + pref.Value);
                    return;
                default: Console.WriteLine("unknown command " + words[0] + "; " + Usage); return;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            // A missing word or an unparsable number prints the usage; an ArgumentException prints
            // its own message instead.
            Console.WriteLine(e is ArgumentException ? e.Message : Usage);
            return;
        }
        if (sceneLoaded)
            return;
        foreach (GameObject go in EngineLoop.Objects)
            if (!before.TryGetValue(go, out string was) || was != Describe(go))
                Console.WriteLine("  " + Describe(go));
        foreach (GameObject gone in before.Keys.Except(EngineLoop.Objects))
            Console.WriteLine("  " + gone.name + ": destroyed");
    }

    /// <summary>Calls what the button's onClick calls, unless the button is off.</summary>
    static void Click(string handler)
    {
        if (!Scenes.Handlers.TryGetValue(handler, out var target))
            throw new ArgumentException("no button calls " + handler + " in this scene; buttons: " + string.Join(" ", Scenes.Handlers.Keys));
        // A null button means no script holds it, so the handler is always callable; otherwise
        // both the object and its Button must be on.
        if (target.button != null && !(target.button.activeSelf && target.button.GetComponent<Button>().enabled))
            throw new ArgumentException(target.button.name + " is off");
        EngineLoop.Send(target.script, handler.Substring(handler.IndexOf('.') + 1));
        EngineLoop.Frame();
    }

    /// <summary>Sends the mouse event to every script of the object, as the engine does.</summary>
    static void Mouse(string name, string message)
    {
        GameObject go = Find(name);
        BoxCollider2D collider = go.GetComponent<BoxCollider2D>();
        if (!go.activeSelf || collider == null || !collider.enabled)
            throw new ArgumentException(name + " has no BoxCollider2D on");
        // Each MonoBehaviour on the object gets the message, enabled or not; only the object and
        // its collider are checked.
        foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
            EngineLoop.Send(script, message);
        EngineLoop.Frame();
    }

    /// <summary>
    /// Matches hidden objects too, unlike GameObject.Find; when names repeat, the earliest created
    /// object wins.
    /// </summary>
    static GameObject Find(string name) =>
        EngineLoop.Objects.FirstOrDefault(go => go.name == name) ?? throw new ArgumentException("no object named " + name);

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>An object's state: active, position, rotation, scale, and its components, with those off marked.</summary>
    static string Describe(GameObject go)
    {
        // Plain Transforms are left out because position, rotation and scale are printed
        // separately, but a RectTransform stays listed.
        var parts = go.GetComponents<Component>().Where(c => !(c is Transform) || c is RectTransform).Select(c =>
        {
            string text = c.GetType().Name;
            if (c is SpriteRenderer renderer)
                text += renderer.sprite == null ? "" : " " + renderer.sprite.name;
            else if (c is Image image)
                text += image.sprite == null ? "" : " " + image.sprite.name;
            else if (c is ParticleSystem particles && particles.isPlaying || c is AudioSource source && source.isPlaying)
                text += " playing";
            else if (c is ScrollRect scroll)
                text += " " + scroll.content?.gameObject.name;
            return c is Behaviour behaviour && !behaviour.enabled ? text + " (off)" : text;
        });
        // Vector3 prints two decimals, so a move smaller than that does not count as a change.
        return go.name + ": " + (go.activeSelf ? "active" : "hidden") + " at " + go.transform.position + " rotation "
            + go.transform.rotation + " scale " + go.transform.localScale + " [" + string.Join(", ", parts) + "]";
    }
}
