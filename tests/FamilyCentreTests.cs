/*
 * Drives the family centre end to end: each UI test boots the C start through Run, reaches the
 * main screen, then taps buttons, sets inputs and steps engine time before checking screens,
 * PlayerPrefs and the game server's records. Run and Timer own setup and teardown of the shared
 * statics (Engine, PlayerPrefs, the phone's network flag, NativePicker's value, Game.IsPause), so
 * tests must not be run outside them. EnterCentre passes the parent gate with Sum, which reads the
 * two number words on screen. The last two tests bypass the UI and call GameTimer directly on
 * fresh PlayerPrefs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using C_Framework;
using PhoneStandIn;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

// The family centre of the C start: the parent gate (a sum of two numbers shown in words), the tabs baby file, rest,
// account and about us, the rest and sleep times GameTimer keeps, and the network check. Then GameTimer's time rules.
[Collection("Engine")]
public class FamilyCentreTests
{
    [Fact]
    public void TheGateRefusesAWrongSumAndOpensThePausedCentreOnTheRightOne()
    {
        Run(server =>
        {
            Engine.Tap("Button_FamilyCenter");
            Engine.RunFor(0.5f);
            // A wrong answer that is still a single digit: Sum is 0 to 10, and (s + 1) % 9 never
            // equals s in that range; a sum of 8 taps Button_0.
            Engine.Tap("Button_" + (Sum() + 1) % 9);
            Engine.RunFor(0.5f);
            Assert.NotNull(Engine.Find("UI_VerifyIdentity"));
            Assert.Null(Engine.Find("UI_FamilyCenter"));

            Engine.Tap("Button_" + Sum());
            Engine.RunFor(0.5f);
            Assert.Null(Engine.Find("UI_VerifyIdentity"));
            // The right answer closes the gate and opens the centre on the baby file tab, with the
            // game paused and time scale at zero.
            Assert.NotNull(Engine.Find("UI_BabyFile"));
            Assert.True(Game.IsPause);
            Assert.Equal(0f, Time.timeScale);
            // Each tab tap must leave exactly one of the four tab screens open; the loop ends back
            // on BabyFile.
            foreach (string tab in new[] { "Rest", "AccountManager", "AboutUs", "BabyFile" })
            {
                Engine.Tap("Button_" + tab);
                Engine.RunFor(0.2f);
                Assert.NotNull(Engine.Find("UI_" + tab));
                Assert.Equal(1, new[] { "UI_BabyFile", "UI_Rest", "UI_AccountManager", "UI_AboutUs" }.Count(ui => Engine.Find(ui) != null));
            }

            // Closing the centre must also remove the open tab and restore pause and time scale.
            Engine.Tap("UI_FamilyCenter/Canvas/Button_Close");
            Engine.RunFor(0.5f);
            Assert.Null(Engine.Find("UI_FamilyCenter"));
            Assert.Null(Engine.Find("UI_BabyFile"));
            Assert.False(Game.IsPause);
            Assert.Equal(1f, Time.timeScale);
        });
    }

    [Fact]
    public void ABabySavedIsShownAgain()
    {
        Run(server =>
        {
            EnterCentre();
            Engine.SetInputText("InputField_Name", "小明");
            Engine.Tap("Toggle_Woman");
            // The picker answers with a date three years and ten days ago, so the age shown later
            // is 3岁.
            NativePicker.HostValue = DateTime.Today.AddYears(-3).AddDays(-10).ToString("yyyy-MM-dd");
            Engine.Tap("Button_Age");
            Engine.RunFor(0.2f);
            Engine.Tap("Button_Save");
            Engine.RunFor(0.5f);
            GameServer.Babies.Baby baby = server.Babies.All.Single();
            // Toggle_Woman is expected to be saved as sex 2.
            Assert.Equal(("小明", 2), (baby.Name, baby.Sex));
            Assert.Equal(baby.BabyId, Game.PlayerData.BabyID);

            // The tab asks the server again each time it is shown.
            Engine.SetInputText("InputField_Name", "");
            // Blanking the name and ticking Toggle_Man first means the checks below pass only if
            // the reloaded data overwrote them.
            Engine.Tap("Toggle_Man");
            Engine.Tap("Button_Rest");
            Engine.Tap("Button_BabyFile");
            Engine.RunFor(0.2f);
            Assert.Equal("小明", Engine.Find("InputField_Name").GetComponent<InputField>().text);
            Assert.True(Engine.Find("Toggle_Woman").GetComponent<Toggle>().isOn);
            Assert.Equal("3岁", Engine.Find("Text_Age").GetComponent<Text>().text);
        });
    }

    [Fact]
    public void ACodeSignInStoresTheAccountAndLogOutLeavesIt()
    {
        Run(server =>
        {
            EnterCentre();
            Engine.Tap("Button_AccountManager");
            // A five-digit number is refused before any request: the tip appears and the server
            // holds no captcha for it.
            Engine.SetInputText("InputField_Phone", "12345");
            Engine.Tap("Button_GetCode");
            Engine.RunFor(0.2f);
            Assert.Equal("请输入正确的手机号", TipText());
            Assert.Null(server.Accounts.CaptchaFor("12345"));

            Engine.SetInputText("InputField_Phone", "13812345678");
            Engine.Tap("Button_GetCode");
            // The code is read from the server's account store, as the user would receive it.
            Engine.SetInputText("InputField_VerificationCode", server.Accounts.CaptchaFor("13812345678"));
            Engine.Tap("Button_Login");
            Engine.RunFor(0.2f);
            Assert.Equal("13812345678", PlayerPrefs.GetString(PlayerPrefsData.GAME_PHONE));
            Assert.Equal(server.Accounts.All.Single(a => a.Mobile == "13812345678").AccountId, Game.PlayerData.AccountID);
            Assert.Equal("13812345678", Engine.Find("Text_Phone").GetComponent<Text>().text);

            // WeChat is asked through the phone: available, then its sign-in adds the WeChat badge.
            Engine.Tap("Button_Logout");
            // Logging out clears the stored phone and shows the login layer again.
            Engine.RunFor(0.2f);
            Assert.Equal("", Game.PlayerData.Phone);
            Assert.NotNull(Engine.Find("Layer_Login"));
            Engine.Tap("Button_WeChat");
            // The WeChat sign-in completes asynchronously, so the engine is stepped in 0.1 s
            // slices until Text_WeChat appears or 20 s of wall time pass.
            Stopwatch watch = Stopwatch.StartNew();
            while (Engine.Find("Text_WeChat") == null && watch.Elapsed < TimeSpan.FromSeconds(20))
                Engine.RunFor(0.1f);
            Assert.Contains("SendWeChatAuth", Phone.Calls);
            Assert.Equal(server.Accounts.All.Single(a => a.WechatUid == Phone.WeChatUid).Nickname, Engine.Find("Text_WeChat").GetComponent<Text>().text);
        });
    }

    [Fact]
    public void ANewAccountsRestTabSavedUntouchedPostsTheAppsDefaultLengths()
    {
        Run(server =>
        {
            EnterCentre();
            Engine.Tap("Button_Rest");
            Engine.RunFor(0.2f);
            // Nothing on the tab is changed, so the saved eye shield holds the defaults: 25 run, 5
            // stop.
            Engine.Tap("Button_Save");
            GameServer.Babies.EyeShield saved = server.Accounts.All.Single().EyeShield;
            Assert.Equal((25, 5), (saved.RunDuration, saved.StopDuration));
        });
    }

    [Fact]
    public void ASleepTimeReachedOpensUI_SleepAtNightUntilItIsLaterAgain()
    {
        Run(server =>
        {
            EnterCentre();
            Engine.Tap("Button_Rest");
            // Get-up at midnight and sleep at the current time put now inside the sleep window.
            NativePicker.HostValue = "00:00:00";
            Engine.Tap("Button_GetUpTime");
            Engine.RunFor(0.1f);
            NativePicker.HostValue = DateTime.Now.ToString("HH:mm:ss");
            Engine.Tap("Button_SleepTime");
            Engine.RunFor(0.1f);
            Engine.Tap("Toggle_UsedTime_15min");
            Engine.Tap("Button_Save");
            Assert.Equal(15, server.Accounts.All.Single().EyeShield.RunDuration);
            Engine.Tap("UI_FamilyCenter/Canvas/Button_Close");
            // The sleep screen is not shown at once; it comes with a later timer check, within the
            // 5.5 s below.
            Assert.Null(Engine.Find("UI_Sleep"));

            Engine.RunFor(5.5f);
            Assert.NotNull(Engine.Find("UI_Sleep"));
            Assert.NotNull(Engine.Find("UI_MainBg/Canvas/Image_Bg_Night"));

            // A later sleep time: the next check closes the sleep screen, and it is day again if the hour is.
            Game.PlayerData.SleepTime = "23:59:59";
            Engine.RunFor(5f);
            Assert.Null(Engine.Find("UI_Sleep"));
            // The night background stays only when the hour is outside 6 to 18.
            Assert.Equal(DateTime.Now.Hour >= 6 && DateTime.Now.Hour < 18, Engine.Find("UI_MainBg/Canvas/Image_Bg_Night") == null);
        });
    }

    [Fact]
    public void AStartInTheSleepTimeShowsUI_SleepAtNight()
    {
        Run(server =>
        {
            // A get-up time of 23:59:59 makes almost the whole day fall before getting up, so the
            // screen is there right after boot.
            Assert.NotNull(Engine.Find("UI_Sleep"));
            Assert.NotNull(Engine.Find("UI_MainBg/Canvas/Image_Bg_Night"));
        }, getUp: "23:59:59");
    }

    [Fact]
    public void ALostNetworkShowsTheTip()
    {
        Run(server =>
        {
            // Five connected seconds show no tip; after the flag drops, the next check within 5 s
            // shows the network tip.
            Engine.RunFor(5f);
            Assert.Null(Engine.Find("UI_Tips"));
            Phone.NetworkConnected = false;
            Engine.RunFor(5f);
            Assert.Equal("网络未连接成功", TipText());
        });
    }

    [Fact]
    public void SleepRunsFromTheSleepTimeOverMidnightToTheGetUpTime()
    {
        Timer((timer, prefs) =>
        {
            (string getUp, string sleep, GameTimerState state)[] cases =
            {
                ("00:00:00", "23:59:59", GameTimerState.Normal),
                // After the sleep time, before midnight.
                ("00:00:00", DateTime.Now.ToString("HH:mm:ss"), GameTimerState.Sleep),
                // After midnight, before the get-up time.
                ("23:59:59", "23:59:59", GameTimerState.Sleep),
            };
            foreach (var c in cases)
            {
                Game.PlayerData.GetUpTime = c.getUp;
                Game.PlayerData.SleepTime = c.sleep;
                timer.CheckTime();
                Assert.Equal(c.state, timer.CurGameTimerState);
                // Sleep also forces night.
                if (c.state == GameTimerState.Sleep)
                    Assert.False(timer.IsDay);
            }
        });
    }

    [Fact]
    public void RestComesAfterTheUseLengthAndLastsTheRestLengthOverARestart()
    {
        Timer((timer, prefs) =>
        {
            Game.PlayerData.GetUpTime = "00:00:00";
            Game.PlayerData.SleepTime = "23:59:59";
            // With both lengths set to 1, the timer is still Normal at 52 s of engine time and in
            // Rest by 57 s, and the rest start is then stored.
            Game.PlayerData.UsedTime = 1;
            Game.PlayerData.AvatarRestTime = 1;
            timer.Init();
            Engine.RunFor(52f);
            Assert.Equal(GameTimerState.Normal, timer.CurGameTimerState);
            Engine.RunFor(5f);
            Assert.Equal(GameTimerState.Rest, timer.CurGameTimerState);
            Assert.NotEqual("", PlayerPrefs.GetString(prefs));

            // A restart keeps the rest until its length has passed since it began, then use counts from zero.
            foreach ((int secondsAgo, GameTimerState state) in new[] { (30, GameTimerState.Rest), (61, GameTimerState.Normal) })
            {
                // The old timer is destroyed and a tick lets that complete, so Instance makes a
                // new one whose Init reads the backdated rest start.
                timer.OnDestroy();
                Engine.Tick();
                PlayerPrefs.SetString(prefs, DateTime.Now.AddSeconds(-secondsAgo).ToString("yyyy-MM-dd HH:mm:ss"));
                timer = C_MonoSingleton<GameTimer>.Instance();
                timer.Init();
                Assert.Equal(state, timer.CurGameTimerState);
            }
            // The 61 s case ends the rest and removes the stored start.
            Assert.Equal("", PlayerPrefs.GetString(prefs));
            // Use counts from zero after the rest, so 50 s later it is still Normal.
            Engine.RunFor(50f);
            Assert.Equal(GameTimerState.Normal, timer.CurGameTimerState);
        });
    }

    // ---- helpers --------------------------------------------------------------------------------

    /// <summary>The C start on a fresh server and data folder, up to the main screen signed in as a tourist.</summary>
    static void Run(Action<GameServer.Server> test, string getUp = "00:00:00")
    {
        SStartTests.OnFreshServer("family", (server, data) =>
        {
            CStartTests.ClearCLayer();
            Engine.Reset();
            Engine.DataFolder = data;
            // Awake all day (asleep all day with a get-up time of 23:59:59), whatever the hour the tests run at.
            PlayerPrefs.SetString(PlayerPrefsData.GAME_GET_UP_TIME, getUp);
            PlayerPrefs.SetString(PlayerPrefsData.GAME_SLEEP_TIME, "23:59:59");
            PlayerPrefs.Save();
            Host.Setup(server);
            Engine.LoadFirstScene("Start");
            // Seven seconds is enough to pass the splash and reach the main screen signed in.
            Engine.RunFor(7f);
            test(server);
            // Any exception the engine caught during the test fails it, even if every assertion
            // passed.
            Assert.Empty(Engine.Exceptions);
        }, (server, data) =>
        {
            // Restores the statics a test may have changed, before the shared end of the run.
            Phone.NetworkConnected = true;
            NativePicker.HostValue = null;
            Game.IsPause = false;
            CStartTests.End(server, data);
        });
    }

    /// <summary>GameTimer alone on fresh PlayerPrefs; the test gets it and the key of the stored rest start.</summary>
    static void Timer(Action<GameTimer, string> test)
    {
        string data = Path.Combine(Path.GetTempPath(), "family-timer-" + Guid.NewGuid().ToString("N"));
        CStartTests.ClearCLayer();
        Engine.Reset();
        Engine.DataFolder = data;
        try
        {
            // Player data starts from its defaults; it is reset again afterwards so later tests do
            // not inherit times set here.
            Game.PlayerData.Init();
            test(C_MonoSingleton<GameTimer>.Instance(), PlayerPrefsData.GAME_START_REST_TIME);
        }
        finally
        {
            Engine.Reset();
            Engine.DataFolder = null;
            Game.PlayerData.Init();
            if (Directory.Exists(data))
                Directory.Delete(data, true);
        }
    }

    /// <summary>Through the gate: the answer is the sum of the two numbers shown in words.</summary>
    static void EnterCentre()
    {
        Engine.Tap("Button_FamilyCenter");
        Engine.RunFor(0.2f);
        Engine.Tap("Button_" + Sum());
        Engine.RunFor(0.5f);
        Assert.NotNull(Engine.Find("UI_FamilyCenter"));
    }

    /// <summary>
    /// Maps each on-screen word to its index, 零 to 五 giving 0 to 5, so the sum is 0 to 10.
    /// </summary>
    static int Sum()
    {
        string[] words = { "零", "一", "二", "三", "四", "五" };
        return Array.IndexOf(words, Engine.Find("Text_Value1").GetComponent<Text>().text) + Array.IndexOf(words, Engine.Find("Text_Value2").GetComponent<Text>().text);
    }

    /// <summary>
    /// The tip's text, found by its full path under UI_Tips.
    /// </summary>
    static string TipText() => Engine.Find("UI_Tips/Canvas/Image_Bg/Text").GetComponent<Text>().text;
}
