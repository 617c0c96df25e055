// Replacement for the localization plugin that the game calls as Language (real work): tables are
// key=value lines in Resources/Languages/<CODE>.txt beside the build (src/Resources/Languages in
// the source); the chosen code is kept in PlayerPrefs, so it holds across restarts.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Language
{
    const string CodeKey = "languagecode";
    const string DefaultCode = "EN";
    static string loadedCode;
    static Dictionary<string, string> table = new Dictionary<string, string>();

    /// <summary>The text for key in the current language, or the key itself when it has none.</summary>
    public static string Get(string key)
    {
        string code = PlayerPrefs.HasKey(CodeKey) ? PlayerPrefs.GetString(CodeKey) : DefaultCode;
        if (code != loadedCode) Load(code);
        return table.TryGetValue(key, out string text) ? text : key;
    }

    public static void SwitchLanguage(string code) { PlayerPrefs.SetString(CodeKey, code); }

    static void Load(string code)
    {
        table = new Dictionary<string, string>();
        string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Languages", code + ".txt");
        foreach (string line in File.ReadAllLines(path))
        {
            int eq = line.IndexOf('=');
            if (eq > 0) table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        loadedCode = code;
    }
}
