using System;
using System.IO;
using System.Linq;

using UnityEngine;

using Xunit;

// The scene, the engine's clock and PlayerPrefs are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scene on a fresh PlayerPrefs file and drives it with touches, as a player does.
/// </summary>
public abstract class Play : IDisposable
{
    protected Scene scene;

    private readonly StringWriter output = new StringWriter();

    private readonly TextWriter console = Console.Out;

    /// <summary>
    /// The lines the program printed for the last touch.
    /// </summary>
    protected string[] printed;

    protected Play()
    {
        PlayerPrefs.FilePath = Path.GetTempFileName();
        Input.acceleration = default;
        Console.SetOut(output);
        Restart();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.FilePath);
    }

    /// <summary>
    /// A new start of the program on the same PlayerPrefs file.
    /// </summary>
    protected void Restart()
    {
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        scene = new Scene();
        scene.Start();
        scene.Settle();
    }

    /// <summary>
    /// Touches each "object method" in turn, then runs frames until the tones have finished, and
    /// gives the clips that played since the last touch.
    /// </summary>
    protected string[] Touch(params string[] touches)
    {
        foreach (string touch in touches)
        {
            string[] words = touch.Split(' ');
            Assert.True(scene.Touch(words[0], words[1]), touch);
        }
        scene.Settle();
        printed = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        output.GetStringBuilder().Clear();
        return printed.Where(line => line.StartsWith("plays ")).Select(line => line.Substring(6)).ToArray();
    }

    protected T Script<T>(string name) where T : Component => scene.Find(name).GetComponent<T>();

    protected string Text(string name) => Script<TextMesh>(name).text;

    protected float Z(string name) => scene.Find(name).transform.localPosition.z;

    /// <summary>
    /// Answers what the computer just played in a memory game, keeping the last keys' order; a key's
    /// clip is named after its touch.
    /// </summary>
    protected string[] Answer(string game, string[] played, int keys) =>
        Touch(played.Where(clip => clip.StartsWith(game + " Button")).TakeLast(keys).ToArray());
}
