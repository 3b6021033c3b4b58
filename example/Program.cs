// The start: a console host that plays the engine's part. It builds each scene, when it loads, as its
// scene file would hold it (only the objects and fields that its scripts use), then runs the commands
// typed on standard input. Every Debug.Log line goes to standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using Talmenix.Candy;
using Talmenix.functiondemo;
using Talmenix.Sugar;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Each Host.Frame call advances the world by this step, a thirtieth of a second; the wait and
    /// drag commands count in such frames.
    /// </summary>
    const float FrameTime = 1 / 30f;
    /// <summary>
    /// Root objects that Make creates during the current Build. They stay inactive until Build
    /// wakes them all together and empties the list.
    /// </summary>
    static readonly List<GameObject> roots = new List<GameObject>();

    public static void Main()
    {
        // Setup runs first so that Build is hooked to sceneLoaded before InitScene loads;
        // otherwise Build would not run for it.
        Setup();
        SceneManager.LoadScene("InitScene");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    // A new world: the build list, the bowl colours the player chose before, and the scene builder.
    public static void Setup()
    {
        Host.Reset();
        SceneManager.buildList = new[] { "InitScene", "1cj_waijing2", "2cj_aotang", "ChangeMachineScene_new", "tggc_cj_shinei_quan",
            "2j_chengxing_new", "2cj_chengxing02_new", "2cj_baozhuang", "2cj_shouyintai" };
        // Clearing first means a second Setup still leaves exactly these three colours, entries 0
        // to 2, for syrup buttons 1 to 3.
        Scene_Two_JiaoBanData.WanWater_Color_list.Clear();
        Scene_Two_JiaoBanData.WanWater_Color_list.AddRange(new[]
            { new Color(1, 0.4f, 0.6f, 0.5f), new Color(1, 0.8f, 0.2f, 0.5f), new Color(0.4f, 0.8f, 1, 0.5f) });
        // Removing before adding stops a repeated Setup from hooking Build twice, which would
        // build every scene's objects twice per load.
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
    }

    public static void Run(string line)
    {
        // A run of spaces counts as one separator, so " key  Escape " gives the words key and
        // Escape; a blank line gives no words and is skipped.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // A missing argument, an unparsable number or an unknown key name throws. The message is
        // printed with the line, and reading goes on.
        try
        {
            switch (words[0])
            {
                case "load":
                    SceneManager.LoadScene(words[1]);
                    break;
                case "wait":
                    // Seconds are turned into whole frames: wait 1 gives 30 frames and wait 0.1
                    // gives 3.
                    Frames((int)Math.Round(Number(words[1]) / FrameTime));
                    break;
                case "key":
                    // The key is set, then one frame runs, so a script that polls that key in
                    // Update sees it during that frame.
                    Input.keyDown = Enum.Parse<KeyCode>(words[1]);
                    Frames(1);
                    break;
                case "drag":
                    Drag(new Vector3(Number(words[1]), Number(words[2]), 0), new Vector3(Number(words[3]), Number(words[4]), 0));
                    break;
                case "click":
                    // GameObject.Find matches only active objects whose own name and ancestors'
                    // names end with the given path, so a hidden button or a wrong path gets the
                    // message below.
                    Button button = GameObject.Find(words[1])?.GetComponent<Button>();
                    if (button == null)
                    {
                        Console.WriteLine("No active button at " + words[1]);
                        break;
                    }
                    // Listeners run at once with no frame passing; any reply a script makes in
                    // Update waits for a later wait, key or drag.
                    button.onClick.Invoke();
                    break;
                case "show":
                    Show(words[1]);
                    break;
                default:
                    Console.WriteLine("Unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Cannot run '" + line + "': " + e.Message);
        }
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Host.Frame(FrameTime);
        }
    }

    // Press, move in five frames (none for a tap), release.
    static void Drag(Vector3 from, Vector3 to)
    {
        Input.mousePosition = from;
        Input.mouseHeld = true;
        Frames(1);
        // Example: drag 0 0 100 0 passes x 20, 40, 60, 80 and 100, one frame each. When from
        // equals to, this loop never runs, so only the press and release frames pass.
        for (int i = 1; Vector3.Distance(from, to) > 0 && i <= 5; i++)
        {
            Input.mousePosition = from + (to - from) * (i / 5f);
            Frames(1);
        }
        Input.mouseHeld = false;
        Frames(1);
    }

    static void Show(string path)
    {
        GameObject go = Host.Find(path);
        if (go == null)
        {
            Console.WriteLine("No object at " + path);
            return;
        }
        Renderer renderer = go.GetComponent<Renderer>();
        Console.WriteLine(path + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + go.transform.position
            + ", scale " + go.transform.localScale + (renderer != null ? ", colour " + renderer.material.color : ""));
    }

    // Builds the scene's objects inactive, then wakes them together, as a scene file loads.
    static void Build(Scene scene, LoadSceneMode mode)
    {
        switch (scene.name)
        {
            case "InitScene":
                // An active GoogleChannelBack means the App from an earlier load is still in the
                // world, so a second App is not made.
                if (Object.FindObjectOfType(typeof(GoogleChannelBack)) == null)
                {
                    GameObject app = Make("App");
                    app.AddComponent<AppInit>();
                    app.AddComponent<GoogleChannelBack>();
                    Object.DontDestroyOnLoad(app);
                }
                break;
            case "2cj_aotang":
                BackButton("UIRoot/BackTitle_Button", "InitScene");
                GameObject kettle = Make("ShuiHu");
                // ArrowTip is set after AddComponent, but the kettle is an inactive root, so the
                // script's Awake waits for the end of Build, when ArrowTip is already in place.
                kettle.AddComponent<ShuiHuTipController>().ArrowTip = Make("ArrowTip", kettle.transform, active: false);
                GameObject sugar = Make("Sugar");
                sugar.transform.localScale = new Vector3(5, 5, 5);
                sugar.AddComponent<SugarScaleControl>();
                Make("MvButton").AddComponent<MvButtonAnimation>();
                Make("Wan").AddComponent<WanNature>();
                break;
            case "ChangeMachineScene_new":
                BackButton("Canvas/ChangeMachineUI/BackHomeBtn", "2cj_aotang");
                break;
            case "2j_chengxing_new":
                Tray<ChengXingManagerNew>(new[] { 1.05f, 1.05f, -0.2f });
                BackButton("UIRoot/BackBtn", "2cj_aotang");
                for (int id = 1; id <= 3; id++)
                {
                    SyrupButton(id);
                }
                break;
            case "2cj_chengxing02_new":
                Tray<ChengXing2Manager>(new[] { 1.1f, -0.2f });
                BackButton("Canves/BackBtn", "2cj_aotang");
                break;
            case "2cj_baozhuang":
                BackButton("Canvas/BackHomeBtn", "2cj_aotang");
                break;
            case "2cj_shouyintai":
                BackButton("Canvas/BuySellUI/BackHomeBtn", "2cj_aotang");
                break;
        }
        // Roots are woken only after every field is set, so each script's Awake and OnEnable see
        // their references; AddComponent on an active object would run Awake before the assignment
        // that follows it. Children made active wake with their root.
        foreach (GameObject root in roots)
        {
            root.SetActive(true);
        }
        // Emptied so that the next scene's Build wakes only its own objects.
        roots.Clear();
    }

    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        if (parent == null)
        {
            roots.Add(go);
        }
        // Roots always start inactive, whatever active says, and wait for Build; children take
        // active as given, so Hand, BangZi, ArrowTip and both effects start hidden.
        go.SetActive(active && parent != null);
        return go;
    }

    static void BackButton(string path, string targetScene)
    {
        Transform t = null;
        // One object per path segment, each the child of the one before, with the Button on the
        // last one, so click with the same path finds it.
        foreach (string name in path.Split('/'))
        {
            t = Make(name, t).transform;
        }
        t.gameObject.AddComponent<Button>().onClick.AddListener(() => SceneManager.LoadScene(targetScene));
    }

    // The tray rests at x 0 and slides in from x 8; its stops are its children's x plus TuoPanControl's nudges.
    static void Tray<T>(float[] childX) where T : TuoPanDragManager<T>, new()
    {
        Make("Main Camera").AddComponent<Camera>();
        GameObject gestures = Make("FingerGestures");
        gestures.AddComponent<FingerGestures>();
        // The tray manager's Update looks up FingerGestures.Instance and its ScreenRaycaster every
        // frame and takes presses only while that raycaster is enabled.
        gestures.AddComponent<ScreenRaycaster>();
        GameObject manager = Make("Manager");
        manager.AddComponent<T>().BangZi = Make("BangZi", manager.transform, active: false);

        GameObject canvas = Make("左右按钮Canves");
        Button left = Make("LeftBtn", canvas.transform).AddComponent<Button>();
        Button right = Make("RightBtn", canvas.transform).AddComponent<Button>();
        Make("Image", canvas.transform);

        GameObject tray = Make("TuoPan", x: 8, y: -2);
        tray.AddComponent<TuoPanTip>().Hand = Make("Hand", tray.transform, active: false);
        TuoPanControl control = tray.AddComponent<TuoPanControl>();
        control.leftBtn = left;
        control.rightBtn = right;
        control.DragFactor = 76.8f;
        control.DragDistance = 50;
        // One Mould per entry, at that local x, so scene 5 gets three and scene 6 gets two, all
        // moving with the tray.
        control.TuoPanChild = Array.ConvertAll(childX, x => Make("Mould", tray.transform, x).transform);
        // RightEnd's x follows the mould count: 3 * 1.2 - 1 = 2.6 for scene 5 and 2 * 1.2 - 1 =
        // 1.4 for scene 6. These three markers are roots, not children of the tray.
        control.LeftEndRightPos = new[]
        {
            Make("RightEnd", x: childX.Length * 1.2f - 1, y: -2).transform,
            Make("LeftEnd", x: -0.3f, y: -2).transform,
            Make("StartPos", y: -2).transform,
        };
    }

    // Syrup buttons 1 to 3 at x -2.5, 0 and 2.5, y 2.5.
    static void SyrupButton(int id)
    {
        GameObject go = Make("TangJiangBtn" + id, x: 2.5f * id - 5, y: 2.5f);
        // Physics.Raycast hits this box when the ray's x and y both fall within 0.75, half of 1.5,
        // of the button's centre.
        go.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1);
        ButtonToTangJiang button = go.AddComponent<ButtonToTangJiang>();
        button.ID = id;
        button.TanGJiang = Make("TanGJiang", go.transform);
        Make("Syrup", button.TanGJiang.transform).AddComponent<Renderer>();
        button.GuanDao = Make("GuanDao", go.transform);
        button.GuanDao.AddComponent<Animator>();
        button.YeTi = Make("YeTi", go.transform);
        button.YeTi.AddComponent<Renderer>();
        button.Effect = Make("Effect", go.transform, active: false);
        button.Effect.AddComponent<ParticleSystem>();
        button.effect = Make("effect", go.transform, active: false);
    }
}
