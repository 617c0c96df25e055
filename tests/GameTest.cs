using System;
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
        Host.Start();
        // Statics of the game's scripts outlive a scene, as in Unity; a fresh start has these.
        UIManagerMenu.hangiaraba = 1;
        multiplayeryeni.multiplayerbasladimi = false;
        UnityEngine.Random.InitState(7);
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
