/*
 * The host plays Unity's part for the app's scripts: it builds the scene a script asks for, fills
 * the scripts' public fields as the editor's scene would, runs Awake, Start and Update, resumes
 * coroutines, and passes on typed taps. After each command it writes what changed on screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

/// <summary>
/// Stands in for the Unity engine for the app's scripts. Load builds a scene's script objects,
/// fills their public fields with placeholder objects through Fill and Make, then runs Awake and
/// Start on the scripts. Run parses one command and invokes a script member by reflection. Settle
/// then loads any scene the scripts asked for and steps Update and coroutines until none wait.
/// Report compares each placeholder's visible state with a snapshot taken before the command, or
/// right after the scene was built, and writes only the differences; Guard writes script exceptions
/// out instead of stopping the host.
/// </summary>
public class Player
{
    readonly TextWriter output;
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    /// <summary>
    /// Every placeholder Make created for the current scene, labelled "Script.field" or
    /// "Script.field[i]"; Report writes changes in this creation order.
    /// </summary>
    readonly List<(string label, GameObject go)> screen = new List<(string, GameObject)>();
    /// <summary>
    /// Placeholders by key, so fields sharing a key in one scene get one object; cleared on each
    /// load.
    /// </summary>
    readonly Dictionary<string, GameObject> shared = new Dictionary<string, GameObject>();
    /// <summary>
    /// Never cleared, so one name keeps one Sprite across scenes.
    /// </summary>
    readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
    /// <summary>
    /// Screen state right after the latest scene was filled, before its Awake; Run reports against
    /// it after a load.
    /// </summary>
    Dictionary<GameObject, State> built;
    /// <summary>
    /// Counts scene loads, so Run can tell whether its command opened a scene.
    /// </summary>
    int loads;

    /// <summary>Where TestPrepRestScript finds the question server: QUESTION_SERVER_URL, else its own default.</summary>
    public static string ServerUrl = Environment.GetEnvironmentVariable("QUESTION_SERVER_URL");

    /// <summary>
    /// -1 until the first Load.
    /// </summary>
    public int Scene { get; private set; } = -1;

    public Player(TextWriter output) { this.output = output; }

    /// <summary>
    /// First script of type T in the scene, or null when there is none.
    /// </summary>
    public T Script<T>() where T : MonoBehaviour => scripts.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A missing label yields the default tuple, so the result is null.
    /// </summary>
    public GameObject Find(string label) => screen.FirstOrDefault(s => s.label == label).go;

    /// <summary>Opens the app on its title scene.</summary>
    public void Start()
    {
        // Only queued here; the frame command's Settle loads scene 0 and reports against its built
        // screen.
        Engine.PendingScene = 0;
        Run("frame");
    }

    /// <summary>Runs one typed command and writes what it changed on screen.</summary>
    public void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Taken before the command, so only what it changes or adds is written afterwards.
        var loaded = loads;
        var before = Snapshot();
        var urls = Engine.OpenedUrls.Count;
        var purchases = GoogleIAB.Instance().PurchasesAsked.Count;
        try
        {
            switch (words[0])
            {
                // A third word becomes the method's one argument.
                case "click" when words.Length is 2 or 3: Click(words[1], words.Length == 3 ? words[2] : null); break;
                case "toggle" when words.Length == 3 && words[2] is "on" or "off": Toggle(words[1], words[2] == "on"); break;
                case "key" when words.Length == 2: Key(words[1]); break;
                case "frame" when words.Length == 1: break;
                // Also catches a wrong word count for a known command, e.g. "frame 2".
                default: throw new ArgumentException("unknown command: " + line);
            }
        }
        catch (ArgumentException e)
        {
            // A bad command writes one error line and skips Settle, so no frame runs.
            output.WriteLine("error: " + e.Message);
            return;
        }
        Settle();
        if (loads != loaded) output.WriteLine("scene " + Scene);
        // After a load, screen holds new objects that before lacks, so the comparison uses the
        // state built for the new scene; whatever Awake and Start set then shows as a change.
        Report(loads != loaded ? built : before);
        // Only URLs and purchase requests added during this command are written.
        foreach (var url in Engine.OpenedUrls.Skip(urls)) output.WriteLine("open " + url);
        foreach (var item in GoogleIAB.Instance().PurchasesAsked.Skip(purchases)) output.WriteLine("purchase asked " + item);
    }

    void Click(string target, string argument)
    {
        var (script, name) = Member(target);
        // Takes the first public instance method with that name and arity: none without an
        // argument, one with it.
        var method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (argument == null ? 0 : 1))
            ?? throw new ArgumentException($"{script.GetType().Name} has no {name} taking {(argument == null ? "nothing" : "one value")}");
        var args = argument == null ? null : new[] { Argument(script, method.GetParameters()[0].ParameterType, argument) };
        object result = null;
        Guard(target, () => result = method.Invoke(script, args));
        // A null result writes as "returned " with nothing after it.
        if (method.ReturnType != typeof(void)) output.WriteLine("returned " + result);
    }

    object Argument(MonoBehaviour script, Type type, string text)
    {
        // Text that does not parse as the parameter's int or bool falls through to the field
        // lookup below.
        if (type == typeof(int) && int.TryParse(text, out var number)) return number;
        if (type == typeof(bool) && bool.TryParse(text, out var flag)) return flag;
        if (type == typeof(string)) return text;
        var value = FieldValue(script, text);
        // A Component field passed for a GameObject parameter stands for its gameObject.
        if (type == typeof(GameObject) && value is Component c) return c.gameObject;
        if (type.IsInstanceOfType(value)) return value;
        throw new ArgumentException($"{text} is not a {type.Name}");
    }

    /// <summary>A field of the script, or one element of an array field: "ObjArray[2]".</summary>
    static object FieldValue(MonoBehaviour script, string text)
    {
        var name = text.Split('[')[0];
        var field = script.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance)
            ?? throw new ArgumentException($"{script.GetType().Name} has no field {name}");
        var value = field.GetValue(script);
        if (name == text) return value;
        // For "ObjArray[2]" the slice skips "ObjArray[" and the final character, giving "2"; a
        // non-array field, an unparsable or out-of-range index, or a missing closing bracket all
        // end in the error below.
        if (value is Array array && int.TryParse(text[(name.Length + 1)..^1], out var i) && i >= 0 && i < array.Length)
            return array.GetValue(i);
        throw new ArgumentException($"no {text}");
    }

    (MonoBehaviour, string) Member(string target)
    {
        // Splits at the first dot: the part before must equal a script's class name, the rest is
        // the member.
        var dot = target.IndexOf('.');
        if (dot < 0) throw new ArgumentException("expected Component.member: " + target);
        var name = target[..dot];
        var script = scripts.FirstOrDefault(s => s.GetType().Name == name)
            ?? throw new ArgumentException($"no {name} in scene {Scene}");
        return (script, target[(dot + 1)..]);
    }

    /// <summary>A tap on a toggle: it turns on or off, and its value-changed event goes to OnToggleClicked.</summary>
    void Toggle(string target, bool on)
    {
        var (script, name) = Member(target);
        if (FieldValue(script, name) is not Toggle toggle) throw new ArgumentException(target + " is not a Toggle");
        // isOn is set directly, then the handler is called by hand with the same value, only if
        // the script declares OnToggleClicked(bool).
        toggle.isOn = on;
        var handler = script.GetType().GetMethod("OnToggleClicked", new[] { typeof(bool) });
        if (handler != null) Guard(target, () => handler.Invoke(script, new object[] { on }));
    }

    /// <summary>The key held down for one frame; Escape is the Android back key.</summary>
    void Key(string name)
    {
        if (!Enum.TryParse<KeyCode>(name, out var key)) throw new ArgumentException("unknown key " + name);
        // Only this one frame's Update calls see the key; finally releases it before Settle runs
        // more frames.
        Engine.KeysHeld.Add(key);
        try
        {
            Frame();
        }
        finally
        {
            Engine.KeysHeld.Remove(key);
        }
    }

    /// <summary>Loads the scene asked for, then runs frames until no coroutine waits, within bounds.</summary>
    void Settle()
    {
        // A scene queued by the command loads before the first frame, so the new scripts receive
        // the frames.
        LoadPending();
        // Stops after 2000 frames, after 20 seconds, or once no coroutine waits; at least one
        // frame always runs, with 5 ms between frames.
        var until = DateTime.UtcNow.AddSeconds(20);
        for (var frames = 0; frames < 2000; frames++)
        {
            Frame();
            if (Engine.Waiting.Count == 0 || DateTime.UtcNow > until) break;
            Thread.Sleep(5);
        }
    }

    void Frame()
    {
        // A copy is iterated, so a change to the list cannot break the loop; each Update is
        // guarded alone, so one failing script does not stop the rest.
        foreach (var script in scripts.ToArray()) Guard(script.GetType().Name + ".Update", () => Engine.Call(script, "Update"));
        Guard("coroutine", Engine.Step);
        LoadPending();
    }

    void LoadPending()
    {
        // Loops because the new scene's Awake or Start may queue yet another scene.
        while (Engine.PendingScene is int scene)
        {
            Engine.PendingScene = null;
            Load(scene);
        }
    }

    /// <summary>Builds and opens a scene: the app's own by its number, or one holding the scripts given.</summary>
    public void Load(int scene, Type[] holding = null)
    {
        // The previous scene's coroutines and objects are dropped first, so nothing of it runs or
        // is reported.
        Engine.Waiting.Clear();
        scripts.Clear();
        screen.Clear();
        shared.Clear();
        Scene = scene;
        loads++;
        // All script objects exist before any field is filled, so Make can link a field to any
        // script of the scene whatever their order.
        foreach (var type in holding ?? Scenes.Scripts[scene])
        {
            var go = new GameObject(type.Name, Scenes.Kit.Append(type).ToArray());
            scripts.Add((MonoBehaviour)go.Components.First(type.IsInstanceOfType));
        }
        foreach (var script in scripts) Fill(script);
        foreach (var rest in scripts.OfType<TestPrepRestScript>()) rest.serverUrl = ServerUrl ?? rest.serverUrl;
        built = Snapshot();
        // Every Awake runs before any Start, as in Unity.
        foreach (var script in scripts) Guard(script.GetType().Name + ".Awake", () => Engine.Call(script, "Awake"));
        foreach (var script in scripts) Guard(script.GetType().Name + ".Start", () => Engine.Call(script, "Start"));
    }

    /// <summary>Fills the script's public fields as the editor's scene would.</summary>
    void Fill(MonoBehaviour script)
    {
        // DeclaredOnly leaves inherited fields alone.
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (!field.FieldType.IsArray)
            {
                var value = Make(script, field.Name, -1, field.FieldType);
                // Fields Make has nothing for, such as numbers and strings, keep their initial
                // values.
                if (value != null) field.SetValue(script, value);
            }
            else if (Scenes.ArrayLengths.TryGetValue(field.Name, out var length))
            {
                // Arrays are built only for names in Scenes.ArrayLengths, e.g. ObjArray gets
                // elements 0 to 4; other arrays keep their own value.
                var array = Array.CreateInstance(field.FieldType.GetElementType(), length);
                for (var i = 0; i < length; i++) array.SetValue(Make(script, field.Name, i, field.FieldType.GetElementType()), i);
                field.SetValue(script, array);
            }
        }
    }

    object Make(MonoBehaviour script, string field, int index, Type type)
    {
        // A script field gets the first script of that type in the scene; null leaves the field
        // unchanged.
        if (typeof(MonoBehaviour).IsAssignableFrom(type)) return scripts.FirstOrDefault(type.IsInstanceOfType);
        if (type == typeof(Sprite)) return Placeholder(field);
        if (type == typeof(AudioClip)) return new AudioClip { name = field };
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return null;
        var label = script.GetType().Name + "." + field + (index < 0 ? "" : $"[{index}]");
        // Where fields are shared the key drops the script name: titleText1 becomes "titletext1-1"
        // and ObjArray[2] "objarray2", so every script with that field gets one object, labelled
        // after the first script to ask; in scene 1 the full label keeps each script's objects
        // apart.
        var key = Scenes.SharesFields(Scene) ? field.ToLowerInvariant() + index : label;
        if (!shared.TryGetValue(key, out var go))
        {
            go = shared[key] = new GameObject(label, Scenes.Kit);
            Scenes.Configure(go, field, index, Placeholder);
            screen.Add((label, go));
        }
        if (type == typeof(GameObject)) return go;
        // A Component type missing from the Kit is added on first request and reused afterwards.
        return go.Components.FirstOrDefault(type.IsInstanceOfType) ?? go.AddComponent(type);
    }

    /// <summary>A named blank sprite, as missing art.</summary>
    Sprite Placeholder(string name)
    {
        if (!sprites.TryGetValue(name, out var sprite))
            sprites[name] = sprite = Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), Vector2.zero, 100f);
        return sprite;
    }

    /// <summary>A script's exception is written out and the app goes on, as Unity logs it.</summary>
    void Guard(string where, Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            // Reflection wraps a script's exception in TargetInvocationException; the inner one is
            // written, so the line names the script's own error.
            if (e is TargetInvocationException { InnerException: not null } t) e = t.InnerException;
            output.WriteLine($"exception in {where}: {e.GetType().Name}: {e.Message}");
        }
    }

    record State(bool Active, string Text, string Sprite, bool? On, string Underline);

    Dictionary<GameObject, State> Snapshot() => screen.ToDictionary(s => s.go, s => Snapshot(s.go));

    void Report(Dictionary<GameObject, State> before)
    {
        foreach (var (label, go) in screen)
        {
            // before has every screen object as a key: Run passes the pre-command snapshot when no
            // scene loaded, or built after one.
            var was = before[go];
            var now = Snapshot(go);
            if (now.Active != was.Active) output.WriteLine((now.Active ? "shown " : "hidden ") + label);
            if (!now.Active) continue;
            // Text is written when non-empty and changed, or when the object was just shown; line
            // breaks print as " | ".
            if (now.Text != "" && (now.Text != was.Text || !was.Active)) output.WriteLine(label + " = " + now.Text.Replace("\n", " | "));
            if (now.Sprite != was.Sprite) output.WriteLine(label + " sprite = " + (now.Sprite ?? "none"));
            if (now.On != was.On) output.WriteLine(label + (now.On == true ? " on" : " off"));
            if (now.Underline != was.Underline) output.WriteLine(label + " underline = " + now.Underline);
        }
    }

    static State Snapshot(GameObject go)
    {
        var u = go.GetComponent<Underline>();
        // Text, Image and Underline come from the Kit every placeholder carries; Toggle may be
        // absent, leaving On null.
        return new State(go.activeSelf, go.GetComponent<Text>().text, go.GetComponent<Image>().sprite?.name, go.GetComponent<Toggle>()?.isOn,
            u.underlineStart == 0 && u.underlineEnd == 0 ? "none" : u.underlineStart + ".." + u.underlineEnd);
    }
}
