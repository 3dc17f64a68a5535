using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Engine state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a scene through the host's scene code and feeds it the start's typed commands. The
/// game's own statics are set back to a new start, and no script may throw.
/// </summary>
public abstract class Play : IDisposable
{
    protected Play()
    {
        MainMenuNew.IsSound = true;
        PlayerCar_Script22.ISControlls = false;
        PlayerCar_Script22.isParkingGear = true;
        PlayerCar_Script22.Accelration = PlayerCar_Script22.steervalue = PlayerCar_Script22.brakevaue = 0;
        cranehook.IsReleas = false;
    }

    public void Dispose()
    {
        Assert.DoesNotContain(Engine.Logged, line => line.StartsWith("exception"));
    }

    protected static void Start(int scene, params string[] commands)
    {
        Scenes.Start(scene);
        Run(commands);
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Program.Run(command).ToList();
    }

    /// <summary>Whether the last frame drew this texture, button or text.</summary>
    protected static bool Drawn(string content)
    {
        return Engine.Drawn.Any(line => line.EndsWith(" " + content));
    }

    protected static int Count(string line)
    {
        return Engine.Logged.Count(l => l == line);
    }

    protected static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
