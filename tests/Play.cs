using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One run of the game through the Host, with its own saved data.</summary>
public sealed class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly string prefs = Path.GetTempFileName();
    public readonly Game Game;

    /// <summary>Starts the game with these saved-data lines (see Int / Str) and this system language.</summary>
    public Play(CultureInfo culture, params string[] saved)
    {
        CultureInfo.CurrentUICulture = culture;
        File.WriteAllLines(prefs, saved);
        Game = new Game(output, prefs);
        Game.Start();
    }

    public Play(params string[] saved) : this(CultureInfo.InvariantCulture, saved)
    {
    }

    /// <summary>Starts at level n of EscapeClass, as Level.OnClick loads it, tutorial already seen.</summary>
    public static Play Level(int n, params string[] saved)
    {
        var play = new Play(saved.Concat(new[] { Int("LJCurrentLevel", n), Int("Tutorial", 2) }).ToArray());
        SceneManager.LoadScene("EscapeClass");
        play.Run("wait 2.1");
        return play;
    }

    public static string Int(string key, int value) => key + "\ti\t" + value;

    public static string Str(string key, string value) => key + "\ts\t" + value;

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Run(params string[] lines)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var line in lines)
        {
            Game.Run(line);
        }
        return output.ToString().Substring(from);
    }

    public string Log => output.ToString();

    public static GameObject Find(string path) => Engine.Find(path);

    public static bool Shown(string path) => Engine.Find(path) != null;

    public static string Text(string path) => Find(path).GetComponent<Text>().text;

    public static string Sprite(string path) => Find(path).GetComponent<Image>().sprite?.name;

    public void Dispose()
    {
        Assert.DoesNotContain("Exception", Log);
        File.Delete(prefs);
    }
}
