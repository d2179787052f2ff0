using System;
using System.IO;
using Stubs;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as Unity scripts do: tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    int mark;

    protected GameTest()
    {
        Console.SetOut(output);
        Runner.Reset();
        mynewmeu.numbers = mynewmeu.levelstoopen = mynewmeu.LevelNum = 1;
        BikeSelection.levelselected = 1;
        BikeSelection.bikebuyed = new[] { 1, 0, 0, 0, 0 };
        BikeSelection.soundoff = Mycamera.soundoff = loading.soundoff = 0;
        MotorControl.score = MotorControl.totalscore = 0;
    }

    public void Dispose() { Assert.DoesNotContain("Exception", output.ToString()); }

    // Opens a scene as the example does and returns what its first frame printed.
    protected string Open(string scene, int n = 1)
    {
        mark = output.GetStringBuilder().Length;
        Host.Start(scene, n);
        return output.ToString().Substring(mark);
    }

    // Runs example commands and returns what the game printed meanwhile.
    protected string Do(params string[] commands)
    {
        mark = output.GetStringBuilder().Length;
        foreach (string command in commands) Host.Run(command);
        return output.ToString().Substring(mark);
    }

    protected static GameObject Object(string name) { return Runner.Any(name); }
    protected static string TextureOf(string name) { return Runner.Any(name).guiTexture.texture.name; }
}
