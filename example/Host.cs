// The engine's part of the game, played on the stand-in engine: builds each scene when it loads, wired as the
// editor would wire it, runs the frame loop at a fixed step, and turns the player's typed actions, one a line
// on standard input, into taps, key presses, button clicks and trigger contacts. After each action it prints
// what the player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    public const float Step = 0.1f;

    // Each level: the length of its levelN_obj array, the root's element, and its goals in stage order as
    // element numbers (-1: a child under the root that the array doesn't list); the last goal is the destination.
    static readonly (int size, int root, int[] goals)[] layout = {
        (1, 0, new[] { -1 }), (1, 0, new[] { -1 }), (7, 2, new[] { 4, 6 }), (7, 2, new[] { 4, 6 }),
        (7, 2, new[] { 4, 6 }), (6, 0, new[] { 4, 5 }), (4, 0, new[] { -1, 3 }), (7, 0, new[] { 1, 6, 5 }),
        (10, 0, new[] { 7, 5, 8, 9 }), (17, 0, new[] { 1, 5, 2, 7, 3, 16 }),
    };

    static Host current;

    public Text loadingLabel;
    public Image loadingBar;
    public TaptoContinue tapToContinue;
    public MenuManger menuManager;
    public GameManager gameManager;
    public gamplaymanager manager;
    public level_enabling level;
    public ArrowPointer arrow;
    public CanvasGroup hud;
    public Collider truck, hitch, ground;
    public readonly List<GameObject> zones = new List<GameObject>(), logs = new List<GameObject>();
    readonly List<MeshRenderer> markers = new List<MeshRenderer>();

    static Host()
    {
        SceneManager.sceneLoaded += (scene, mode) => current.Build(scene.name);
    }

    public Host()
    {
        current = this;
        SceneManager.LoadScene("FirstScreen");
        EngineHost.Frame(Step);
    }

    public static void Main()
    {
        var host = new Host();
        Console.WriteLine(host.Screen());
        for (string line; (line = Console.ReadLine()) != null;)
            if (line.Trim() != "")
                host.Do(line);
    }

    public void Do(string line)
    {
        Console.WriteLine("> " + line.Trim());
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var problem = words.Length > 2 ? "too many words" : Act(words[0], words.Length == 2 ? words[1] : null);
        Console.WriteLine(problem == null ? Screen() : "skipped: " + problem);
    }

    string Act(string verb, string arg)
    {
        switch (verb)
        {
            case "tap":
                if (!tapToContinue)
                    return "no first screen to tap";
                tapToContinue.tap();
                return Load(TaptoContinue.async1);
            case "sound":
            case "trailer":
            case "level":
                if (!menuManager)
                    return "the main menu is not on screen";
                if (verb == "level")
                {
                    if (!int.TryParse(arg, out var number) || number < 1 || number > 12)
                        return "bad level '" + arg + "', 1 to 12";
                    menuManager.level_select(number);
                    return Load(MenuManger.async2);
                }
                Action choice = (verb + " " + arg) switch {
                    "sound on" => menuManager.sound_on, "sound off" => menuManager.sound_off,
                    "trailer large" => menuManager.large_trailer, "trailer short" => menuManager.short_trailer, _ => null,
                };
                if (choice == null)
                    return "bad choice '" + arg + "'";
                choice();
                return Run(Step);
            case "wait":
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || seconds < 0)
                    return "bad number of seconds '" + arg + "'";
                return Run(seconds);
        }
        if (!"enter exit fall escape disable enable pause resume next restart home".Split(' ').Contains(verb))
            return "unknown action '" + verb + "'";
        if (!level)
            return "no level is being played";
        switch (verb)
        {
            case "enter":
            case "exit":
                var vehicle = arg == "Truck" ? truck : arg == "Attach" ? hitch : null;
                if (!vehicle)
                    return "bad vehicle '" + arg + "', Truck or Attach";
                foreach (var zone in zones.Where(z => z.activeInHierarchy).ToList())
                    Contact(zone, vehicle, verb == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
                return Run(Step);
            case "fall":
                var log = logs.FirstOrDefault(l => l.activeInHierarchy && l.GetComponent<Collider>().isTrigger);
                if (!log)
                    return "no log is left on the load";
                Contact(log, ground, "OnTriggerEnter");
                return Run(Step);
            case "escape":
                EngineHost.PressKey(KeyCode.Escape);
                return Run(Step);
            case "disable":
            case "enable":
                EngineHost.Click(verb == "disable" ? "Disable" : "Enable");
                return Run(Step);
            case "pause":
                return Press(gameManager.gamepause, gameManager.gameplaymenu) ?? Run(Step);
            case "resume":
                return Press(manager.resume, gameManager.Pause_Menu) ?? Run(Step);
            case "next":
                return Press(manager.next_level, gameManager.Levelclear_menu) ?? Load(gamplaymanager.async1);
            default:
                Action button = verb == "home" ? manager.home : manager.restart;
                return Press(button, gameManager.GameOver_Menu, gameManager.Levelclear_menu, gameManager.Pause_Menu) ?? Load(gamplaymanager.async1);
        }
    }

    /// <summary>A button is there to press while one of the menus that hold it is open.</summary>
    static string Press(Action button, params Menu[] heldBy)
    {
        if (!heldBy.Any(menu => menu.isOpen))
            return "that button is not on screen";
        button();
        return null;
    }

    /// <summary>What the physics engine does on a contact: a trigger message, when either collider is a trigger.</summary>
    public void Contact(GameObject obj, Collider other, string message)
    {
        if (obj.GetComponent<Collider>().isTrigger || other.isTrigger)
            obj.SendMessage(message, other);
    }

    string Run(float seconds)
    {
        for (var frame = 0; frame < Math.Round(seconds / Step); frame++)
            EngineHost.Frame(Step);
        return null;
    }

    /// <summary>Runs frames until the new scene is up and started, showing the loading bar as it fills.</summary>
    string Load(AsyncOperation operation)
    {
        var (shown, label, bar) = ("", loadingLabel, loadingBar);
        while (!operation.isDone)
        {
            EngineHost.Frame(Step);
            var now = "loading: label " + label.text + ", bar " + Percent(bar.fillAmount);
            if (now != shown)
                Console.WriteLine(shown = now);
        }
        return Run(2 * Step);
    }

    static string Percent(float fraction)
    {
        return Math.Round(fraction * 100) + "%";
    }

    public string Screen()
    {
        var lines = new List<string> { "scene: " + SceneManager.GetActiveScene().name };
        if (level)
        {
            if (level.obj_text.enabled)
                lines.Add("objective: " + level.obj_text.text);
            if (level.timer_text.enabled && level.timer_text.text != "")
                lines.Add("time left: " + level.timer_text.text);
            if (level.circle.isOpen)
                lines.Add("progress ring: " + Percent(level.Fill_Circle.fillAmount));
            var menus = new[] { gameManager.gameplaymenu, gameManager.Pause_Menu, gameManager.Levelclear_menu, gameManager.GameOver_Menu };
            lines.Add("menus open: " + string.Join(", ", menus.Where(m => m.isOpen).Select(m => m.name)));
            lines.Add("driving HUD " + (hud.alpha > 0 ? "shown" : "hidden") + (level.blur_image.activeSelf ? ", screen blurred" : ""));
            lines.Add("sound " + (AudioListener.volume > 0 ? "on" : "off") + ", music " + (level.BG_music.activeSelf ? "on" : "off"));
            var position = truck.transform.position;
            lines.Add("truck at (" + Math.Round(position.x) + ", " + Math.Round(position.z) + ")"
                + (level.Blue_main_Trailer.activeSelf ? " with the " + (level.Blue_Large_Trailer.activeSelf ? "large" : "short") + " trailer" : ""));
            var goals = markers.Where(m => m.gameObject.activeInHierarchy)
                .Select(m => m.transform.parent.gameObject.name + " " + (m.material.color.Equals(Color.green) ? "green" : "red"));
            lines.Add("goal markers: " + string.Join(", ", goals));
            if (arrow.gameObject.activeInHierarchy)
            {
                var forward = arrow.transform.rotation * new Vector3(0, 0, 1);
                lines.Add("arrow heading " + (Math.Round(Math.Atan2(forward.x, forward.z) * 180 / Math.PI) + 360) % 360 + "°");
            }
        }
        return string.Join(Environment.NewLine, lines);
    }

    void Build(string scene)
    {
        zones.Clear();
        logs.Clear();
        markers.Clear();
        if (scene == "FirstScreen")
        {
            tapToContinue = new GameObject("TapToContinue").AddComponent<TaptoContinue>();
            LoadingBar().AddComponent<LoadingPercentage1>()._MyText = loadingLabel;
        }
        else if (scene == "MainMenu")
        {
            menuManager = new GameObject("MenuManager").AddComponent<MenuManger>();
            LoadingBar().AddComponent<LoadingPercentage>()._MyText = loadingLabel;
        }
        else
            BuildGameplay();
    }

    GameObject LoadingBar()
    {
        loadingBar = new GameObject("LoadingBar").AddComponent<Image>();
        loadingLabel = Child("LoadingLabel", loadingBar.gameObject).AddComponent<Text>();
        return loadingBar.gameObject;
    }

    void BuildGameplay()
    {
        hud = new GameObject("RCCCanvas").AddComponent<CanvasGroup>();
        var managers = new GameObject("GameManager");
        managers.AddComponent<AudioSource>();
        manager = managers.AddComponent<gamplaymanager>();
        gameManager = managers.AddComponent<GameManager>();
        gameManager.Rcccanvas = manager.Rcccanvas = hud;
        gameManager.Manager = manager;
        gameManager.gameplaymenu = manager.gameplaymenu = Panel("GameplayMenu", true);
        gameManager.Pause_Menu = manager.Pause_Menu = Panel("PauseMenu", false);
        gameManager.Levelclear_menu = Panel("LevelClearMenu", false);
        gameManager.GameOver_Menu = Panel("GameOverMenu", false);
        LoadingBar().AddComponent<LoadingPercentage2>()._MyText = loadingLabel;

        ground = new GameObject("Ground").AddComponent<BoxCollider>();
        truck = new GameObject("Blue_Truck") { tag = "Truck" }.AddComponent<BoxCollider>();
        hitch = new GameObject("Trailer_Hitch") { tag = "Attach" }.AddComponent<BoxCollider>();
        var trailer = new GameObject("Blue_main_Trailer") { tag = "Traila" };
        trailer.SetActive(false);
        var woods = Child("woods", trailer, false);
        for (var i = 1; i <= 5; i++)
        {
            var log = Child("Log" + i, woods);
            (i <= 3 ? (Collider)log.AddComponent<CapsuleCollider>() : log.AddComponent<BoxCollider>()).isTrigger = true;
            if (i <= 3)
                log.AddComponent<triiger_woods>();
            else
                log.AddComponent<triiger_woods2>();
            logs.Add(log);
        }

        level = new GameObject("LevelManager").AddComponent<level_enabling>();
        level.timer_text = new GameObject("TimerText").AddComponent<Text>();
        level.obj_text = new GameObject("ObjectiveText").AddComponent<Text>();
        level.BG_music = new GameObject("BG_music");
        level.BG_music.AddComponent<AudioSource>();
        level.camera_main = new GameObject("Main Camera");
        level.woods = woods;
        level.barrels = Child("barrels", trailer, false);
        level.home_Appliences = Child("home_Appliences", trailer, false);
        level.blur_image = new GameObject("BlurImage");
        level.Blue_Truck = truck.gameObject;
        level.Blue_main_Trailer = trailer;
        level.Blue_Large_Trailer = Child("Blue_Large_Trailer", trailer);
        level.Blue_Short_Trailer = Child("Blue_Short_Trailer", trailer);
        level.circle = Panel("ProgressRing", false);
        level.Fill_Circle = Child("FillCircle", level.circle.gameObject).AddComponent<Image>();
        level.level_positions = Enumerable.Range(1, 10).Select(i => Place(new GameObject("LevelStart" + i), 200 + i).transform).ToArray();

        var objects = new GameObject[10][];
        var targets = new Transform[10][];
        for (var n = 1; n <= 10; n++)
        {
            var (size, root, goals) = layout[n - 1];
            var rootObject = new GameObject("Level" + n);
            rootObject.SetActive(false);
            var elements = objects[n - 1] = Enumerable.Range(0, size)
                .Select(i => i == root ? rootObject : Place(Child("L" + n + "_" + i, rootObject), n * 17 + i)).ToArray();
            targets[n - 1] = goals.Select((element, stage) => Goal(element < 0 ? Place(Child("L" + n + "_goal", rootObject), n * 17 + size) : elements[element],
                stage == goals.Length - 1, stage == 0)).ToArray();
        }
        level.level1_obj = objects[0];
        level.level2_obj = objects[1];
        level.level3_obj = objects[2];
        level.level4_obj = objects[3];
        level.level5_obj = objects[4];
        level.level6_obj = objects[5];
        level.level7_obj = objects[6];
        level.level8_obj = objects[7];
        level.level9_obj = objects[8];
        level.level10_obj = objects[9];

        arrow = new GameObject("Arrow").AddComponent<ArrowPointer>();
        arrow.RotationSpeed = 3;
        arrow.L1_target = targets[0][0];
        arrow.L2_target = targets[1][0];
        arrow.L3_target = targets[2];
        arrow.L4_target = targets[3];
        arrow.L5_target = targets[4];
        arrow.L6_target = targets[5];
        arrow.L7_target = targets[6];
        arrow.L8_target = targets[7];
        arrow.L9_target = targets[8].Take(3).ToArray();
        arrow.L10_target = targets[9];

        new GameObject("DebugButtons").AddComponent<check_fps>().timber = woods;
    }

    /// <summary>A goal zone with its sound and marker; only the first stage's goal starts active.</summary>
    Transform Goal(GameObject zone, bool destinationZone, bool active)
    {
        zone.AddComponent<BoxCollider>().isTrigger = true;
        zone.AddComponent<AudioSource>();
        if (destinationZone)
            zone.AddComponent<destination>();
        else
            zone.AddComponent<attach_trailer>();
        var marker = Child("Marker", zone);
        markers.Add(marker.AddComponent<MeshRenderer>());
        marker.AddComponent<parking>();
        zone.SetActive(active);
        zones.Add(zone);
        return zone.transform;
    }

    Menu Panel(string name, bool open)
    {
        var menu = new GameObject(name).AddComponent<Menu>();
        menu.isOpen = open;
        return menu;
    }

    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.SetActive(active);
        return child;
    }

    /// <summary>Spreads places around the arrow, each at its own bearing.</summary>
    static GameObject Place(GameObject obj, int spot)
    {
        obj.transform.position = new Vector3(50 * MathF.Sin(spot), 0, 50 * MathF.Cos(spot));
        return obj;
    }
}
