/*
 * Runs the lobby's scene jobs against a fresh game server and the phone, checking hero actions,
 * server state and posted use events. There is no constructor or Dispose; each test passes its
 * checks as a job to InLobby. InLobby captures console output, sets which use event the phone
 * reports as disabled and tunes the server's carrot task, then boots and waits for the lobby
 * before it runs the job. Its teardown puts the console writer and the disabled list back.
 * HeroAction reads the hero's current action id, and EventCodes lists the eventCode of each use
 * event the server received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PhoneStandIn;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

// The lobby's jobs from the S start: scene taps, the carrot task, the telescope, shut up and analytics, against the
// server and phone stand-ins.
[Collection("Engine")]
public class LobbyJobsTests
{
    [Fact]
    public void TapsOnLobbyObjectsPlayTheHeroActionAndPostTheirUseEvents()
    {
        InLobby(server =>
        {
            Engine.Tap("LeftEar");
            // The ear tap plays its hero action at once; the use events reach the server later, so
            // the code checks wait.
            Assert.Equal((int)XiaoDuoActionId.LeftEar, HeroAction());
            Engine.Tap("tuijinqi");
            Engine.Tap("scene_gear_R01");
            Engine.Tap("pingmu");
            SStartTests.RunUntil(() => EventCodes(server).Contains((int)OperateCode.GearClick) && EventCodes(server).Contains((int)OperateCode.PingMuClick));

            // The left-ear event carries the animation id as JSON text in its content.
            Assert.Contains(server.UseEvents.ToArray(), e => (int)e["eventCode"] == (int)OperateCode.LeftEar
                && (string)e["content"] == "{\"animationId\":\"25\"}");
            Assert.Contains((int)OperateCode.TuiJinQi, EventCodes(server));
            // The launch hides every sky box, then shows one of them again, which a tap launches once more.
            Engine.RunFor(7f);
            // Single throws unless exactly one sky box is present after the 7 s.
            string skyBox = new[] { "tiankonghe1", "tiankonghe2", "tiankonghe3" }.Single(n => Engine.Find(n) != null);
            Engine.Tap(skyBox);
            SStartTests.RunUntil(() => EventCodes(server).Contains((int)OperateCode.TianKongHeClick));
        });
    }

    [Fact]
    public void TheCarrotGrowsWithTheServerAndAGrownOneTappedIsEaten()
    {
        InLobby(server =>
        {
            // The carrot can be tapped only after the game reports isClickRadish.
            SStartTests.RunUntil(() => GameDataCenter.instance.isClickRadish);
            // Not grown yet: the carrot goes on growing, one more energy marker a quarter of the way each.
            Engine.Tap("scene_radishgrowup");
            SStartTests.RunUntil(() => SStartTests.Requested(server, "POST /api/usercarrottask/getTasks"));
            Assert.Null(Engine.Find("shuidipian4"));
            // Tapping a carrot that is not grown yet fetches the tasks but counts nothing as
            // eaten.
            Assert.Equal(0, server.Carrot.Tasks.Values.Single().EatenToday);
            // These 7 s are longer than the 6 s growth time this test sets.
            Engine.RunFor(7f);
            Assert.NotNull(Engine.Find("shuidipian4"));

            Engine.Tap("scene_radishgrowup");
            // The grown carrot plays action 27, the server counts one eaten, the task is posted
            // and the carrot disappears.
            SStartTests.RunUntil(() => HeroAction() == 27);
            Assert.Equal(1, server.Carrot.Tasks.Values.Single().EatenToday);
            SStartTests.RunUntil(() => SStartTests.Requested(server, "POST /api/usercarrottask/0"));
            Assert.Null(Engine.Find("robothuluobo"));
        }, carrotSeconds: 6);
    }

    [Fact]
    public void TheCarrotTaskDoneForTheDayHidesTheCarrot()
    {
        InLobby(server =>
        {
            SStartTests.RunUntil(() => GameDataCenter.instance.isClickRadish);
            Engine.Tick();
            // With zero carrots allowed per day, one frame after isClickRadish the carrot is gone.
            Assert.Null(Engine.Find("scene_radishgrowup"));
        }, carrotsPerDay: 0);
    }

    [Fact]
    public void TheTelescopeOpensShowsAPlanetAndCloses()
    {
        InLobby(server =>
        {
            Engine.Tap("scene_eyeglasses");
            Assert.NotNull(Engine.Find("TelescopeMainForm1"));
            // Opening the telescope plays action 51.
            Assert.Equal(51, HeroAction());

            Engine.Tap("muxing");
            Assert.Null(Engine.Find("EyeglassesPanel/BtnGroup"));
            // Tapping muxing hides the buttons, shows the scroll view and moves the scrollbar to a
            // fixed value; Dec brings the buttons back.
            Assert.Equal(Vector3.one, Engine.Find("EyeglassesPanel/ScrollRect").transform.localScale);
            Assert.Equal(0.6241348f, Engine.Find("EyeglassesPanel/Scrollbar").GetComponent<Scrollbar>().value);
            Engine.Tap("Dec");
            Assert.NotNull(Engine.Find("EyeglassesPanel/BtnGroup"));

            Engine.Tap("EyeglassesPanel/BtnGroup/Exit");
            // The form closes one frame after Exit; the hero goes back to action 50 and the
            // telescope event is posted.
            Engine.Tick();
            Assert.Null(Engine.Find("TelescopeMainForm1"));
            Assert.Equal(50, HeroAction());
            SStartTests.RunUntil(() => EventCodes(server).Contains((int)OperateCode.TeleScope));
        });
    }

    [Fact]
    public void ShutUpStopsTheSpeechAndLeavesTheSpeakingState()
    {
        InLobby(server =>
        {
            SStartTests.RunUntil(() => Phone.Speaking != null);
            // The hero plays action 10 while the phone speaks.
            Assert.Equal(10, HeroAction());
            Engine.Tap("Button_ShutUp");
            // Shut up stops the speech through SendStopAudio and returns the hero to action 50.
            Assert.Null(Phone.Speaking);
            Assert.Contains("SendStopAudio", Phone.Calls);
            Assert.Equal(50, HeroAction());
            SStartTests.RunUntil(() => EventCodes(server).Contains(1012));
        });
    }

    [Fact]
    public void TheFaceShutsTheHeroUpUntilItIsTappedAgain()
    {
        InLobby(server =>
        {
            SStartTests.RunUntil(() => Phone.Speaking != null);
            Engine.Tap("Face");
            Assert.Equal((int)XiaoDuoActionId.Shutup, HeroAction());
            Assert.Null(Phone.Speaking);
            Assert.True(GameDataCenter.instance.m_isShutUp);

            // While shut up, the button and the body parts do nothing.
            int calls = Phone.Calls.Count;
            Engine.Tap("Button_ShutUp");
            Engine.Tap("LeftHand");
            Assert.Equal((int)XiaoDuoActionId.Shutup, HeroAction());
            Assert.Equal(calls, Phone.Calls.Count);

            // 1.5 s pass before the second face tap, which ends the shut-up state.
            Engine.RunFor(1.5f);
            Engine.Tap("Face");
            SStartTests.RunUntil(() => HeroAction() == 50);
            Assert.False(GameDataCenter.instance.m_isShutUp);
        });
    }

    [Fact]
    public void AnalyticsReachUmengAndTheServerUnlessTheUseEventIsDisabled()
    {
        string log = InLobby(server =>
        {
            Engine.Tap("scene_gear_L");
            Engine.Tap("yuhangyuan");
            SStartTests.RunUntil(() => EventCodes(server).Contains((int)OperateCode.YuHangYuanOn));
            // The gear tap raises the disabled event, which never reaches the server, while the
            // astronaut's event still does.
            Assert.DoesNotContain((int)OperateCode.GearClick, EventCodes(server));
        }, disabledEvent: (int)OperateCode.GearClick);
        // These checks read the whole log text that InLobby returns.
        Assert.Contains("[Umeng] Event WisdomStarEnter", log);
        Assert.Contains("[Umeng] StartLevel WisdomStarStayTime", log);
    }

    /// <summary>Boots the S start on a fresh server and data folder, runs until the lobby form is open and the
    /// welcome is answered, then runs the job; no script throws and every form opened has its view. Returns the log.</summary>
    static string InLobby(Action<GameServer.Server> job, int carrotSeconds = 60, int carrotsPerDay = 3, int disabledEvent = 0)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // Everything the game prints from here on goes into the log that the job's checks and the
        // return value read.
        Console.SetOut(log);
        List<int> disabled = Phone.UserEventDisabled;
        // A disabledEvent of 0 means no event is disabled.
        Phone.UserEventDisabled = disabledEvent != 0 ? new List<int> { disabledEvent } : new List<int>();
        SStartTests.OnFreshServer("lobby", (server, data) =>
        {
            // The server's carrot settings are applied before Boot, so the first task fetch
            // already sees them.
            server.Carrot.GrowUpSeconds = carrotSeconds;
            server.Carrot.CarrotsPerDay = carrotsPerDay;
            SStartTests.Boot(server, data);
            // The lobby counts as ready only when its form is open and the welcome dialogue search
            // has reached the server.
            SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null && SStartTests.Requested(server, "POST /api/dialogue/search"));
            job(server);
            Assert.Empty(Engine.Exceptions);
            // A form that prints this placeholder line has no view, so its appearance in the log
            // fails the test.
            Assert.DoesNotContain("[engine] placeholder: UGUI/", log.ToString());
        }, (server, data) =>
        {
            // Restores the console writer and the disabled list saved before setup, then ends the
            // server and data folder.
            Console.SetOut(console);
            Phone.UserEventDisabled = disabled;
            SStartTests.End(server, data);
        });
        return log.ToString();
    }

    static int HeroAction() => Singleton<ActorManager>.GetInstance().mHeroCharactor.behaviorAction.m_Action.actionID;

    /// <summary>
    /// The eventCode of each received use event, as ints, in the order the server stored them.
    /// </summary>
    static List<int> EventCodes(GameServer.Server server) => server.UseEvents.ToArray().Select(e => (int)e["eventCode"]).ToList();
}
