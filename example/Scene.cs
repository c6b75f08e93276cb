using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene's objects with the scripts' fields wired, calls Start,
/// runs frames, and turns a touch on a button into a call of that button's method.
/// </summary>
public class Scene
{
    private const float FrameStep = 0.02f;

    public readonly List<GameObject> objects = new List<GameObject>();

    private readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    private readonly ClassicCore classic;

    private readonly GameCore says;

    private readonly SoundBoard board;

    public Scene()
    {
        classic = Script<ClassicCore>(Make("Classic"));
        WireMemoryGame(classic, 4);
        classic.currDisplay = Text("Classic current");

        says = Script<GameCore>(Make("Says"));
        WireMemoryGame(says, 8);
        says.curDisplay = Text("Says current");

        board = Script<SoundBoard>(Make("Board"));
        board.soundSource = Keys("Board", 54, out _);
        board.scoreDisplay = Text("Board display");

        SoundboardPanels panels = Script<SoundboardPanels>(Make("Panels"));
        panels.panelOne = Make("Panel one").transform;
        panels.panelTwo = Make("Panel two", new Vector3(0, 0, -40)).transform;
        panels.panelThree = Make("Panel three", new Vector3(0, 0, -40)).transform;

        SwitchAuto auto = Script<SwitchAuto>(Make("Auto"));
        auto.saysScript = says.gameObject;
        auto.clasScript = classic.gameObject;
        auto.saysText = Text("Says auto");
        auto.clasText = Text("Classic auto");

        GameObject random = Make("Random");
        RandomSoundPlayer player = Script<RandomSoundPlayer>(random);
        player.soundList = new[] { Clip("Random one"), Clip("Random two"), Clip("Random three") };
        player.rentatroSound = Clip("Rentatro");
        random.AddComponent<AudioSource>();
        Script<RentatroSound>(random);

        acceleratcamera sway = Script<acceleratcamera>(Make("Camera", new Vector3(0, 1, -10)));
        sway.camTarget = Make("Camera target").transform;

        GameObject bobble = Make("Bobble", new Vector3(0.5f, 0, 2));
        Script<AcceleratBobble>(bobble);
        Script<NoZMove>(bobble);
        GameObject head = Make("Bobble head", new Vector3(0, 1, 0));
        head.transform.parent = bobble.transform;
        Script<BobbleRotation>(head);
    }

    /// <summary>
    /// True while a tone sounds or a script still has tones queued.
    /// </summary>
    private bool Busy =>
        objects.Any(o => o.audio != null && o.audio.isPlaying)
        || classic.soundQueue != "" || says.soundQueue != "" || board.soundQueue != "";

    public GameObject Find(string name) => objects.Find(o => o.name == name);

    public void Start() => scripts.ForEach(script => Send(script, "Start"));

    public void Frame()
    {
        Time.time += FrameStep;
        scripts.ForEach(script => Send(script, "FixedUpdate"));
        scripts.ForEach(script => Send(script, "Update"));
    }

    /// <summary>
    /// Runs frames until the tones have finished playing, and one frame more.
    /// </summary>
    public void Settle(Action eachFrame = null)
    {
        bool busy;
        do
        {
            busy = Busy;
            Frame();
            eachFrame?.Invoke();
        }
        while (busy);
    }

    /// <summary>
    /// Calls the public method of that name on the object's scripts; false when there is none.
    /// </summary>
    public bool Touch(string objectName, string method)
    {
        foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.name == objectName))
        {
            MethodInfo button = script.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (button != null)
            {
                button.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                return true;
            }
        }
        return false;
    }

    private static void Send(MonoBehaviour script, string message) =>
        script.GetType()
            .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
            ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);

    /// <summary>
    /// The parts that both memory games have under the same field names.
    /// </summary>
    private void WireMemoryGame(dynamic core, int keyCount)
    {
        GameObject game = core.gameObject;
        core.soundSource = Keys(game.name, keyCount, out Material[] materials);
        core.keyMaterial = materials;
        core.onColor = new Color(1, 1, 0);
        core.offColor = new Color(1, 1, 1);
        game.AddComponent<AudioSource>();
        core.badSound = Clip(game.name + " wrong");
        core.startButton = Make(game.name + " start", new Vector3(0, -3, 0));
        core.nextButton = Make(game.name + " next", new Vector3(2, -3, -40));
        core.scoreDisplay = Text(game.name + " best");
    }

    /// <summary>
    /// One key for each button, named after it, with its own source, clip and material.
    /// </summary>
    private GameObject[] Keys(string owner, int count, out Material[] materials)
    {
        materials = new Material[count];
        GameObject[] keys = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            keys[i] = Make($"{owner} Button{i + 1:00}", new Vector3(i, 0, 0));
            keys[i].AddComponent<AudioSource>().clip = Clip(keys[i].name);
            materials[i] = new Material();
            materials[i].SetColor("_Color", new Color(1, 1, 1));
        }
        return keys;
    }

    private GameObject Make(string name, Vector3 position = default)
    {
        GameObject made = new GameObject(name);
        made.transform.localPosition = position;
        objects.Add(made);
        return made;
    }

    private T Script<T>(GameObject owner) where T : MonoBehaviour, new()
    {
        T script = owner.AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    private TextMesh Text(string name) => Make(name).AddComponent<TextMesh>();

    /// <summary>
    /// A blank placeholder clip of half a second.
    /// </summary>
    private static AudioClip Clip(string name) => AudioClip.Create(name, 22050, 1, 44100, false);
}
