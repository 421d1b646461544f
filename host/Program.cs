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
        // S start: the boot object; Lobby and the three stories hold only their camera (their managers are made by code).
        Scene(BootScene, () => new GameObject("GameFramework").AddComponent<GameFramework>());
        foreach (string name in new[] { "Lobby", "HomeSafe", "RedHat", "HareTortoise" })
            Scene(name, () => { });
        // HomeSafe: the page-turn model StaticOjb/IPad (art) and CameraControl on the scene's camera, which looks at the IPad.
        Scene("HomeSafe", () =>
        {
            GameObject.Find("StaticOjb/IPad");
            Camera.main.gameObject.AddComponent<CameraControl>();
        });
        return server;
    }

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

    /// <summary>The names of a command line, a name with spaces in double quotes.</summary>
    static string[] Quoted(string rest) =>
        System.Text.RegularExpressions.Regex.Matches(rest, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();

    static bool Run(string command, string rest)
    {
        string[] two = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        switch (command)
        {
            case "wait": Engine.RunFor(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
            case "tap": Engine.Tap(rest); break;
            case "drag" when rest.Contains('"'): Engine.Drag(Quoted(rest)[0], Quoted(rest).Skip(1).ToArray()); break;   // names with spaces: drag "a b" "c d"
            case "drag": Engine.Drag(two[0], two.Length > 1 ? two[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new[] { "" }); break;
            case "key": Engine.Key(Enum.Parse<KeyCode>(rest, true)); break;
            case "type": Engine.SetInputText(two[0], two.Length > 1 ? two[1] : ""); break;
            case "say": Phone.Say(rest); break;
            case "pick": Phone.Pick(rest); NativePicker.HostValue = rest; break;
            case "screen": Console.Write(Engine.Screen()); break;
            case "quit": return false;
            default: Console.WriteLine("! unknown command: " + command); break;
        }
        return true;
    }
}
