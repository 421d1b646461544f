using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The S start: the boot scene's GameFramework → version update → loading of the lobby → LobbyState → LobbyUIForm,
// against the server and phone stand-ins, first as a new tourist, then with the stored refresh token.
[Collection("Engine")]
public class SStartTests
{
    [Fact]
    public void SStartReachesTheLobbyAsTouristAndStoresTheToken()
    {
        OnFreshServer("sstart", (server, data) =>
        {
            List<float> progress = new List<float>();
            bool launchUpWhileLoading = true;
            Boot(server, data);
            Singleton<EventRouter>.GetInstance().AddEventHandler<float>("LOADING_UPDATE_PROGRESS", p =>
            {
                progress.Add(p);
                launchUpWhileLoading &= Engine.Find("LaunchUIForm") != null;
            });
            RunUntil(() => Engine.Find("LobbyUIForm") != null);

            Assert.Equal("LobbyState", Singleton<GameStateCtrl>.GetInstance().CurrentStateName);
            Assert.NotNull(Singleton<ActorManager>.GetInstance().mHeroCharactor.modelContainer);
            Assert.Null(Engine.Find("LaunchUIForm"));
            Assert.True(launchUpWhileLoading);
            Assert.Equal(1f, progress.Last());
            // The lobby sends these three one after the other, each on its own HTTP thread.
            RunUntil(() => Requested(server, "POST /api/usercarrottask/1") && Requested(server, "POST /api/client/clientInfo")
                && Requested(server, "POST /api/dialogue/search"));
            Assert.True(Requested(server, "GET /files/version.json"));
            Assert.True(Requested(server, "POST /api/toursignin"));
            Assert.True(Requested(server, "POST /api/client/clientInfo"));
            Assert.True(Requested(server, "POST /api/dialogue/search"));
            Assert.False(string.IsNullOrEmpty(PlayerPrefs.GetString("HttpsToken")));
        });
    }

    [Fact]
    public void NextStartRefreshesTheStoredTokenInsteadOfSigningInAgain()
    {
        OnFreshServer("sstart", (server, data) =>
        {
            Boot(server, data);
            RunUntil(() => Engine.Find("LobbyUIForm") != null);
            string refreshToken = PlayerPrefs.GetString("RefreshTokens");
            Assert.False(string.IsNullOrEmpty(refreshToken));
            Application.Quit();
            Engine.Tick();

            int before = server.Requests.Count;
            Boot(server, data);
            RunUntil(() => Engine.Find("LobbyUIForm") != null);
            List<string> second = server.Requests.ToArray().Skip(before).ToList();
            Assert.Contains("POST /api/refreshtoken", second);
            Assert.DoesNotContain("POST /api/toursignin", second);
            Assert.Equal("LobbyState", Singleton<GameStateCtrl>.GetInstance().CurrentStateName);
            Assert.NotEqual(refreshToken, PlayerPrefs.GetString("RefreshTokens"));
        });
    }

    /// <summary>One run on a fresh server stand-in and data folder: the body boots it, and the run is ended (by this
    /// start's End unless given another) however the body leaves.</summary>
    internal static void OnFreshServer(string name, Action<GameServer.Server, string> body, Action<GameServer.Server, string> end = null)
    {
        GameServer.Server server = new GameServer.Server(0);
        server.Start();
        string data = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
        try
        {
            body(server, data);
        }
        finally
        {
            (end ?? End)(server, data);
        }
    }

    /// <summary>A new run of the program: fresh singletons and engine, the host's scenes and phone on this server, the boot scene loaded.</summary>
    internal static void Boot(GameServer.Server server, string dataFolder)
    {
        ClearSingletons();
        GameFramework.IsDown = false;
        Engine.Reset();
        Engine.DataFolder = dataFolder;
        Host.Setup(server);
        Engine.LoadFirstScene(Host.BootScene);
    }

    /// <summary>The end of a run: the server stopped, the engine reset, the data folder gone, and the singletons (with
    /// the listeners they hold) dropped.</summary>
    internal static void End(GameServer.Server server, string dataFolder)
    {
        server.Stop();
        Engine.Reset();
        Engine.DataFolder = null;
        Directory.Delete(dataFolder, true);
        ClearSingletons();
    }

    /// <summary>Drops the S layer's singletons (and the listeners they hold) so the next run starts fresh.</summary>
    internal static void ClearSingletons()
    {
        foreach (Type type in typeof(GameFramework).Assembly.GetTypes())
        {
            if (type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>))
            {
                type.BaseType.GetField("s_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }
    }

    /// <summary>Frames until the condition holds, giving the HTTP threads real time between frames.</summary>
    internal static void RunUntil(Func<bool> done, int seconds = 30)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(seconds), "timed out; exceptions: " + string.Join(", ", Engine.Exceptions.Select(e => e.Message)));
            Engine.Tick();
            Thread.Sleep(2);
        }
    }

    internal static bool Requested(GameServer.Server server, string request)
    {
        return server.Requests.ToArray().Contains(request);
    }
}
