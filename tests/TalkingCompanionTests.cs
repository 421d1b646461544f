using System;
using System.IO;
using System.Linq;
using PhoneStandIn;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The talking companion and the radio in the lobby (S start): the phone hears the child, the dialogue search answers,
// the orders run as the hero's actor states, and song answers play through RadioControlUIForm.
[Collection("Engine")]
public class TalkingCompanionTests
{
    [Fact]
    public void SpokenQuestionIsAnsweredWithSpeechThenTheHeroListensAgain()
    {
        Run(server =>
        {
            Phone.Say("你好");
            // The answer shows up as a SendAIStartSpeak call carrying the reply, and the test
            // waits for it because the search runs over HTTP between frames.
            SStartTests.RunUntil(() => Phone.Calls.Contains("SendAIStartSpeak 你好呀，小朋友！"));
            Assert.Equal("SpeakActorState", Hero().behaviorAction.m_Action.actionState);
            Assert.Equal("text", Hero().behaviorAction.m_Action.actionType);

            // The end of speech runs the next order; past the last one the hero is idle and listens.
            SStartTests.RunUntil(() => Hero().behaviorAction.m_Action.actionID == 50);
            // Back at idle 50, the phone must be listening again.
            Assert.True(Phone.Listening);
        });
    }

    [Fact]
    public void SongRequestOpensTheRadioWhichPausesStepsAndCloses()
    {
        Run(server =>
        {
            Phone.Say("唱首儿歌");
            SStartTests.RunUntil(() => Engine.Find("RadioControlUIForm") != null);
            Assert.Equal("SingActorState", Hero().behaviorAction.m_Action.actionState);
            // A song answer puts the hero in its singing state and has the phone play the first of
            // three tracks.
            Assert.EndsWith("/audio/song1.wav", Phone.PlayingUrl);
            // Play shows while the song plays; first of three songs: no Back, a Next.
            Assert.Null(Engine.Find("RadioPanel/PauseButtonBg/PauseButton"));
            Assert.Null(Engine.Find("RadioPanel/BackButtonBg/BackButton"));
            Assert.NotNull(Engine.Find("RadioPanel/NextButtonBg/NextButton"));

            // While playing, the Play button is the one shown and pauses the audio; the Pause
            // button then shown resumes it.
            Engine.Tap("PlayButton");
            Assert.True(Phone.AudioPaused);
            Engine.Tap("PauseButton");
            Assert.False(Phone.AudioPaused);

            // Back appears once past the first track and Next disappears on the last.
            Engine.Tap("NextButton");
            Assert.EndsWith("/audio/song2.wav", Phone.PlayingUrl);
            Assert.NotNull(Engine.Find("RadioPanel/BackButtonBg/BackButton"));
            Engine.Tap("NextButton");
            Assert.EndsWith("/audio/song3.wav", Phone.PlayingUrl);
            Assert.Null(Engine.Find("RadioPanel/NextButtonBg/NextButton"));
            Engine.Tap("BackButton");
            Assert.EndsWith("/audio/song2.wav", Phone.PlayingUrl);

            Engine.Tap("ExitButton");
            // Half a second of frames lets the form close; exiting also stops the audio and
            // returns the hero to idle 50.
            Engine.RunFor(0.5f);
            Assert.Null(Engine.Find("RadioControlUIForm"));
            Assert.Null(Phone.PlayingUrl);
            Assert.Equal(50, Hero().behaviorAction.m_Action.actionID);
            // The usage event with code 1033 reaches the server on an HTTP thread, so the test
            // waits for it rather than asserting at once.
            SStartTests.RunUntil(() => server.UseEvents.ToArray().Any(e => (int)e["eventCode"] == 1033));
        });
    }

    [Fact]
    public void EndOfEachSongPlaysTheNextAndTheLastReturnsToIdle()
    {
        Run(server =>
        {
            Phone.Say("唱首儿歌");
            // With no taps, song2 starting means the end of song1 advanced the radio by itself.
            SStartTests.RunUntil(() => Phone.PlayingUrl != null && Phone.PlayingUrl.EndsWith("/audio/song2.wav"));
            Assert.NotNull(Engine.Find("RadioControlUIForm"));
            SStartTests.RunUntil(() => Hero().behaviorAction.m_Action.actionID == 50);
            Assert.Null(Engine.Find("RadioControlUIForm"));
            Assert.Contains(Phone.Calls, c => c.EndsWith("/audio/song3.wav"));
        });
    }

    [Fact]
    public void IdleHeroPromptsFirstThenAfterLongSilenceAsksAgainWithItsLastAction()
    {
        int wait = Phone.ClientWaitUseTime;
        // Shortens the phone's wait before the silence prompt to 2; the finally restores it
        // because Phone is static and shared with the other tests.
        Phone.ClientWaitUseTime = 2;
        try
        {
            Run(server =>
            {
                SStartTests.RunUntil(() => Phone.Calls.Any(c => c.StartsWith("SendAIStartSpeak") && c.Contains("你还在吗")));
                SStartTests.RunUntil(() => server.UseEvents.ToArray().Any(e => (int)e["eventCode"] == 3001));
                SStartTests.RunUntil(() => Phone.Calls.Any(c => c.StartsWith("SendAIStartSpeak 刚才我做了动作10")));
            });
        }
        finally
        {
            Phone.ClientWaitUseTime = wait;
        }
    }

    [Fact]
    public void UnknownActionOrFailedSearchLeavesTheHeroIdle()
    {
        Run(server =>
        {
            GameDataCenter data = Singleton<GameDataCenter>.GetInstance();
            // Feeds a search result straight into the data center; animation 999 names no known
            // action, so the hero stays at idle 50.
            data.ReponseKnowledge("{\"type\":1,\"results\":[{\"groupType\":1,\"resultType\":\"animation\",\"animation\":999}]}", HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED);
            Assert.Equal(50, Hero().behaviorAction.m_Action.actionID);

            Hero().behaviorAction.GotoState(Hero().actionManager.GetAction(18));
            // A null body while the hero is in action 18 counts as a failed search and also sends
            // it back to idle 50.
            data.ReponseKnowledge(null, HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED);
            Assert.Equal(50, Hero().behaviorAction.m_Action.actionID);
        });
    }

    /// <summary>
    /// Read on each call because every boot clears the singletons and builds a new hero.
    /// </summary>
    static HeroCharactor Hero() => Singleton<ActorManager>.GetInstance().mHeroCharactor;

    /// <summary>Boots the S start on a fresh server and data folder, waits until the welcome is spoken and the hero listens, then runs the body.</summary>
    static void Run(Action<GameServer.Server> body)
    {
        SStartTests.OnFreshServer("talk", (server, data) =>
        {
            SStartTests.Boot(server, data);
            SStartTests.RunUntil(() => Phone.Calls.Any(c => c.StartsWith("SendAIStartSpeak")) && Phone.Speaking == null && Phone.Listening);
            body(server);
        });
    }
}
