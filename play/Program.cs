// play/: the host program. It does the Unity engine's part and no more: it hands the engine
// stand-in (stubs/) the game's build list, builds each scene that the scripts ask for from the
// table below, which stands in for the scene files, runs frames of one fixed step, and takes a
// player's typed input, one command a line, until the input ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds the splash scene, then feeds each input line to Command until ReadLine returns null at
// the end of input; a failing command prints a line and the loop goes on.
Game.Start();
for (string line; (line = Console.ReadLine()) != null;) Game.Command(line);

public static class Game
{
    /// <summary>
    /// Every frame that wait runs is this long; the engine multiplies it by the time scale, so a
    /// paused game still runs frames but its clock stands still.
    /// </summary>
    public const float Step = 0.02f;

    // An object of a scene with its scripts; Self names a field that points at the object itself.
    record Part(string Name, Type[] Scripts, string Self = null);

    /// <summary>
    /// Hidden lists objects that Build sets inactive once the fields are filled; a name that no
    /// part created and no field asked for is skipped.
    /// </summary>
    record Scene(string Name, Part[] Parts, string[] Hidden);

    static Part On(string name, params Type[] scripts) => new Part(name, scripts);
    /// <summary>
    /// A note's scripts get their field paperr set to the note's own object; a script type without
    /// such a public field is left alone, since GetField then gives null.
    /// </summary>
    static Part Note(string name, params Type[] scripts) => new Part(name, scripts, "paperr");
    static string[] Six(string field) => Enumerable.Range(0, 6).Select(i => field + "[" + i + "]").ToArray();

    /// <summary>
    /// The mission script comes first, so it becomes main and receives press commands; every level
    /// also hides its panels, waves and six zombie slots, plus the extra names given.
    /// </summary>
    static Scene Level(string name, Type mission, Part[] extra, params string[] hidden) => new Scene(name,
        new[] { On(mission.Name, mission), On("player", typeof(FPSPlayer), typeof(Collider)), Note("paper", typeof(paper), typeof(rotate)) }.Concat(extra).ToArray(),
        new[] { "winpanel", "pausepanel", "losepanel", "wave1", "wave2", "wave3" }.Concat(Six("zombies")).Concat(hidden).ToArray());

    // The build list, in Unity's order: the index is Application.loadedLevel.
    static readonly Scene[] BuildList =
    {
        new Scene("splash", new[] { On("testsplash", typeof(testsplash)) }, new string[0]),
        new Scene("MainMenu", new[] { On("storescreen", typeof(storescreen)) }, new[] { "storescreened", "shotgun", "ak47", "m4", "sniper" }),
        new Scene("mymainmenu", new[] { On("selectionLevel", typeof(selectionLevel), typeof(mysctip)) }, Six("modes")),
        Level("level1", typeof(mission1), new[] { On("zom3", typeof(walked2), typeof(Animation)), On("zom4", typeof(walked3), typeof(Animation)) }, "zom9"),
        Level("level2", typeof(mission2), new[] { Note("paper1", typeof(paper1)) }, "zom8", "zom11"),
        Level("level3", typeof(mission3), new Part[0]),
        Level("level4", typeof(mission4), new Part[0]),
        Level("level5", typeof(mission5), new Part[0]),
        Level("level6", typeof(mission6), new Part[0]),
        new Scene("Level7", new[] { On("mission7", typeof(mission7)), Note("note1", typeof(paper)), Note("note2", typeof(paper)), Note("note3", typeof(paper)), Note("paper4", typeof(paper)) },
            new[] { "wave1", "wave2", "wave3", "paper4", "winpanel", "pausepanel" }),
    };

    static MonoBehaviour main;

    /// <summary>Hands the engine the build list and opens scene 0.</summary>
    public static void Start()
    {
        // LoadLevel(0) only marks the load as pending, so FinishLoad is needed to build splash
        // before the first command.
        Engine.Scenes = BuildList.Select(scene => scene.Name).ToArray();
        Engine.BuildScene = Build;
        Application.LoadLevel(0);
        Engine.FinishLoad();
    }

    // The scene's objects carry their scripts; every public GameObject, GameObject[], Transform[],
    // Text or Slider field still empty gets the object of its name, shared by the scene's scripts.
    static void Build(int index)
    {
        var scene = BuildList[index];
        var made = new Dictionary<string, GameObject>();
        // An object is created on its first request, so same-named fields in different scripts
        // share one object.
        GameObject Get(string name) => made.TryGetValue(name, out var o) ? o : made[name] = new GameObject(name);
        // Any other field type gives null, which leaves that field untouched.
        object Fill(Type type, string name) =>
            type == typeof(GameObject) ? Get(name)
            : type == typeof(Transform) ? Get(name).transform
            : type == typeof(Text) || type == typeof(Slider) ? Get(name).GetComponent(type) ?? Get(name).AddComponent(type)
            : null;

        var scripts = new List<Component>();
        foreach (var part in scene.Parts)
            foreach (var type in part.Scripts)
            {
                // AddComponent already sends Awake, so Awake runs before the Self field and the
                // other fields are filled.
                var script = Get(part.Name).AddComponent(type);
                if (part.Self != null) type.GetField(part.Self)?.SetValue(script, Get(part.Name));
                scripts.Add(script);
            }
        // Runs once every script exists; only null public fields are filled, so fields a script
        // set itself stay, and value-type fields, which box to non-null, are never touched.
        foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
            {
                if (field.FieldType == typeof(GameObject[]) || field.FieldType == typeof(Transform[]))
                {
                    // Arrays always get six elements named after the field, so a field zombies
                    // holds zombies[0] to zombies[5].
                    var array = Array.CreateInstance(field.FieldType.GetElementType(), 6);
                    for (int i = 0; i < 6; i++) array.SetValue(Fill(field.FieldType.GetElementType(), field.Name + "[" + i + "]"), i);
                    field.SetValue(script, array);
                }
                else if (Fill(field.FieldType, field.Name) is object value) field.SetValue(script, value);
            }
        // Hiding comes after Awake but before any Start, which the engine runs only for behaviours
        // on active objects.
        foreach (var name in scene.Hidden.Where(made.ContainsKey)) made[name].SetActive(false);
        main = (MonoBehaviour)scripts[0];
        Console.WriteLine("scene: " + scene.Name);
    }

    /// <summary>Carries out one typed command; a wrong one prints an error line.</summary>
    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            Run(words[0], words.Skip(1).ToArray());
        }
        catch (Exception e)
        {
            // Reflection wraps a script's exception in TargetInvocationException, so the inner
            // message is the one shown.
            Console.WriteLine("error: " + line + ": " + (e.InnerException ?? e).Message);
        }
        // Runs after every command, even a failed one, so a load that press or load asked for
        // takes effect before the next line without a frame.
        Engine.FinishLoad();
    }

    static void Run(string command, string[] args)
    {
        switch (command)
        {
            case "wait":
                // Seconds are read with a dot as decimal point and rounded to whole frames: wait
                // 0.1 gives 5 frames, wait 3 gives 150.
                for (int frames = (int)Math.Round(float.Parse(args[0], CultureInfo.InvariantCulture) / Step); frames > 0; frames--) Engine.Frame(Step);
                break;
            case "press":
                var method = main.GetType().GetMethod(args[0], BindingFlags.Public | BindingFlags.Instance)
                    ?? throw new ArgumentException(main.GetType().Name + " has no method " + args[0]);
                if (method.GetParameters().Length != args.Length - 1) throw new ArgumentException(args[0] + " takes " + method.GetParameters().Length + " number(s)");
                // Each argument after the method name becomes an int: press levelpannel4 2 calls
                // levelpannel4(2).
                method.Invoke(main, args.Skip(1).Select(a => (object)int.Parse(a)).ToArray());
                break;
            case "kill":
                // Only an active object can be found, so a hidden one cannot be killed.
                UnityEngine.Object.Destroy(Active(args[0]));
                break;
            case "touch":
                // The named object's behaviours get OnTriggerEnter with the player's Collider, or
                // null in a scene without an active player.
                Active(args[0]).SendMessage("OnTriggerEnter", GameObject.Find("player")?.GetComponent<Collider>());
                break;
            case "hp":
                // The player of an unloaded scene was destroyed and so compares equal to null
                // here.
                if (FPSPlayer.instance == null) throw new ArgumentException("no player in this scene");
                FPSPlayer.instance.hitPoints = float.Parse(args[0], CultureInfo.InvariantCulture);
                break;
            case "pref":
                if (args[0] == "removeads") throw new ArgumentException("only a purchase may set removeads");
                PlayerPrefs.SetInt(args[0], int.Parse(args[1]));
                break;
            case "load":
                // An unknown scene name is logged by the engine, not thrown, so it prints no error
                // line and the current scene stays.
                Application.LoadLevel(args[0]);
                break;
            case "show":
                Show();
                break;
            default:
                throw new ArgumentException("unknown command");
        }
    }

    static GameObject Active(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    static void Show()
    {
        Console.WriteLine("scene: " + Engine.Scenes[Application.loadedLevel]);
        Console.WriteLine("active: " + string.Join(", ", Engine.Objects.Where(o => o.activeSelf).Select(o => o.name)));
        foreach (var o in Engine.Objects)
        {
            // Hidden objects are listed too, since this walks every object.
            if (o.GetComponent<Text>() is Text text) Console.WriteLine("text " + o.name + ": " + text.text);
            if (o.GetComponent<Slider>() is Slider slider) Console.WriteLine("slider " + o.name + ": " + slider.value.ToString(CultureInfo.InvariantCulture));
        }
        // The label drawn by the last frame's OnGUI; empty when that frame drew none.
        Console.WriteLine("label: " + GUI.lastLabel);
    }
}
