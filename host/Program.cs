// The host example: the Unity player's part around the game. Loads the first scene named on the command line, runs
// frames at a fixed step of game time and reads commands from standard input (wait S, tap NAME, drag NAME TARGET...,
// key KEY, type NAME TEXT, say TEXT, pick VALUE, screen, quit). Scene roots, the server stand-in and the phone
// stand-in are set up in Host.Setup, which the tests call too.
using System;
using System.Linq;
using PhoneStandIn;
using UnityEngine;
using UnityEngine.StandIn;

public static class Host
{
    /// <summary>The S start's first scene: it holds GameFramework.</summary>
    public const string BootScene = "Launch";

    /// <summary>
    /// Registers the scene roots, starts the game server stand-in in this process (on 127.0.0.1, port from
    /// GAME_SERVER_PORT) unless one is given or GAME_SERVER_URL names one elsewhere, and installs the phone stand-in,
    /// which hands the game that server's address. Call after Engine.Reset. Returns the server in use (null: GAME_SERVER_URL).
    /// </summary>
    public static GameServer.Server Setup(GameServer.Server server = null)
    {
        string url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
        if (server == null && string.IsNullOrEmpty(url))
        {
            // The accounts outlive the run beside the app's own data, so a second run can refresh its token.
            GameServer.Accounts.StateFile ??= System.IO.Path.Combine(Engine.DataFolder, "server-accounts.json");
            server = new GameServer.Server();
            server.Start();
        }
        if (server != null)
        {
            // The server's carrot grows on the game's clock, as the phone's speech and audio play on it.
            DateTime start = DateTime.Now;
            server.Carrot.Now = () => start.AddSeconds(Time.unscaledTime);
        }
        Phone.Install();
        Phone.ServerUrl = server != null ? server.BaseUrl : url;

        // C start: Start loads Main, whose MainScene starts Game; UI_MainBg and UI_Main are screens of the scene.
        Scene("Start", () => new GameObject("StartScene").AddComponent<StartScene>());
        Scene("Main", () =>
        {
            new GameObject("MainScene").AddComponent<MainScene>();
            SceneScreen("UI_MainBg");
            SceneScreen("UI_Main");
        });
        // S start: the boot object; RedHat holds only its camera (the stories' managers are made by code).
        Scene(BootScene, () => new GameObject("GameFramework").AddComponent<GameFramework>());
        Scene("RedHat", () => { });
        // HomeSafe and HareTortoise: the page-turn model StaticOjb/IPad (art) and CameraControl on the scene's camera, which looks at the IPad.
        foreach (string name in new[] { "HomeSafe", "HareTortoise" })
            Scene(name, () =>
            {
                GameObject.Find("StaticOjb/IPad");
                Camera.main.gameObject.AddComponent<CameraControl>();
            });
        // Lobby: the art its taps hit (placeholders with their colliders), and LobbySceneMgr over its sky boxes.
        Scene("Lobby", () =>
        {
            foreach (string name in LobbyTapped)
                GameObject.Find(name).AddComponent<BoxCollider>();
            GameObject mgr = new GameObject("LobbySceneMgr");
            foreach (string name in new[] { "tiankonghe1", "tiankonghe2", "tiankonghe3" })
                new GameObject(name).AddComponent<BoxCollider>().transform.SetParent(mgr.transform);
            GameObject launchEffect = new GameObject("TuiEffect");
            launchEffect.transform.SetParent(mgr.transform);
            launchEffect.SetActive(false);
            mgr.AddComponent<LobbySceneMgr>();
        });
        // The plug-ins' sample scenes: the Umeng demo and the glasses-free 3-D example (on the camera it drives).
        Scene("UmengDemo", () => new GameObject("Entry").AddComponent<Entry>());
        Scene("AnalyticsEntry", () => new GameObject("AnalyticsEntry").AddComponent<AnalyticsEntry>());
        Scene("Dplus", () => new GameObject("Dplus").AddComponent<Dplus>());
        Scene("CAC_Example", () => Camera.main.gameObject.AddComponent<CAC_ExampleTest>());
        return server;
    }

    static readonly string[] LobbyTapped = { "scene_ControlCenter", "scene_eyeglasses", "scene_gear_L", "scene_gear_R01", "tuijinqi",
        "yuhangyuan", "scene_lamp_One", "scene_lamp_Two", "scene_lamp_Three", "scene_takeradish", "scene_radishgrowup", "scene_radishenergy",
        "pingmu", "anniu0", "anniu0 (1)", "anniu0 (2)", "anniu0 (3)", "RedControl", "Center", "luosiding1", "luosiding2", "luosiding3", "luosiding4",
        "duoduodiban", "IronNail_1", "IronNail_2", "IronNail_3", "IronNail_4" };

    static void SceneScreen(string name)
    {
        GameObject ui = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/" + name));
        ui.name = name;
    }

    /// <summary>Every scene has its main camera beside its own roots.</summary>
    static void Scene(string name, Action roots)
    {
        Engine.RegisterScene(name, () =>
        {
            new GameObject("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
            roots();
        });
    }

    public static void Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.WriteLine("usage: dotnet run --project host -- SCENE   (Start: C start, " + BootScene + ": S start)");
            return;
        }
        GameServer.Server server = Setup();
        Engine.LoadFirstScene(args[0]);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] part = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (part.Length == 0 || part[0].StartsWith("#"))
                continue;
            string rest = part.Length > 1 ? part[1] : "";
            Console.WriteLine("> " + line.Trim());
            try
            {
                if (!Run(part[0], rest))
                    break;
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                Console.WriteLine("! " + e.Message);
            }
        }
        // The player closes the app: OnApplicationQuit, PlayerPrefs written.
        if (!Engine.QuitRequested)
        {
            Application.Quit();
            Engine.Tick();
        }
        server?.Stop();
    }

    /// <summary>The names of a command, split at spaces; a name with spaces is given in double quotes.</summary>
    static string[] Names(string rest) =>
        System.Text.RegularExpressions.Regex.Matches(rest, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();

    static bool Run(string command, string rest)
    {
        string[] two = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string text = two.Length > 1 ? two[1] : "";
        switch (command)
        {
            case "wait": Engine.RunFor(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
            // tap and type with no active object of that name: the OnGUI button of that label, the OnGUI text field at "x,y".
            case "tap": if (Engine.Find(rest) != null || !GUI.Use(rest)) Engine.Tap(rest); break;
            case "drag": { string[] names = Names(rest); Engine.Drag(names[0], names.Skip(1).ToArray()); break; }
            case "key": Engine.Key(Enum.Parse<KeyCode>(rest, true)); break;
            case "type": if (Engine.Find(two[0]) != null || !GUI.Use(null, two[0], text)) Engine.SetInputText(two[0], text); break;
            case "say": Phone.Say(rest); break;
            case "pick": Phone.Pick(rest); NativePicker.HostValue = rest; break;
            case "network": Phone.NetworkConnected = rest != "off"; break;
            case "screen": Console.Write(Engine.Screen()); break;
            case "quit": return false;
            default: Console.WriteLine("! unknown command: " + command); break;
        }
        return true;
    }
}
