using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SocialGate;

/// <summary>
/// Unity's part: starts the game at scene 0 and runs typed lines.
/// <list type="bullet">
/// <item><c>Class.method args</c> calls that public method on the active script of that class (or
/// on a stand-in, such as <c>GooglePlayRTM.OpponentSends 2500</c>), as a tap on its button would,
/// then runs one frame;</item>
/// <item><c>wait SECONDS</c> runs frames; <c>tilt X</c> tilts the device; <c>touch</c> taps the screen.</item>
/// </list>
/// After each line it tells what changed: the scene, each Text or GUI label whose text changed,
/// each PlayerPrefs value that changed, and what else a player would see or hear (see Looks).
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
        ["UIManagerMenu.ratepleaseokey"] = "ratepleaseobject",
        ["UIManagerMenu.ratepleasekapat"] = "ratepleaseobject",
        ["UIManagerMenu.videoizle"] = "hediyevideobutton",
        ["UIManagerMenu.videoizle3000"] = "inappvideobutton",
        ["UIManagerMenu.arabavideosuizle"] = "arabaikivideobutton",
        ["UIManagerMenu.multiplayercarpi"] = "waitingimage",
        ["UIManagerMenu.renkbutton"] = "boyabutton",
        ["UIManagerMenu.zarbutton"] = "gerisayimbutton",
        ["UIManagerMenu.inapp2"] = "inappobject",
        ["UIManagerMenu.inapp3"] = "inappobject",
        ["UIManagerMenu.inapp4"] = "inappobject",
        ["UIManagerMenu.inapp5"] = "inappobject",
        ["UIManagerMenu.inappallcars"] = "inappobject",
        ["UIManagerMenu.noadsbutton"] = "inappobject",
        ["UIManagerMenu.refresh"] = "inappobject",
        ["UIManagerMenu.inappcarpi"] = "inappobject",
        ["UIManagerMenu.musicslider"] = "mSlider",
        ["UIManagerMenu.soundslider"] = "sSlider",
        ["UIManagerMenu.reflectiveslider"] = "hSlider",
        ["velocitytest.videoiconartionbutton"] = "videoiconartion",
        ["velocitytest.ikikatkazan"] = "ikikatbutton",
    };

    /// <summary>
    /// What no button calls: the game's own answers to a paid purchase, a watched ad or the match
    /// service, and its money and car grants. Scripts and stand-ins that hold no button take no
    /// tap at all, but for the opponent's own lines (GooglePlayRTM.Opponent...).
    /// </summary>
    static readonly HashSet<string> answers = new HashSet<string>
    {
        "UIManagerMenu.inapp1tamam", "UIManagerMenu.inapp2tamam", "UIManagerMenu.inapp3tamam", "UIManagerMenu.inapp4tamam",
        "UIManagerMenu.inapp5tamam", "UIManagerMenu.inapp6tamam", "UIManagerMenu.inapp7tamam", "UIManagerMenu.inappremoveadstamam",
        "UIManagerMenu.butunarabalariac", "UIManagerMenu.moneydatabase", "UIManagerMenu.moneydatabaseeksilt",
        "UIManagerMenu.videohaziradmobad", "UIManagerMenu.videoizlendiadmobad", "UIManagerMenu.videokapatildi",
        "UIManagerMenu.multiplayerbaslat", "UIManagerMenu.multiplayerkontrol", "UIManagerMenu.multiplayerbitir",
        "UIManagerMenu.multiplayerprogressiptal", "velocitytest.videoizlendiadmobad", "velocitytest.videokapatildi",
        "velocitytest.multiplayerarabadeger", "velocitytest.oyuncuayrildi",
    };
    static readonly string[] noButtons = { "AdmobAds", "multiplayeryeni", "GooglePlayConnection", "GooglePlayManager", "GooglePlayRTM" };

    static int scene;
    static Dictionary<Text, string> texts = new Dictionary<Text, string>();
    static string labels = "";
    static Dictionary<string, object> prefs = new Dictionary<string, object>();
    static Dictionary<object, string> looks = new Dictionary<object, string>();
    static int urls, shares, purchases, leaderboards;
    static bool signedIn;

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
        if (answers.Contains(words[0]) || noButtons.Contains(type) && !method.StartsWith("Opponent"))
        {
            output.AppendLine("  " + method + " takes no tap");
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
            object result = m.Invoke(target, values);
            if (m.ReturnType != typeof(void)) output.AppendLine("  returns " + Convert.ToString(result, CultureInfo.InvariantCulture));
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
        var parts = Looks().ToList();
        if (Engine.Scene == scene)
            foreach (var (part, look, line) in parts)
                if (looks.TryGetValue(part, out string old) && old != look) output.AppendLine("  " + line);
        foreach (string url in Application.openedURLs.Skip(urls)) output.AppendLine("  opened " + url);
        foreach (string share in AndroidSocialGate.shared.Skip(shares)) output.AppendLine("  shared " + share);
        foreach (string sku in AndroidInAppPurchaseManager.Client.Requested.Skip(purchases))
            output.AppendLine("  billing " + sku + ": " + (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(sku) ? "paid" : "unpaid"));
        if (!signedIn && SignedIn()) output.AppendLine("  signed in " + Games().player.name);
        foreach (string board in Leaderboards().Skip(leaderboards)) output.AppendLine("  leaderboard " + board);
        Remember(parts);
    }

    /// <summary>
    /// Each part of the scene that a player sees or hears, beside texts: whether an object is
    /// shown, whether a button is on, a UI element's place, size and scale (bars and markers), an
    /// animation's state, a light's colour and brightness, whether a renderer draws, a sound's
    /// volume and the sounds started (a line when their count changes). What changes on every
    /// frame of a race is left out: the traffic cars and their lights, and the player's marker.
    /// </summary>
    static IEnumerable<(object part, string look, string line)> Looks()
    {
        foreach (GameObject o in Engine.Objects)
        {
            if (o.tag == "trafikarabalar" || o.transform.parent?.gameObject.tag == "trafikarabalar") continue;
            string shown = (o.activeSelf ? "shown " : "hidden ") + o.name;
            yield return (o, shown, shown);
            Button button = o.GetComponent<Button>();
            if (button != null)
            {
                string on = (button.interactable ? "on " : "off ") + o.name;
                yield return (button, on, on);
            }
            if (o.transform is RectTransform rect && o.name != "arabaimage")
            {
                string ui = "ui " + o.name + " at " + Numbers(rect.localPosition.x, rect.localPosition.y) + ", size "
                    + Numbers(rect.sizeDelta.x, rect.sizeDelta.y) + ", scale " + Numbers(rect.localScale.x);
                yield return (rect, ui, ui);
            }
            Animator animator = o.GetComponent<Animator>();
            if (animator != null) yield return (animator, animator.state, "anim " + animator.state);
            LensFlare flare = o.GetComponent<LensFlare>();
            if (flare != null)
            {
                string light = "light " + o.name + " colour " + Numbers(flare.color.r, flare.color.g, flare.color.b, flare.color.a)
                    + ", brightness " + Numbers(flare.brightness);
                yield return (flare, light, light);
            }
            MeshRenderer renderer = o.GetComponent<MeshRenderer>();
            if (renderer != null)
            {
                string drawn = (renderer.enabled ? "drawn " : "not drawn ") + o.name;
                yield return (renderer, drawn, drawn);
            }
            AudioSource sound = o.GetComponent<AudioSource>();
            if (sound != null)
            {
                yield return (sound, sound.plays.ToString(), "sound " + o.name + (sound.played == null ? "" : " " + sound.played.name));
                string volume = sound.mute ? "muted " + o.name : "volume " + o.name + " " + Numbers(sound.volume);
                yield return ((sound, "volume"), volume, volume);
            }
        }
    }

    static string Numbers(params float[] values) { return string.Join(" ", values.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture))); }

    /// <summary>The Play Games stand-in, once the game has asked for it.</summary>
    static GooglePlayManager Games() { return Engine.Behaviours.OfType<GooglePlayManager>().FirstOrDefault(); }

    static bool SignedIn() { return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED && Games()?.player != null; }

    static List<string> Leaderboards() { return Games()?.shownLeaderboards ?? new List<string>(); }

    /// <summary>Keeps the state that the next line's changes are told against; parts are the Looks just read, if any.</summary>
    static void Remember(IEnumerable<(object part, string look, string line)> parts = null)
    {
        scene = Engine.Scene;
        texts = Engine.Objects.Select(o => o.GetComponent<Text>()).Where(t => t != null).ToDictionary(t => t, t => t.text);
        labels = string.Join(" | ", GUI.labels);
        prefs = new Dictionary<string, object>(PlayerPrefs.entries);
        looks = (parts ?? Looks()).ToDictionary(l => l.part, l => l.look);
        urls = Application.openedURLs.Count;
        shares = AndroidSocialGate.shared.Count;
        purchases = AndroidInAppPurchaseManager.Client.Requested.Count;
        leaderboards = Leaderboards().Count;
        signedIn = SignedIn();
    }
}
