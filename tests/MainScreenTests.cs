using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using C_Framework;
using PhoneStandIn;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The main screen of the C start (Start → Main, the player 50001 welcomes, then idles): touching the character, the
// talking companion and its radio, the newbie guide and tips, share and exit. Then the speech analyses' rules that
// route a request (song, story, named song, animation, else the server).
[Collection("Engine")]
public class MainScreenTests
{
    [Fact]
    public void TouchingAPartFromIdlePlaysItsAnimationPropEffectAndSound()
    {
        OnMainScreen(server =>
        {
            // During the welcome a touch is refused.
            Assert.Equal(MovementState.Welcome, Controller.CurrentMovementState);
            Engine.Tap("Pocket");
            Assert.Equal(MovementState.Welcome, Controller.CurrentMovementState);

            Engine.RunFor(2f);
            Assert.Equal(MovementState.Idle, Controller.CurrentMovementState);
            Engine.Tap("Pocket");
            Engine.RunFor(0.6f);
            Assert.Equal(MovementState.Pocket, Controller.CurrentMovementState);
            string screen = Engine.Screen();
            Assert.Contains("Player(Clone) [sound Pocket]", screen);
            Assert.Contains("Robot(Clone) [anim Pocket]", screen);
            Assert.Contains("Candy [anim CandyShow]", screen);
            Assert.NotNull(Engine.Find("Pocket/Stars(Clone)"));
            Assert.Contains("UmengAnalyticsEvent TouchTummy", Phone.Calls);

            // Clip and sound over: back to Idle, the prop and effect gone.
            Engine.RunFor(1.5f);
            Assert.Equal(MovementState.Idle, Controller.CurrentMovementState);
            Assert.Null(Engine.Find("Candy"));
            Assert.Null(Engine.Find("Pocket/Stars(Clone)"));
        });
    }

    [Fact]
    public void ASongRequestBecomesRadioThatNextsOnAudioStopPausesAndExits()
    {
        OnMainScreen(server =>
        {
            Engine.RunFor(2f);
            Phone.Say("来首儿歌！");
            RunUntil(() => Engine.Find("UI_RadioPlay") != null);
            Assert.Contains("POST /api/knowledges/searchv2", server.Requests);
            // The song rule sent "儿歌", so the server's list starts with its first song.
            Assert.EndsWith("/audio/song1.wav", Phone.PlayingUrl);
            Assert.Equal(MovementState.Radio, Controller.CurrentMovementState);
            Assert.NotNull(Engine.Find("Button_ShutLight"));

            // The phone's audio stop plays the next one; the buttons pause, resume, step and exit.
            RunUntil(() => Phone.PlayingUrl != null && Phone.PlayingUrl.EndsWith("/audio/song2.wav"));
            Engine.RunFor(2f);
            Engine.Tap("Button_Next");
            Assert.EndsWith("/audio/song3.wav", Phone.PlayingUrl);
            Engine.Tap("Button_Pause");
            Assert.True(Phone.AudioPaused);
            Assert.NotNull(Engine.Find("Button_Play"));
            Engine.Tap("Button_Play");
            Assert.False(Phone.AudioPaused);
            Engine.Tap("Button_Exit");
            Assert.Null(Phone.PlayingUrl);
            Engine.RunFor(1.5f);
            Assert.Null(Engine.Find("UI_RadioPlay"));
            Assert.Equal(MovementState.Idle, Controller.CurrentMovementState);
            Assert.NotNull(Engine.Find("Button_Shut"));
        });
    }

    [Fact]
    public void AQuestionTheConfigKnowsPlaysItsAnimationWithoutAskingTheServer()
    {
        OnMainScreen(server =>
        {
            Engine.RunFor(2f);
            Phone.Say("跳个舞吧！");
            RunUntil(() => Controller.CurrentMovementState == MovementState.AnimationPiayByVoice);
            Assert.Contains("Robot(Clone) [anim Dance]", Engine.Screen());
            RunUntil(() => Controller.CurrentMovementState == MovementState.Idle);
            Assert.DoesNotContain("POST /api/knowledges/searchv2", server.Requests);
        });
    }

    [Fact]
    public void OtherTextIsAnsweredByTheServerAndSpokenAndARamblingAnswerBecomesASuggestion()
    {
        OnMainScreen(server =>
        {
            Engine.RunFor(2f);
            Phone.Say("你好");
            RunUntil(() => Controller.CurrentMovementState == MovementState.Talk);
            Assert.Contains("POST /api/knowledges/searchv2", server.Requests);
            Assert.Contains("SendAIStartSpeak 你好呀，小朋友！", Phone.Calls);
            Assert.Contains("Robot(Clone) [anim Talk]", Engine.Screen());
            RunUntil(() => Controller.CurrentMovementState == MovementState.Idle);

            // The server echoes "话好多", one of the noise phrases: a suggestion is spoken instead.
            Phone.Say("你话好多");
            RunUntil(() => Controller.CurrentMovementState == MovementState.Talk);
            string spoken = Phone.Calls.Last(c => c.StartsWith("SendAIStartSpeak"));
            Assert.StartsWith("SendAIStartSpeak 刚说什么没听清楚", spoken);
        });
    }

    [Fact]
    public void AVoiceAnswerSpeaksAndThePhonePlaysItsFile()
    {
        OnMainScreen(server =>
        {
            Engine.RunFor(2f);
            Phone.Say("表演个节目");
            RunUntil(() => Controller.CurrentMovementState == MovementState.Talk);
            Assert.Equal("SendPlayAudio " + server.BaseUrl + "/audio/voice1.wav", Phone.Calls.Last());
        });
    }

    [Fact]
    public void TheIdlePlayerOpensTheNewbieGuideWhoseHintsATouchCloses()
    {
        OnMainScreen(server =>
        {
            // Welcome over, then four seconds of Idle: the guide points at the ear.
            Engine.RunFor(5.5f);
            GameObject tips = Engine.Find("UI_NewbieGuide/Canvas/Image_Tips");
            Assert.NotNull(tips);
            Assert.Contains("Text_Tips \"点点我\"", Engine.Screen());
            Assert.Equal(Camera.main.WorldToScreenPoint(Engine.Find("Ear").transform.position), tips.transform.position);

            Engine.Tap("Ear");
            Assert.False(tips.activeSelf);
            // The touch over and four more idle seconds: the next hint, at the hand.
            Engine.RunFor(6f);
            Assert.True(tips.activeSelf);
            Assert.Equal(Camera.main.WorldToScreenPoint(Engine.Find("Hand").transform.position), tips.transform.position);
        });
    }

    [Fact]
    public void ATipShowsItsLocalisedTextForTwoSeconds()
    {
        OnMainScreen(server =>
        {
            Tips.Create("LOACAL_SETTING_SAVE_SUCCESSFUL");
            Engine.Tick();
            Assert.Contains("Text \"保存成功\"", Engine.Screen());
            Engine.RunFor(1.5f);
            Assert.NotNull(Engine.Find("UI_Tips"));
            Engine.RunFor(1f);
            Assert.Null(Engine.Find("UI_Tips"));
        });
    }

    [Fact]
    public void ShareOpensThePhonesPanelAndItsAnswerComesBack()
    {
        OnMainScreen(server =>
        {
            List<string> answers = new List<string>();
            EventManager.m_ShareCallback.OnCallBackEventString += answers.Add;
            Engine.Tap("Button_Share");
            Engine.RunFor(0.2f);
            Assert.Contains("SendOpenSharePanel", Phone.Shares);
            Assert.Equal(new[] { "0" }, answers);
        });
    }

    [Fact]
    public void EscapeOpensTheQuitScreenWhoseCancelClosesAndConfirmQuits()
    {
        OnMainScreen(server =>
        {
            Engine.Key(KeyCode.Escape);
            Engine.Tick();
            Assert.Contains("Text_Tips \"确定要退出吗？\"", Engine.Screen());
            Engine.Tap("Button_Cancel");
            Engine.Tick();
            Assert.Null(Engine.Find("UI_ApplicationQuit"));
            Assert.False(Engine.QuitRequested);

            Engine.Key(KeyCode.Escape);
            Engine.Tap("Button_Quit");
            Assert.True(Engine.QuitRequested);
        });
    }

    [Fact]
    public void SongAndStoryRulesIgnorePunctuationAndCase()
    {
        Assert.True(SongAnalysis.Analysis("来首，儿歌！"));
        Assert.True(SongAnalysis.Analysis("Sing me a song, please."));
        Assert.False(SongAnalysis.Analysis("唱歌"));
        Assert.False(SongAnalysis.Analysis("我想听小星星这首歌"));

        Assert.True(StoryAnalysis.Analysis("讲个 故事吧"));
        Assert.True(StoryAnalysis.Analysis("我想听：小红帽。"));
        Assert.False(StoryAnalysis.Analysis("来首儿歌"));
    }

    [Fact]
    public void ANamedSongIsCutOutBetweenTheLongestPhrases()
    {
        // Punctuation goes; "播放一首" wins over "播放", and "这首歌" over "歌".
        Assert.True(AassignSongAnalysis.Analysis("播放一首《小星星》。", out string name));
        Assert.Equal("小星星", name);
        Assert.True(AassignSongAnalysis.Analysis("来首小螺号这首歌", out name));
        Assert.Equal("小螺号", name);
        // No closing phrase: the rest is the name; nothing after the opening phrase, or no opening phrase: no song.
        Assert.True(AassignSongAnalysis.Analysis("我想听两只老虎", out name));
        Assert.Equal("两只老虎", name);
        Assert.False(AassignSongAnalysis.Analysis("我想听", out name));
        Assert.False(AassignSongAnalysis.Analysis("你好", out name));
    }

    [Fact]
    public void AQuestionPhraseSendsItsEntryIgnoringPunctuationAndCase()
    {
        List<QuestionConfig> sent = new List<QuestionConfig>();
        C_EventHandler.m_EventHandlerDict.Clear();
        C_Event trigger = new C_Event();
        trigger.OnCallBackEventParamList += p => sent.Add((QuestionConfig)p[0]);
        trigger.RegisterEvent(C_EventChannel.Helper, "TriggerAnimation");
        try
        {
            Assert.True(AnimationAnalysis.Analysis("跳个舞吧！"));
            Assert.True(AnimationAnalysis.Analysis("dance, dance!"));
            Assert.True(AnimationAnalysis.Analysis("你会唱歌吗？"));
            Assert.False(AnimationAnalysis.Analysis("你好"));
            Assert.Equal(new[] { "Dance", "Dance", "Sing" }, sent.Select(q => q.Type));
            // The chained entry keeps its clips and props in order.
            Assert.Equal(new[] { "SingStart", "SingIng", "SingEnd" }, sent[2].m_AnimaName);
            Assert.Equal(new[] { "HuaTongStart", "HuaTongEnd" }, sent[2].m_PropName);
        }
        finally
        {
            C_EventHandler.m_EventHandlerDict.Clear();
        }
    }

    // ---- the program's start, as the host runs it -----------------------------------------------------------------

    static PlayerController Controller => C_MonoSingleton<Game>.Instance().Player.PlayerController;

    /// <summary>A fresh run of the C start on a server of its own, at 5.5 s (Main loaded, the welcome playing).</summary>
    static void OnMainScreen(Action<GameServer.Server> body)
    {
        SStartTests.OnFreshServer("cmain", (server, data) =>
        {
            CStartTests.Boot(server, data);
            Engine.RunFor(5.5f);
            body(server);
            Assert.Empty(Engine.Exceptions);
        }, CStartTests.End);
    }

    static void RunUntil(Func<bool> done, float seconds = 15f)
    {
        for (float t = 0f; t < seconds && !done(); t += 0.1f)
            Engine.RunFor(0.1f);
        Assert.True(done());
    }
}
