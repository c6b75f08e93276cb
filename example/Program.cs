using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using UnityEngine;

/// <summary>
/// Runs the scene from typed lines: "<object> <method>" touches a button, "tilt <x> <y> <z>" tilts
/// the device, and several may stand on one line, split by ";". After each line it runs frames
/// until the tones have finished, then prints what a player would see.
/// </summary>
public static class Program
{
    private static readonly Scene scene = new Scene();

    private static readonly Dictionary<GameObject, string> placed = new Dictionary<GameObject, string>();

    private static readonly Dictionary<TextMesh, string> shown = new Dictionary<TextMesh, string>();

    public static void Main()
    {
        Place();
        scene.Start();
        Play();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            foreach (string command in line.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "tilt" && words.Length == 4)
                {
                    float[] tilt = words.Skip(1).Select(word => float.Parse(word, CultureInfo.InvariantCulture)).ToArray();
                    Input.acceleration = new Vector3(tilt[0], tilt[1], tilt[2]);
                }
                else if (words.Length != 2 || !scene.Touch(words[0], words[1]))
                {
                    Console.WriteLine($"no such object or method: {command}");
                }
            }
            Play();
        }
    }

    /// <summary>
    /// Runs frames until the tones have finished, printing each text as it changes, then all texts
    /// and what moved or turned.
    /// </summary>
    private static void Play()
    {
        scene.Settle(() =>
        {
            foreach (TextMesh mesh in scene.objects.Select(o => o.GetComponent<TextMesh>()).Where(m => m != null))
            {
                if (!shown.TryGetValue(mesh, out string text) || text != mesh.text)
                {
                    shown[mesh] = mesh.text;
                    Console.WriteLine($"{mesh.gameObject.name} shows \"{mesh.text}\"");
                }
            }
        });

        Console.WriteLine(string.Join(" | ", shown.Select(pair => $"{pair.Key.gameObject.name}: {pair.Value}")));
        Place();
    }

    /// <summary>
    /// Prints each object whose position or rotation changed since the last look.
    /// </summary>
    private static void Place()
    {
        foreach (GameObject thing in scene.objects)
        {
            string where = $"at {thing.transform.position} turned {thing.transform.rotation}";
            if (placed.TryGetValue(thing, out string before) && before != where)
            {
                Console.WriteLine($"{thing.name} is now {where}");
            }
            placed[thing] = where;
        }
    }
}
