// The console host: does Unity's part. It loads a scene from its command file, runs frames and feeds the
// commands typed on standard input (or given by a test) to the game's scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// All state is static and shared by every command. Start resets the player loop but clears neither
/// added nor placeholders; LoadScene clears placeholders, and its closing Release empties added.
/// </summary>
public static class Host
{
    public const float FrameTime = 0.02f;
    public static string Part = "001";
    static readonly string scenes = Path.Combine(AppContext.BaseDirectory, "scenes");
    /// <summary>
    /// TypeNamed takes the first match in this order, so a game script wins over an engine or
    /// plug-in type with the same short name.
    /// </summary>
    static readonly Assembly[] assemblies = { typeof(introductionControlCSharp).Assembly, typeof(GameObject).Assembly, typeof(GoogleIAB).Assembly };

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "001", args.Length > 1 ? args[1] : "Intro",
            Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt");
        string line;
        // Reading stops when standard input ends or quit makes Run return false. A command that
        // fails with an ArgumentException only prints its message, and the loop goes on.
        while ((line = Console.ReadLine()) != null && Run(line)) { }
        PlayerLoop.Quit();
    }

    /// <summary>A fresh player of the given part, with the PlayerPrefs of the file (none: in memory), on the scene.</summary>
    public static void Start(string part, string scene, string prefsFile)
    {
        PlayerLoop.Reset();
        PlayerPrefs.Load(prefsFile);
        // LoadScene looks in the folder of Part, so Part is set before the first scene loads, and
        // the loader is handed to PlayerLoop before PlayerLoop.LoadScene is called.
        Part = part;
        PlayerLoop.SceneLoader = LoadScene;
        PlayerLoop.LoadScene(scene);
        // The first frame runs before any input, as on a device: every script has started.
        PlayerLoop.Step(FrameTime);
    }

    static void LoadScene(string name)
    {
        placeholders.Clear();
        // With Part 001, Scene05 reads scenes/001/Scene04.txt if that exists, else
        // scenes/Scene04.txt. If neither exists, the scene stays empty.
        string file = new[] { Path.Combine(scenes, Part, Same(name) + ".txt"), Path.Combine(scenes, Same(name) + ".txt") }.FirstOrDefault(File.Exists);
        Console.WriteLine("Scene " + name + " at " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s" + (file == null ? ": no scene file, empty" : ""));
        // Each line runs as a typed command would, so scene files use the same add and set
        // language. The final Release wakes the last batch of added objects.
        if (file != null) foreach (string line in File.ReadAllLines(file)) Run(line);
        Release();
    }

    // The level select's second and third level of a mode play the same scene as its first.
    static string Same(string scene)
    {
        switch (scene)
        {
            case "Scene02": case "Scene03": return "Scene01";
            case "Scene05": case "Scene06": return "Scene04";
            case "Scene08": case "Scene09": return "Scene07";
            default: return scene;
        }
    }

    // Objects added since the last command that was not add or set: their Awake waits for the values set.
    static readonly List<GameObject> added = new List<GameObject>();
    /// <summary>
    /// There is one object for each name, so two fields with the same name share one placeholder.
    /// Add also registers assets here.
    /// </summary>
    static readonly Dictionary<string, UnityEngine.Object> placeholders = new Dictionary<string, UnityEngine.Object>();

    static void Hold()
    {
        // Only the first add of a batch holds Awake, so each batch takes one hold, matched by the
        // one ReleaseAwake in Release.
        if (added.Count == 0) PlayerLoop.HoldAwake();
    }

    static void Release()
    {
        if (added.Count == 0) return;
        // The fields are filled before ReleaseAwake, so each Awake already sees the set values and
        // placeholders.
        foreach (MonoBehaviour mb in added.SelectMany(g => g.GetComponents<MonoBehaviour>())) Fill(mb);
        added.Clear();
        PlayerLoop.ReleaseAwake();
    }

    /// <summary>Public inspector fields left unset get a blank placeholder named after the field.</summary>
    static void Fill(MonoBehaviour mb)
    {
        foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type t = f.FieldType;
            if (t.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(t.GetElementType()))
            {
                // A null array field gets ten slots, each named after the field and its index: a
                // null field buttons becomes buttons0 to buttons9.
                Array arr = (Array)f.GetValue(mb) ?? Array.CreateInstance(t.GetElementType(), 10);
                for (int i = 0; i < arr.Length; i++)
                    if ((UnityEngine.Object)arr.GetValue(i) == null) arr.SetValue(Placeholder(t.GetElementType(), f.Name + i), i);
                f.SetValue(mb, arr);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && (UnityEngine.Object)f.GetValue(mb) == null)
                f.SetValue(mb, Placeholder(t, f.Name));
        }
    }

    static UnityEngine.Object Placeholder(Type t, string name)
    {
        // A scene object with the field's name comes first: the object itself when a GameObject is
        // wanted, or else its component of that type. If the object lacks that component, the
        // search goes on.
        GameObject named = SceneObject(name);
        UnityEngine.Object o = named == null ? null : t == typeof(GameObject) ? named : named.GetComponent(t);
        if (o != null) return o;
        // A cached placeholder is reused if it has the type, or if it is a GameObject and a
        // component is wanted, which As then adds. Otherwise a new placeholder replaces the cache
        // entry.
        if (!placeholders.TryGetValue(name, out o) || !t.IsInstanceOfType(o) && !(o is GameObject && typeof(Component).IsAssignableFrom(t)))
        {
            // An abstract type cannot be made, so the field stays null and nothing is cached.
            if (t.IsAbstract) return null;
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                o = GameObject.Asset(name);
                // A blank screen element has no size, so it covers no touch.
                if (typeof(GUIElement).IsAssignableFrom(t)) ((GameObject)o).transform.localScale = Vector3.zero;
            }
            else { o = (UnityEngine.Object)Activator.CreateInstance(t); o.name = name; }
            placeholders[name] = o;
        }
        return As(o, t);
    }

    static UnityEngine.Object As(UnityEngine.Object o, Type t)
    {
        GameObject go = o as GameObject;
        // A GameObject asked for as a component gives its existing component of that type, or a
        // new one. Anything else is returned as it is.
        if (go == null || t == typeof(GameObject) || t.IsInstanceOfType(o)) return o;
        return go.GetComponent(t) ?? go.AddComponent(t);
    }

    static Type TypeNamed(string name)
    {
        Type t = assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(x => x.Name == name || x.FullName == name);
        if (t == null) throw new ArgumentException("no type " + name);
        return t;
    }

    // add Name [Type ...] [tag=T] [at=x,y,z] [scale=x,y,z] [inset=x,y,w,h] [parent=P] [inactive] [asset]
    // An asset is a prefab: out of the scene until it is instantiated.
    static void Add(string[] a)
    {
        if (a[1].Contains("*"))
        {
            // add Coin*3 AudioSource adds Coin0, Coin1 and Coin2, each with an AudioSource.
            foreach (string name in Expand(a[1])) Add(a.Select((w, k) => k == 1 ? name : w).ToArray());
            return;
        }
        // The hold comes before the object is made, and the object joins added, so Release fills
        // its fields before its Awake runs.
        Hold();
        GameObject go = a.Contains("asset") ? GameObject.Asset(a[1]) : new GameObject(a[1]);
        if (a.Contains("asset")) placeholders[a[1]] = go;
        added.Add(go);
        // Words apply in order. inset= needs a GUITexture added by an earlier word. Because
        // parent= keeps local values, a position given earlier by at= then counts from the parent.
        foreach (string w in a.Skip(2))
        {
            if (w.StartsWith("tag=")) go.tag = w.Substring(4);
            else if (w.StartsWith("at=")) go.transform.position = (Vector3)Parse(typeof(Vector3), w.Substring(3));
            else if (w.StartsWith("scale=")) go.transform.localScale = (Vector3)Parse(typeof(Vector3), w.Substring(6));
            else if (w.StartsWith("inset=")) go.GetComponent<GUITexture>().pixelInset = (Rect)Parse(typeof(Rect), w.Substring(6));
            else if (w.StartsWith("parent=")) go.transform.SetParent(Find(w.Substring(7)).transform, false);
            else if (w == "inactive") go.SetActive(false);
            else if (w == "asset") continue;
            else
            {
                Type t = TypeNamed(w);
                if (!typeof(Component).IsAssignableFrom(t)) throw new ArgumentException(w + ": not a component");
                go.AddComponent(t);
            }
        }
    }

    // Name*N stands for the N names Name0 ... Name(N-1); any other word for itself.
    static IEnumerable<string> Expand(string word)
    {
        // Slot*3 gives Slot0, Slot1 and Slot2; Slot*0 gives no name at all.
        if (!word.Contains("*")) return new[] { word };
        string[] w = word.Split('*');
        return Enumerable.Range(0, int.Parse(w[1])).Select(i => w[0] + i);
    }

    // set Object.Type.field value ...  (an array takes one value a word)
    static void Set(string[] a)
    {
        string[] path = a[1].Split('.');
        GameObject go = Find(path[0]) ?? throw new ArgumentException(path[0] + ": not in the scene");
        object target = go.GetComponent(TypeNamed(path[1]));
        // Private fields can be set too. When no field has the name, a public property is used.
        FieldInfo f = target.GetType().GetField(path[2], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (f != null && f.FieldType.IsArray)
        {
            string[] values = a.Skip(2).SelectMany(Expand).ToArray();
            Array arr = Array.CreateInstance(f.FieldType.GetElementType(), values.Length);
            for (int i = 0; i < values.Length; i++) arr.SetValue(Parse(f.FieldType.GetElementType(), values[i]), i);
            f.SetValue(target, arr);
        }
        else if (f != null) f.SetValue(target, Parse(f.FieldType, string.Join(" ", a.Skip(2))));
        else
        {
            PropertyInfo p = target.GetType().GetProperty(path[2]);
            p.SetValue(target, Parse(p.PropertyType, string.Join(" ", a.Skip(2))));
        }
    }

    static object Parse(Type t, string s)
    {
        // Numbers are split out only for value types written with commas, as in 1,2,3 for a
        // Vector3.
        float[] n = typeof(ValueType).IsAssignableFrom(t) && s.Contains(",") ? s.Split(',').Select(Num).ToArray() : null;
        if (t == typeof(string)) return s;
        if (t == typeof(float)) return Num(s);
        if (t == typeof(int)) return int.Parse(s, CultureInfo.InvariantCulture);
        if (t == typeof(bool)) return bool.Parse(s);
        if (t == typeof(LayerMask)) return (LayerMask)int.Parse(s, CultureInfo.InvariantCulture);
        if (t == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
        // A colour given with three numbers is opaque: 1,0,0 gives red with alpha 1.
        if (t == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
        if (t == typeof(Rect)) return new Rect(n[0], n[1], n[2], n[3]);
        // Any other type is read as an object name: a scene object or registered placeholder,
        // converted by As, or else a new placeholder of that name.
        GameObject go = Find(s);
        return go == null ? Placeholder(t, s) : As(go, t);
    }

    /// <summary>Runs one command; false once it is quit.</summary>
    public static bool Run(string line)
    {
        try { return Command(line); }
        catch (ArgumentException e) { Console.WriteLine(e.Message); return true; }
    }

    static bool Command(string line)
    {
        string[] a = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0 || a[0].StartsWith("#")) return true;
        // Any command other than add or set first ends the current batch, so objects added just
        // before a wait or tap have already woken.
        if (a[0] != "add" && a[0] != "set") Release();
        switch (a[0])
        {
            case "wait":
                // Seconds become frames by rounding. wait 0.5 runs 25 frames, while wait 0.01
                // rounds 0.5 to even and runs none.
                for (int n = (int)Math.Round(Num(a[1]) / FrameTime); n > 0; n--) PlayerLoop.Step(FrameTime);
                break;
            case "tap":
                Vector2 at = TouchPoint(a, a.Length > 2);
                // GUI.click is set only for the touch-down frame, counted from the top: a touch at
                // y 100 on a 640-pixel-high screen clicks at y 540.
                GUI.click = new Vector2(at.x, Screen.height - at.y);
                Touch(at, TouchPhase.Began);
                GUI.click = null;
                Touch(at, TouchPhase.Ended);
                // Touches stay until they are changed, so they are cleared after the lift, without
                // running a frame.
                Input.SetTouches();
                break;
            case "hold":
                // hold 1 runs one touch-down frame, 50 stationary frames and one lift frame.
                Vector2 held = TouchPoint(a, a.Length > 3);
                Touch(held, TouchPhase.Began);
                for (int n = (int)Math.Round(Num(a[a.Length - 1]) / FrameTime); n > 0; n--) Touch(held, TouchPhase.Stationary);
                Touch(held, TouchPhase.Ended);
                Input.SetTouches();
                break;
            case "swipe":
                // The swipe starts at the screen's middle and goes 200 pixels; any word other than
                // up, down or left swipes right. On 960 by 640, swipe up goes from 480,320 to
                // 480,520, over six frames in all.
                Vector2 from = new Vector2(Screen.width / 2, Screen.height / 2), by = a[1] == "up" ? new Vector2(0, 200) : a[1] == "down" ? new Vector2(0, -200) : a[1] == "left" ? new Vector2(-200, 0) : new Vector2(200, 0);
                Stroke(from, from + by, 4);
                break;
            case "drag":
                if (a.Length > 4) Stroke(new Vector2(Num(a[1]), Num(a[2])), new Vector2(Num(a[3]), Num(a[4])), 50);
                else DragWidget(InScene(a[1]), new Vector2(Num(a[2]), Num(a[3])));
                break;
            case "click":
                // An NGUI button: pressed, released, clicked.
                GameObject button = InScene(a[1]);
                button.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                button.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                button.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                PlayerLoop.Step(FrameTime);
                break;
            case "tilt":
                // tilt 0 -1 0 and tilt 0,-1,0 give the same value. It stays until the next tilt,
                // and no frame runs.
                Input.acceleration = (Vector3)Parse(typeof(Vector3), string.Join(",", a.Skip(1)));
                break;
            case "key":
                Input.SetKeysDown(a[1]);
                PlayerLoop.Step(FrameTime);
                Input.SetKeysDown();
                break;
            case "call":
                Call(a);
                break;
            case "prefs":
                foreach (string p in PlayerPrefs.Lines()) Console.WriteLine(p);
                break;
            case "show":
                Show(Find(a[1]), a[1]);
                break;
            case "add":
                Add(a);
                return true;
            case "set":
                Set(a);
                return true;
            case "quit":
                return false;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
        return true;
    }

    // A finger put down at one point, moved to the other over the frames given, and lifted.
    static void Stroke(Vector2 from, Vector2 to, int frames)
    {
        Touch(from, TouchPhase.Began);
        // The steps start at one, so the last move lands on the end point: drag 0 0 100 0 moves
        // the finger 2 pixels a frame, 52 frames in all.
        for (int i = 1; i <= frames; i++) Touch(from + (to - from) * ((float)i / frames), TouchPhase.Moved);
        Touch(to, TouchPhase.Ended);
        Input.SetTouches();
    }

    // An NGUI widget dragged by the pixels given over ten frames: pressed, dragged, released.
    static void DragWidget(GameObject widget, Vector2 by)
    {
        // Dragging by 100 0 sends ten drags of 10 pixels, each followed by a frame. No frame runs
        // after the release.
        widget.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        for (int i = 0; i < 10; i++)
        {
            widget.SendMessage("OnDrag", by / 10, SendMessageOptions.DontRequireReceiver);
            PlayerLoop.Step(FrameTime);
        }
        widget.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
    }

    static void Touch(Vector2 at, TouchPhase phase)
    {
        // Each call runs exactly one frame, with this finger-0 touch as the frame's only touch.
        Input.SetTouches(new Touch { fingerId = 0, position = at, phase = phase, tapCount = 1, deltaTime = FrameTime });
        PlayerLoop.Step(FrameTime);
    }

    // The screen point X Y given, or the middle of the named GUI element.
    static Vector2 TouchPoint(string[] a, bool coordinates)
    {
        if (coordinates) return new Vector2(Num(a[1]), Num(a[2]));
        GUIElement element = InScene(a[1]).GetComponent<GUIElement>() ?? throw new ArgumentException(a[1] + ": no GUI element");
        Rect r = element.GetScreenRect();
        return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
    }

    // call Type.Method [arg]: what a scene button wired to that method does.
    static void Call(string[] a)
    {
        string[] path = a.Length > 1 ? a[1].Split('.') : new string[0];
        if (path.Length != 2) throw new ArgumentException("call Type.Method [arg]");
        Type t = TypeNamed(path[0]);
        // The call goes to the first object the player loop lists that has a component of the
        // type.
        MonoBehaviour mb = (MonoBehaviour)PlayerLoop.AllObjects().Select(g => g.GetComponent(t)).FirstOrDefault(c => c != null) ?? throw new ArgumentException(path[0] + ": not in the scene");
        MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == path[1] && x.GetParameters().Length == (a.Length > 2 ? 1 : 0))
            ?? throw new ArgumentException("no method " + a[1] + (a.Length > 2 ? " with one argument" : " without arguments"));
        PlayerLoop.Call(mb, path[1], a.Length > 2 ? Parse(m.GetParameters()[0].ParameterType, string.Join(" ", a.Skip(2))) : null, a.Length > 2);
    }

    static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // What a player touches is in the scene; a prefab or placeholder is not.
    static GameObject InScene(string name)
    {
        GameObject go = SceneObject(name);
        if (go == null) throw new ArgumentException(name + ": not in the scene");
        return go;
    }

    /// <summary>A scene object by name, active or not, or else a placeholder.</summary>
    public static GameObject Find(string name)
    {
        UnityEngine.Object o;
        // A placeholder counts only if it is a GameObject; a clip placeholder gives null.
        return SceneObject(name) ?? (placeholders.TryGetValue(name, out o) ? o as GameObject : null);
    }

    static GameObject SceneObject(string name) { return PlayerLoop.AllObjects().FirstOrDefault(g => g.name == name); }

    static void Show(GameObject go, string name)
    {
        if (go == null) { Console.WriteLine(name + ": not in the scene"); return; }
        Console.WriteLine(go.name + ": position " + go.transform.position + " rotation " + go.transform.eulerAngles + " scale " + go.transform.localScale + " active " + go.activeInHierarchy);
        foreach (Component c in go.GetComponents<Component>())
        {
            string state = Describe(c);
            if (state != null) Console.WriteLine("  " + c.GetType().Name + ": " + state);
        }
    }

    static string Name(UnityEngine.Object o) { return o == null ? "none" : o.name; }

    // What a player would see of a component.
    static string Describe(Component c)
    {
        // The first matching type decides the line. Other components give null, and Show prints no
        // line for them.
        if (c is GUITexture) { GUITexture g = (GUITexture)c; return "enabled " + g.enabled + " texture " + Name(g.texture) + " color " + g.color + " inset " + g.pixelInset; }
        if (c is GUIText) { GUIText g = (GUIText)c; return "enabled " + g.enabled + " text \"" + g.text + "\""; }
        if (c is TextMesh) return "text \"" + ((TextMesh)c).text + "\"";
        if (c is UILabel) return "text \"" + ((UILabel)c).text + "\"";
        if (c is UIProgressBar) return "value " + ((UIProgressBar)c).value.ToString(CultureInfo.InvariantCulture);
        if (c is UISprite) { UISprite u = (UISprite)c; return "sprite " + u.spriteName + " fill " + u.fillAmount.ToString(CultureInfo.InvariantCulture) + " color " + u.color; }
        if (c is Renderer) return "texture " + Name(((Renderer)c).material.mainTexture);
        if (c is Camera) return "field of view " + ((Camera)c).fieldOfView;
        if (c is Rigidbody) return "velocity " + ((Rigidbody)c).velocity;
        return null;
    }
}
