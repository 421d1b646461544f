/*
 * Drives the hare-and-tortoise story through the engine and checks panels, chapter ids and scene
 * objects by path after each tap or drag. xunit makes a new instance for every test, so each test
 * gets its own game server and temp data folder: the constructor starts the server and boots the S
 * start, and Dispose ends both. Every test goes in through EnterStory, or OpenChapter, which adds
 * the start and menu taps on top of it. The "Engine" collection keeps these tests from running in
 * parallel with others that share the engine.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The hare-and-tortoise story from the S start: the lobby button (download, then enter) → HareToroiseState →
// PanelStart → PanelMenu → chapters through HareTortoiseSceneMgr, with PanelSuspend during a chapter.
[Collection("Engine")]
public class HareTortoiseStoryTests : IDisposable
{
    /// <summary>
    /// One server per test instance, started in the constructor and passed to both Boot and End.
    /// </summary>
    private readonly GameServer.Server m_server = new GameServer.Server(0);
    /// <summary>
    /// The "N" Guid format gives 32 hex digits with no hyphens, so every test gets its own empty
    /// data folder for the story's download.
    /// </summary>
    private readonly string m_data = Path.Combine(Path.GetTempPath(), "hare-" + Guid.NewGuid().ToString("N"));

    public HareTortoiseStoryTests()
    {
        // The server has to be running before Boot, because EnterStory later waits for the game's
        // download request to show up in its Requests.
        m_server.Start();
        SStartTests.Boot(m_server, m_data);
    }

    public void Dispose()
    {
        // Ends the server and data folder that Boot was given.
        SStartTests.End(m_server, m_data);
    }

    [Fact]
    public void StoryOpensFromTheLobbyAndTheMenuLoadsAChapter()
    {
        EnterStory();
        // The state name is spelled exactly as the game reports it; the start panel has no menu
        // button.
        Assert.Equal("HareToroiseState", Singleton<GameStateCtrl>.GetInstance().CurrentStateName);
        Assert.Null(Engine.Find("PanelStart/Button_Menu"));

        Engine.Tap("PanelStart/Button_Start");
        // PanelStart is gone once the menu opens, so the two panels never show together.
        SStartTests.RunUntil(() => Engine.Find("PanelMenu") != null);
        Assert.Null(Engine.Find("PanelStart"));

        Engine.Tap("PanelMenu/Chapter4");
        SStartTests.RunUntil(() => Engine.Find("PanelSuspend") != null);
        Assert.Null(Engine.Find("PanelMenu"));
        // The tapped Chapter4 button sets ChapterID to 4 and builds the matching chapter class.
        Assert.Equal(4, HareTortoiseSceneMgr.GetInstance().ChapterID);
        Assert.IsType<HareTortoiseChapter4>(HareTortoiseSceneMgr.GetInstance().hareTortoiseChapter);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ChapterOneTheRadioThenALegThenOnlyTheRightShellFitsTheTortoise()
    {
        OpenChapter(1);
        // The radio can only be tapped after 2.5 s of the chapter have run; 4 s after the tap,
        // both lianxiang and wugui have left the scene.
        Engine.RunFor(2.5f);
        Engine.Tap("lianxiang(Clone)");
        Engine.RunFor(4f);
        Assert.Null(Engine.Find("lianxiang(Clone)"));
        Assert.Null(Engine.Find("wugui(Clone)"));

        // Tapping Right2 on tuzi is what opens the shell panel.
        Engine.Tap("tuzi(Clone)/Right2");
        SStartTests.RunUntil(() => Engine.Find("PanelInteraction") != null);

        // A wrong shell (Ke1) is refused: the shell stays in the scene and the panel stays open.
        Engine.Drag("PanelInteraction/Ke1", "gugui_1(Clone)");
        Assert.NotNull(Engine.Find("gugui_1(Clone)"));
        Assert.NotNull(Engine.Find("PanelInteraction"));

        Engine.Drag("PanelInteraction/Ke3", "gugui_1(Clone)");
        // Unity destroys objects at the end of a frame, so the removal is checked only after one
        // Tick.
        Engine.Tick();
        Assert.Null(Engine.Find("gugui_1(Clone)"));
        Assert.NotNull(Engine.Find("wugui(Clone)"));
        Assert.Null(Engine.Find("PanelInteraction"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ChapterTwoFridayIsYesterdayAndTheStepsTakeTheApplesInOrder()
    {
        OpenChapter(2);
        SStartTests.RunUntil(() => Engine.Find("PanelWin2") != null);
        // A wrong day (Saturday) leaves the question panel open.
        Engine.Tap("PanelWin2/Button_Saturday");
        Assert.NotNull(Engine.Find("PanelWin2"));

        Engine.Tap("PanelWin2/Button_Friday");
        Assert.Null(Engine.Find("PanelWin2"));
        Engine.RunFor(2.5f);
        // A step tapped out of order is ignored, and all 6 apples stay active.
        Engine.Tap("PanelWin3/Button_Two");
        Assert.Equal(6, HomeSprites("apple(Clone)"));

        // In order, One, Two and Three take the active apples from 6 to 0, and the formula reads
        // "3-3=0".
        Engine.Tap("PanelWin3/Button_One");
        Engine.Tap("PanelWin3/Button_Two");
        Engine.Tap("PanelWin3/Button_Three");
        Engine.RunFor(2f);
        Assert.Equal("3-3=0", Engine.Find("PanelWin3/Text_Formula").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(0, HomeSprites("apple(Clone)"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ChapterThreeTracesOnlyFromThePointBeforeAndThenSwapsThePicture()
    {
        OpenChapter(3);
        Engine.Tap("niu(Clone)");
        Assert.NotNull(Engine.Find("PanelWin1/Image_Before"));

        // A trace that skips Point1 does not count.
        Engine.Drag("PanelWin1/Point0", "PanelWin1/Point2");
        Engine.RunFor(1.2f);
        Assert.Null(Engine.Find("PanelWin1/Image_After"));

        // A trace that stops at Point1 is not enough either.
        Engine.Drag("PanelWin1/Point0", "PanelWin1/Point1");
        Engine.RunFor(1.2f);
        Assert.Null(Engine.Find("PanelWin1/Image_After"));

        // Range(1, 9) gives Point1 through Point9, the full path in order; the picture then swaps,
        // and 2 s later the panel closes.
        Engine.Drag("PanelWin1/Point0", Enumerable.Range(1, 9).Select(i => "PanelWin1/Point" + i).ToArray());
        Engine.RunFor(1.2f);
        Assert.NotNull(Engine.Find("PanelWin1/Image_After"));
        Engine.RunFor(2f);
        Assert.Null(Engine.Find("PanelWin1"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SuspendPanelStepsBackAChapterReturnsToTheMenuAndLeavesForTheLobby()
    {
        // Chapter 11 is the last chapter.
        OpenChapter(11);
        // The last chapter has no next: the panel stays open.
        Engine.Tap("PanelSuspend/Button_Right");
        Engine.RunFor(1f);
        Assert.Equal(11, HareTortoiseSceneMgr.GetInstance().ChapterID);
        // Left steps back one chapter, from 11 to 10, and reopens the suspend panel.
        Engine.Tap("PanelSuspend/Button_Left");
        SStartTests.RunUntil(() => Engine.Find("PanelSuspend") != null);
        Assert.Equal(10, HareTortoiseSceneMgr.GetInstance().ChapterID);

        Engine.Tap("PanelSuspend/Button_Menu");
        SStartTests.RunUntil(() => Engine.Find("PanelMenu") != null);
        // While the menu shows, ChapterID is 0.
        Assert.Equal(0, HareTortoiseSceneMgr.GetInstance().ChapterID);

        Engine.Tap("PanelMenu/Chapter1");
        SStartTests.RunUntil(() => Engine.Find("PanelSuspend") != null);
        // From chapter 1 there is no previous chapter, so Left goes back to the menu.
        Engine.Tap("PanelSuspend/Button_Left");
        SStartTests.RunUntil(() => Engine.Find("PanelMenu") != null);

        Engine.Tap("PanelMenu/Button_Left");
        SStartTests.RunUntil(() => Engine.Find("PanelStart") != null);
        Engine.Tap("PanelStart/Button_Return");
        SStartTests.RunUntil(() => Singleton<GameStateCtrl>.GetInstance().CurrentStateName == "LobbyState");
        // Leaving for the lobby destroys the story's scene manager object.
        Assert.Null(Engine.Find("HareTortoiseSceneMgr"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AfterTheHomeSafetyChaptersTheSuspendPanelsNextLoadsOnlyTheHaresNextChapter()
    {
        // The home-safety chapter system (alive for the rest of the session once a home-safety
        // chapter was loaded) shares the ChapterCommon ids with the suspend panel.
        Singleton<ChapterSystem>.GetInstance();
        // Creating the chapter system first makes the suspend panel's Right run while both systems
        // are alive.
        OpenChapter(1);

        Engine.Tap("PanelSuspend/Button_Right");
        SStartTests.RunUntil(() => Engine.Find("PanelSuspend") != null);
        Assert.Equal(2, HareTortoiseSceneMgr.GetInstance().ChapterID);
        // No home-safety scene manager exists, so Right loaded only the hare's next chapter.
        Assert.Null(UnityEngine.Object.FindObjectOfType<HomeSafeSceneMgr>());
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>From the lobby: the first tap downloads the story, the next one enters it.</summary>
    private void EnterStory()
    {
        SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null);
        Engine.Tap("Button_HareTortoise");
        // The first tap only starts the download; the wait ends once the server has logged the GET
        // of the story's zip.
        SStartTests.RunUntil(() => m_server.Requests.ToArray().Contains("GET /files/HareTortoise/HareTortoise.zip"));
        // A second of running after that request comes before the second tap, which enters the
        // story.
        Engine.RunFor(1f);
        Engine.Tap("Button_HareTortoise");
        SStartTests.RunUntil(() => Engine.Find("PanelStart") != null);
    }

    private void OpenChapter(int chapter)
    {
        EnterStory();
        Engine.Tap("PanelStart/Button_Start");
        SStartTests.RunUntil(() => Engine.Find("PanelMenu") != null);
        Engine.Tap("PanelMenu/Chapter" + chapter);
        SStartTests.RunUntil(() => Engine.Find("PanelSuspend") != null);
    }

    /// <summary>
    /// Counts the direct children of HomeSprite that have this name and are active themselves;
    /// hidden apples are not counted.
    /// </summary>
    private static int HomeSprites(string name)
    {
        GameObject root = Engine.Find("HareTortoiseSceneMgr/HomeSprite");
        return Enumerable.Range(0, root.transform.childCount).Count(i => root.transform.GetChild(i).name == name && root.transform.GetChild(i).gameObject.activeSelf);
    }
}
