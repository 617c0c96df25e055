using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the example does, from a reset engine and empty PlayerPrefs, and
/// drives it with the example's typed lines; no script may throw along the way.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        Restart();
    }

    /// <summary>Starts the game as a fresh process would, with these values saved.</summary>
    protected static void Restart(params (string key, object value)[] saved)
    {
        Host.Start(() => Save(saved));
        // Statics of the game's scripts outlive a scene, as in Unity; a fresh start has these.
        UIManagerMenu.hangiaraba = 1;
        multiplayeryeni.multiplayerbasladimi = false;
        UnityEngine.Random.InitState(7);
    }

    /// <summary>Starts again with these saved values, then runs the splash into the menu.</summary>
    protected static UIManagerMenu ToMenu(params (string key, object value)[] saved)
    {
        if (saved.Length > 0) Restart(saved);
        Run("wait 3.1");
        return Active<UIManagerMenu>();
    }

    /// <summary>From the menu, races city 1; traffic then follows a fixed seed.</summary>
    protected static velocitytest ToRace(params (string key, object value)[] saved)
    {
        ToMenu(saved);
        Run("UIManagerMenu.citybuttons 1", "wait 3.1");
        UnityEngine.Random.InitState(24);
        return Active<velocitytest>();
    }

    /// <summary>A private field of a script, where nothing shows it.</summary>
    protected static T Field<T>(object script, string name)
    {
        return (T)script.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
    }

    protected static float Speed(velocitytest car) { return car.GetComponent<Rigidbody>().velocity.z * 3.6f; }

    protected static void Save(params (string key, object value)[] saved)
    {
        foreach (var (key, value) in saved)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
        }
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
    }

    protected static T Active<T>() where T : MonoBehaviour
    {
        foreach (MonoBehaviour b in Engine.Behaviours)
            if (b is T t && b.gameObject.activeInHierarchy) return t;
        return null;
    }

    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
    }
}
