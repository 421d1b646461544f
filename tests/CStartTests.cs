using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using C_Framework;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

// The C start: StartScene holds the splash, then Main's MainScene starts Game, which makes the player; Helper asks the
// phone for the host and signs in (tourist first, refresh of the stored token on the next start). Then the rules the
// C layer's jobs rest on: event dispatch by channel and name, screens by name, JSON lookups of absent keys.
[Collection("Engine")]
public class CStartTests
{
    [Fact]
    public void CStartReachesTheMainScreenAsTouristThenRefreshesTheStoredToken()
    {
        SStartTests.OnFreshServer("cstart", (server, data) =>
        {
            Boot(server, data);
            Engine.RunFor(4f);
            Assert.Equal("Start", SceneManager.GetActiveScene().name);
            Engine.RunFor(2f);

            Assert.Equal("Main", SceneManager.GetActiveScene().name);
            Player player = UnityEngine.Object.FindObjectOfType<Player>();
            Assert.NotNull(player);
            Assert.Same(player, C_MonoSingleton<Game>.Instance().Player);
            Assert.NotNull(Engine.Find("UI_Main"));
            Assert.NotNull(Engine.Find("UI_MainBg"));
            Assert.Contains("POST /api/toursignin", server.Requests.ToArray());
            string refreshToken = PlayerPrefs.GetString(PlayerPrefsData.GAME_REFRESH_TOKEN);
            Assert.False(string.IsNullOrEmpty(PlayerPrefs.GetString(PlayerPrefsData.GAME_TOKEN)));
            Assert.False(string.IsNullOrEmpty(refreshToken));
            Assert.Equal(refreshToken, Game.PlayerData.RefreshToken);
            Application.Quit();
            Engine.Tick();

            int before = server.Requests.Count;
            Boot(server, data);
            Engine.RunFor(6f);
            List<string> second = server.Requests.ToArray().Skip(before).ToList();
            Assert.Equal("Main", SceneManager.GetActiveScene().name);
            Assert.Contains("POST /api/refreshtoken", second);
            Assert.DoesNotContain("POST /api/toursignin", second);
            Assert.NotEqual(refreshToken, PlayerPrefs.GetString(PlayerPrefsData.GAME_REFRESH_TOKEN));
        }, End);
    }

    /// <summary>A new run of the program: fresh C events and engine, the host's scenes and phone on this server, Start loaded.</summary>
    internal static void Boot(GameServer.Server server, string dataFolder)
    {
        ClearCLayer();
        Engine.Reset();
        Engine.DataFolder = dataFolder;
        Host.Setup(server);
        Engine.LoadFirstScene("Start");
    }

    /// <summary>The end of a run: the server stopped, the C layer cleared, the engine reset and the data folder gone.</summary>
    internal static void End(GameServer.Server server, string dataFolder)
    {
        server.Stop();
        ClearCLayer();
        Engine.Reset();
        Engine.DataFolder = null;
        Directory.Delete(dataFolder, true);
    }

    /// <summary>What a new process starts with: no registrations and EventManager's events without old handlers
    /// (the singletons go with Engine.Reset, which destroys their objects).</summary>
    internal static void ClearCLayer()
    {
        C_EventHandler.m_EventHandlerDict.Clear();
        foreach (FieldInfo f in typeof(EventManager).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(C_Event)))
            f.SetValue(null, new C_Event());
    }

    [Fact]
    public void EventsReachOnlyTheirChannelAndNameUntilRemoved()
    {
        List<string> heard = new List<string>();
        C_Event a = new C_Event(), b = new C_Event(), otherChannel = new C_Event(), otherName = new C_Event();
        C_VoidDelegate.WithVoid onA = () => heard.Add("a");
        a.OnCallBackEventVoid += onA;
        a.OnCallBackEventString += s => heard.Add("a:" + s);
        b.OnCallBackEventVoid += () => heard.Add("b");
        b.OnCallBackEventParamList += p => heard.Add("b:" + p[0]);
        otherChannel.OnCallBackEventVoid += () => heard.Add("channel");
        otherName.OnCallBackEventVoid += () => heard.Add("name");
        ClearCLayer();
        try
        {
            a.RegisterEvent(C_EventChannel.Logic, "Tick");
            a.RegisterEvent(C_EventChannel.Logic, "Tick");
            b.RegisterEvent(C_EventChannel.Logic, "Tick");
            otherChannel.RegisterEvent(C_EventChannel.UI, "Tick");
            otherName.RegisterEvent(C_EventChannel.Logic, "Tock");

            // One send reaches every event of that channel and name, once each, through the delegate of its arguments.
            C_EventHandler.SendEvent(C_EventChannel.Logic, "Tick");
            Assert.Equal(new[] { "a", "b" }, heard);
            heard.Clear();
            C_EventHandler.SendEvent(C_EventChannel.Logic, "Tick", "x");
            C_EventHandler.SendEvent(C_EventChannel.Logic, "Tick", 7, "y");
            Assert.Equal(new[] { "a:x", "b:7" }, heard);

            // Nobody registered: nothing, no fault.
            heard.Clear();
            C_EventHandler.SendEvent(C_EventChannel.Helper, "Tick");
            C_EventHandler.SendEvent(C_EventChannel.Logic, "EnterFamilyCenter");
            Assert.Empty(heard);

            // A removed handler hears nothing; clearing the registry (the teardown) silences all until registered again.
            a.OnCallBackEventVoid -= onA;
            C_EventHandler.SendEvent(C_EventChannel.Logic, "Tick");
            Assert.Equal(new[] { "b" }, heard);
            heard.Clear();
            C_EventHandler.m_EventHandlerDict.Clear();
            C_EventHandler.SendEvent(C_EventChannel.Logic, "Tick");
            C_EventHandler.SendEvent(C_EventChannel.UI, "Tick");
            Assert.Empty(heard);
            otherChannel.RegisterEvent(C_EventChannel.UI, "Tick");
            C_EventHandler.SendEvent(C_EventChannel.UI, "Tick");
            Assert.Equal(new[] { "channel" }, heard);
        }
        finally
        {
            ClearCLayer();
        }
    }

    [Fact]
    public void ScreensOpenOncePerNameAndCloseByName()
    {
        string oldRoot = Engine.RepoRoot;
        string root = Path.Combine(Path.GetTempPath(), "c-ui-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "Resources", "Prefab", "UI"));
        File.WriteAllText(Path.Combine(root, "Resources", "Prefab", "UI", "CTestScreen.json"),
            @"{ ""components"": [ { ""type"": ""CTestScreen"", ""Text_LocalizationVector"": [] } ],
                ""children"": [ { ""name"": ""Canvas"", ""components"": [ { ""type"": ""Canvas"" } ] } ] }");
        Engine.Reset();
        Engine.RepoRoot = root;
        try
        {
            C_UIMgr ui = C_MonoSingleton<C_UIMgr>.Instance();
            ui.OpenUI("CTestScreen", true, false, "first");
            CTestScreen screen = ui.GetUI<CTestScreen>("CTestScreen");
            Assert.NotNull(screen);
            Assert.Same(screen.gameObject, Engine.Find("C_UIMgr/CTestScreen"));
            Assert.Equal(new object[] { "first" }, screen.Opened.Single());

            // Opening an open screen reuses it, and shows it again if it was hidden.
            ui.HideUI("CTestScreen");
            Assert.True(ui.IsOpenedUI("CTestScreen"));
            ui.OpenUI("CTestScreen", true, false, "second");
            Assert.Same(screen, ui.GetUI<CTestScreen>("CTestScreen"));
            Assert.True(screen.gameObject.activeSelf);
            Assert.Equal(2, screen.Opened.Count);

            // Closing by name runs the screen's hooks and forgets it; the next open makes a new one.
            ui.CloseUI("CTestScreen");
            Engine.Tick();
            Assert.Equal(1, screen.Closed);
            Assert.False(ui.IsOpenedUI("CTestScreen"));
            Assert.True(screen == null);
            Assert.Null(Engine.Find("CTestScreen"));
            ui.CloseUI("CTestScreen");
            ui.OpenUI("CTestScreen");
            Assert.NotSame(screen, ui.GetUI<CTestScreen>("CTestScreen"));
        }
        finally
        {
            Engine.Reset();
            Engine.RepoRoot = oldRoot;
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void JsonLookupsOfAbsentKeysGiveEmptyOrNullAndNestedOnesThrow()
    {
        string json = @"{ ""code"": 0, ""data"": { ""auth"": { ""token"": ""t"" }, ""list"": [""A"", ""B""] } }";
        Assert.Equal("0", C_Json.GetJsonKeyString(json, "code"));
        Assert.Equal("", C_Json.GetJsonKeyString(json, "message"));
        Assert.Equal("", C_Json.GetJsonKeyString("", "code"));
        Assert.Null(C_Json.GetJsonKeyJsonData(json, "results"));
        Assert.Null(C_Json.GetJsonKeyJsonData("", "data"));
        Assert.Equal("", C_Json.GetJsonPathString("Entity/Character/NoSuchConfig"));

        JsonData data = C_Json.GetJsonKeyJsonData(json, "data");
        Assert.Equal("t", C_Json.GetJsonKeyString(data, "auth", "token"));
        Assert.Equal(0, C_Json.GetJsonKeyInt(data, "sex"));
        // Numeric keys index a list; past its end is absent.
        JsonData list = C_Json.GetJsonKeyJsonData(data, "list");
        Assert.Equal("B", C_Json.GetJsonKeyString(list, "1"));
        Assert.Equal("", C_Json.GetJsonKeyString(list, "2"));

        // A missing key inside a nested lookup, or any lookup on an absent node, throws into the caller's catch
        // (the token refresh then falls back to tourist sign-in).
        Assert.ThrowsAny<Exception>(() => C_Json.GetJsonKeyString(data, "account", "accountId"));
        Assert.ThrowsAny<Exception>(() => C_Json.GetJsonKeyString(C_Json.GetJsonKeyJsonData("{}", "data"), "token"));
    }
}

/// <summary>The smallest screen: records its open and close hooks.</summary>
public class CTestScreen : C_BaseUI
{
    public readonly List<object[]> Opened = new List<object[]>();
    public int Closed;

    protected override void OnOpenUI(params object[] uiObjParams) => Opened.Add(uiObjParams);
    protected override void OnCloseUI() => Closed++;
}
