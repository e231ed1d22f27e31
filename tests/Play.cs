using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program on an empty preferences store, plays typed lines as a user would,
/// and fails when a script threw on the way.
/// </summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Program.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.Empty(Engine.errors);
    }

    protected static valuepasser Values => valuepasser.instance;

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Program.Run(line);
    }

    /// <summary>Starts a round from home with the finger held at the middle, for some seconds.</summary>
    protected static void Round(float seconds) => Do("click start", "wait 0.1", "touch 540 500", "wait " + seconds);

    /// <summary>Ends the round by lifting the finger, and waits for game over.</summary>
    protected static void End() => Do("lift", "wait 2.1");

    /// <summary>What was printed since the last call.</summary>
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>Runs frames until the condition holds, for at most 20 seconds.</summary>
    protected static void Until(Func<bool> condition)
    {
        for (int frame = 0; frame < 1000 && !condition(); frame++) Engine.Step();
        Assert.True(condition());
    }

    protected static void RestartProgram()
    {
        Assert.Empty(Engine.errors);
        Program.Start();
    }

    protected static GameObject Obj(string name) => Engine.Objects.First(g => g.name == name);
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected static float X(string name) => ((RectTransform)Obj(name).transform).anchoredPosition.x;
    protected static float Y(string name) => ((RectTransform)Obj(name).transform).anchoredPosition.y;
    protected static Color Rgb(byte r, byte g, byte b) => new Color32(r, g, b, 255);
}
