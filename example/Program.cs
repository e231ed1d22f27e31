/*
 * Runs the game without an engine: it resets Engine, registers the scenes built in code, loads
 * home and steps once, then runs each line of standard input as a command until input ends.
 * Commands feed waits, touches, moves and clicks to Engine, load scenes, or print the active texts
 * or one object's state through Describe.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start. With no engine here, this plays its part: it loads the home scene, then reads typed
/// lines from standard input that feed input, run frames and show what the scene holds.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene("home");
        Engine.Step();
    }

    public static void Run(string line)
    {
        // Empty entries are dropped, so "touch  1   2" still gives three words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // Invariant culture makes "1.5" parse on any machine; "1,5" or a missing argument throws
        // and is caught below.
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        try
        {
            switch (words[0])
            {
                case "wait": Engine.Run(Number(1)); return;
                case "touch": Engine.Touch(Number(1), Number(2)); return;
                case "move": Engine.Move(Number(1), Number(2)); return;
                case "lift": Engine.Lift(); return;
                case "pause": Engine.Pause(); return;
                case "scene": SceneManager.LoadScene(words[1]); Engine.Step(); return;
                case "click":
                    var target = GameObject.Find(words[1]);
                    if (target == null) Console.WriteLine("no active object " + words[1]);
                    else Engine.Click(target);
                    return;
                // The guard sends a bare show here, and show with a name on to the next case.
                case "show" when words.Length == 1:
                    Console.WriteLine("scene " + Engine.scene);
                    foreach (var text in Engine.Active.Select(g => g.GetComponent<Text>()).Where(t => t != null))
                        Console.WriteLine("  " + text.name + ": " + text.text);
                    return;
                case "show":
                    var shown = Engine.Objects.FirstOrDefault(g => g.name == words[1]);
                    Console.WriteLine(shown == null ? "no object " + words[1] : Describe(shown));
                    return;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
        }
        // Reached when no case matched or an argument was missing or unparsable; every handled
        // command has already returned.
        Console.WriteLine("unknown line: " + line);
    }

    static string Describe(GameObject shown)
    {
        // UI objects report their anchored position and others their world position; as gives null
        // for a plain Transform.
        var rect = shown.transform as RectTransform;
        string text = shown.name + (shown.activeInHierarchy ? " active" : " inactive") + " at " +
            (rect != null ? ((Vector3)rect.anchoredPosition).ToString() : shown.transform.position.ToString());
        // Each component found appends its own part, so a button with an Image gets both a colour
        // and enabled or disabled.
        if (shown.GetComponent<Text>() is Text label) text += " text \"" + label.text + "\" colour " + label.color;
        if (shown.GetComponent<Image>() is Image image) text += " colour " + image.color;
        // A missing sprite leaves its name empty.
        if (shown.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) text += " sprite " + sprite.sprite?.name + " colour " + sprite.color;
        if (shown.GetComponent<TrailRenderer>() is TrailRenderer trail) text += " trail " + trail.startColor;
        if (shown.GetComponent<Toggle>() is Toggle toggle) text += toggle.isOn ? " on" : " off";
        if (shown.GetComponent<Button>() is Button button) text += button.interactable ? " enabled" : " disabled";
        if (shown.GetComponent<AudioSource>() is AudioSource audio) text += audio.mute ? " muted" : " unmuted";
        return text;
    }
}
