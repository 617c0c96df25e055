using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Unity's part: starts the game at scene 0 and runs typed lines.
/// <list type="bullet">
/// <item><c>Class.method args</c> calls that public method on the active script of that class (or
/// on a stand-in, such as <c>GooglePlayRTM.OpponentSends 2500</c>), as a tap on its button would,
/// then runs one frame;</item>
/// <item><c>wait SECONDS</c> runs frames; <c>tilt X</c> tilts the device; <c>touch</c> taps the screen.</item>
/// </list>
/// After each line it tells what changed: the scene, each Text or GUI label whose text changed and
/// each PlayerPrefs value that changed.
/// </summary>
public static class Host
{
    /// <summary>
    /// The controls, as the scene wires them, whose state the scripts change, keyed by the handler
    /// a tap on them calls: a hidden or not interactable one takes no tap, and a number typed after
    /// a slider's handler moves the slider first.
    /// </summary>
    static readonly Dictionary<string, string> controls = new Dictionary<string, string>
    {
        ["UIManagerMenu.facebooklike"] = "facebookbutton",
        ["UIManagerMenu.youtobebutton"] = "youtubebutton",
        ["UIManagerMenu.musicslider"] = "mSlider",
        ["UIManagerMenu.soundslider"] = "sSlider",
        ["UIManagerMenu.reflectiveslider"] = "hSlider",
        ["velocitytest.videoiconartionbutton"] = "videoiconartion",
        ["velocitytest.ikikatkazan"] = "ikikatbutton",
    };

    static int scene;
    static Dictionary<Text, string> texts = new Dictionary<Text, string>();
    static string labels = "";
    static Dictionary<string, object> prefs = new Dictionary<string, object>();

    /// <summary>Resets the engine, lets prefs be loaded, and builds scene 0.</summary>
    public static void Start(Action loadPrefs = null)
    {
        Engine.Reset();
        loadPrefs?.Invoke();
        Scenes.Register();
        Engine.LoadScene(0);
        Remember();
    }

    /// <summary>Runs one typed line and returns what changed, a line each.</summary>
    public static string Run(string line)
    {
        StringBuilder output = new StringBuilder();
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        try
        {
            switch (words[0])
            {
                case "wait":
                    Engine.Run(Number(words[1]));
                    break;
                case "tilt":
                    Input.acceleration = new Vector3(Number(words[1]), 0, 0);
                    Engine.Frame();
                    break;
                case "touch":
                    Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
                    Engine.Frame();
                    break;
                default:
                    Tap(words, output);
                    Engine.Frame();
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            output.AppendLine("  lines: Class.method args | wait SECONDS | tilt X | touch");
        }
        Changes(output);
        return output.ToString();
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static void Tap(string[] words, StringBuilder output)
    {
        int dot = words[0].IndexOf('.');
        if (dot < 0) throw new FormatException();
        string type = words[0].Substring(0, dot), method = words[0].Substring(dot + 1);
        MonoBehaviour target = Engine.Behaviours.FirstOrDefault(b => b.GetType().Name == type && b.enabled && b.gameObject.activeInHierarchy);
        if (target == null)
        {
            output.AppendLine("  no active " + type);
            return;
        }
        string[] args = words.Skip(1).ToArray();
        if (controls.TryGetValue(words[0], out string controlName))
        {
            GameObject control = Engine.Objects.FirstOrDefault(o => o.name == controlName);
            if (control == null || !control.activeInHierarchy || control.GetComponent<Button>()?.interactable == false)
            {
                output.AppendLine("  " + controlName + " takes no tap now");
                return;
            }
            Slider slider = control.GetComponent<Slider>();
            if (slider != null && args.Length == 1)
            {
                slider.value = Number(args[0]);
                args = new string[0];
            }
        }
        MethodInfo m = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(mi => mi.Name == method
            && mi.GetParameters().Count(p => p.ParameterType != typeof(PointerEventData)) == args.Length);
        if (m == null)
        {
            output.AppendLine("  " + type + " has no " + method + " taking " + args.Length + " values");
            return;
        }
        int next = 0;
        object[] values;
        try
        {
            values = m.GetParameters().Select(p => p.ParameterType == typeof(PointerEventData)
                ? new PointerEventData() : Convert.ChangeType(args[next++], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
        {
            output.AppendLine("  " + method + " takes " + string.Join(", ", m.GetParameters().Select(p => p.ParameterType.Name)));
            return;
        }
        try
        {
            m.Invoke(target, values);
        }
        catch (TargetInvocationException e)
        {
            string message = "error in " + words[0] + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message;
            Engine.Errors.Add(message + "\n" + e.InnerException.StackTrace);
            output.AppendLine("  " + message);
        }
    }

    static void Changes(StringBuilder output)
    {
        if (Engine.Scene != scene) output.AppendLine("  scene " + Engine.Scene);
        foreach (GameObject o in Engine.Objects)
        {
            Text t = o.GetComponent<Text>();
            if (t == null) continue;
            if (texts.TryGetValue(t, out string old) ? old != t.text : t.text != "")
                output.AppendLine("  " + o.name + ": " + t.text);
        }
        string now = string.Join(" | ", GUI.labels);
        if (now != labels) output.AppendLine("  label: " + now);
        foreach (var pair in PlayerPrefs.entries)
            if (!prefs.TryGetValue(pair.Key, out object old) || !old.Equals(pair.Value))
                output.AppendLine("  pref " + pair.Key + " = " + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
        Remember();
    }

    static void Remember()
    {
        scene = Engine.Scene;
        texts = Engine.Objects.Select(o => o.GetComponent<Text>()).Where(t => t != null).ToDictionary(t => t, t => t.text);
        labels = string.Join(" | ", GUI.labels);
        prefs = new Dictionary<string, object>(PlayerPrefs.entries);
    }
}
