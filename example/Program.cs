using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game at scene 0 and reads typed lines (see Host) until the input ends; PlayerPrefs
/// are kept in playerprefs.txt in the working folder between runs.
/// </summary>
public static class Program
{
    const string PrefsFile = "playerprefs.txt";

    public static void Main()
    {
        Host.Start(LoadPrefs);
        Console.WriteLine("scene 0; lines: Class.method args | wait SECONDS | tilt X | touch");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Console.Write(Host.Run(line));
        }
        File.WriteAllLines(PrefsFile, PlayerPrefs.entries.Select(p =>
            p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
    }

    static void LoadPrefs()
    {
        if (!File.Exists(PrefsFile)) return;
        foreach (string line in File.ReadAllLines(PrefsFile))
        {
            string[] parts = line.Split('\t');
            if (parts.Length != 3) continue;
            if (parts[1] == "int") PlayerPrefs.SetInt(parts[0], int.Parse(parts[2], CultureInfo.InvariantCulture));
            else if (parts[1] == "float") PlayerPrefs.SetFloat(parts[0], float.Parse(parts[2], CultureInfo.InvariantCulture));
            else PlayerPrefs.SetString(parts[0], parts[2]);
        }
    }
}
