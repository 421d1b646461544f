/*
 * Plays the red-hat story through its lobby entry, its menus and each chapter's interactions,
 * checking scene objects, positions and the chapter held by the scene manager. xUnit builds a new
 * instance for every test, so the constructor starts a server, boots the program into a new
 * temporary data folder and waits for the lobby, and Dispose ends both afterwards. OpenChapter
 * repeats the whole entry route: a first Button_Hat tap that downloads, a second that enters, then
 * Button_Start and the numbered menu button. It returns once Scene() reports that chapter. The
 * seconds passed to RunFor give the chapters' timed steps time to finish before their results are
 * checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The red-hat story from the S start: the lobby's red-hat button (download, then enter) → RedHatState → start screen →
// chapter menu → RedHatSceneMgr.LoadChapter(n) → the chapters' own steps, on the stand-in server and phone.
[Collection("Engine")]
public class RedHatStoryTests : IDisposable
{
    readonly GameServer.Server m_server = new GameServer.Server(0);
    /// <summary>
    /// A GUID in "N" format is 32 hex digits with no hyphens, so every instance gets a folder name
    /// that no other run shares.
    /// </summary>
    readonly string m_data = Path.Combine(Path.GetTempPath(), "redhat-" + Guid.NewGuid().ToString("N"));

    public RedHatStoryTests()
    {
        m_server.Start();
        SStartTests.Boot(m_server, m_data);
        // Every test starts from the lobby; the constructor does not return until LobbyUIForm
        // exists.
        SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null);
    }

    public void Dispose()
    {
        // Runs after every test, success or failure, so the server and the data folder do not
        // outlive their test.
        SStartTests.End(m_server, m_data);
    }

    [Fact]
    public void LobbyButtonDownloadsThenEntersAndTheMenuLoadsAChapter()
    {
        Engine.Tap("Button_Hat");
        // The first tap only downloads: the test waits until the asset reports as downloaded and
        // checks that the story did not open.
        SStartTests.RunUntil(() => MonoSingleton<VersionUpdateSystem>.GetInstance().IsAssetDown(enAssetType.REDHAT));
        Assert.Null(Engine.Find("RedHatStartCanvas"));
        Assert.Contains("GET /files/RedHat/RedHat.zip", m_server.Requests.ToArray());

        // With the asset present, the same button enters the story's game state.
        Engine.Tap("Button_Hat");
        SStartTests.RunUntil(() => Engine.Find("RedHatStartCanvas") != null);
        Assert.Equal("RedHatState", Singleton<GameStateCtrl>.GetInstance().CurrentStateName);

        Engine.Tap("Button_Start");
        SStartTests.RunUntil(() => Engine.Find("RedHatChapterCanvas") != null);
        Assert.Null(Engine.Find("RedHatStartCanvas"));

        // The menu button's number becomes the loaded chapter; the scene manager then holds the
        // matching chapter type, and that chapter's canvas and props replace the menu.
        Engine.Tap("Button_4");
        SStartTests.RunUntil(() => Scene().ChapterId == 4);
        Assert.IsType<RedChapter4>(Scene().mRedChapter);
        Assert.NotNull(Engine.Find("CanvasFour"));
        Assert.NotNull(Engine.Find("HomeSprite/zhu(Clone)"));
        Assert.Null(Engine.Find("RedHatChapterCanvas"));
        // Passes only when the engine recorded no exceptions at all.
        Assert.DoesNotContain(Engine.Exceptions, e => true);
    }

    [Fact]
    public void NextPreviousMenuAndBackMoveBetweenChaptersAndTheLobby()
    {
        OpenChapter(1);
        // Chapter 1 has no previous chapter, so it has no Up button.
        Assert.Null(Engine.Find("RedHatCommonCanvas/Button_Up"));

        Engine.Tap("RedHatCommonCanvas/Button_Down");
        SStartTests.RunUntil(() => Scene().ChapterId == 2);
        Assert.IsType<RedChapter2>(Scene().mRedChapter);
        // Moving on removes chapter 1's clock prop.
        Assert.Null(Engine.Find("HomeSprite/naozhong(Clone)"));

        Engine.Tap("RedHatCommonCanvas/Button_Up");
        SStartTests.RunUntil(() => Scene().ChapterId == 1);

        Engine.Tap("RedHatCommonCanvas/Button_Menu");
        SStartTests.RunUntil(() => Engine.Find("RedHatChapterCanvas") != null);
        // Returning to the menu sets ChapterId to 0 and removes the shared chapter controls.
        Assert.Equal(0, Scene().ChapterId);
        Assert.Null(Engine.Find("RedHatCommonCanvas"));

        // The menu's Next always opens chapter 1; its Back leaves the story.
        Engine.Tap("RedHatChapterCanvas/Button_Next");
        SStartTests.RunUntil(() => Scene().ChapterId == 1);
        Engine.Tap("RedHatCommonCanvas/Button_Back");
        SStartTests.RunUntil(() => Singleton<GameStateCtrl>.GetInstance().CurrentStateName == "LobbyState");
        // Leaving the story posts a user event to the server.
        Assert.Contains("POST /api/userevent/add", m_server.Requests.ToArray());
    }

    [Fact]
    public void Chapter1TheClickOpensTheClockAndTurningTheHandPastTwelveSnapsItAndTurnsNight()
    {
        OpenChapter(1);
        Engine.Tap("naozhong(Clone)");
        // Opening the clock takes time; after 2.5 s the clock scene is shown, its prop in the home
        // scene is gone, the time reads 7 and the plan is day.
        Engine.RunFor(2.5f);
        Assert.NotNull(Engine.Find("RedHatOneUIForm/Image_Scene"));
        Assert.Null(Engine.Find("HomeSprite/naozhong(Clone)"));
        Assert.Equal(7, ClockControll.m_CurTime);
        Assert.Equal(DayOrNight.Day, ((RedChapter1)Scene().mRedChapter).mDayOrNight);

        // The hand meets the trigger Cube at twelve: the count turns even, the night plan.
        Engine.Drag("shizhen", "Cube");
        Assert.Equal(12, ClockControll.m_CurTime);
        // The hour hand rests on an hour mark: 360 degrees over 12 hours gives 30 degrees per
        // hour, so its angle is a multiple of 30.
        Assert.Equal(0f, ClockControll.hourTransform.eulerAngles.z % 30f, 3);
        Assert.Equal(DayOrNight.Night, ((RedChapter1)Scene().mRedChapter).mDayOrNight);
        // Reaching the night plan also hides the tip.
        Assert.False(Scene().isShowTip);
    }

    [Fact]
    public void Chapter2BrushingNeedsToothbrushCupThenHydrantFrothsAndEndsAfterThirtySeconds()
    {
        OpenChapter(2);
        Engine.Tap("Button_Hydrant");
        // Hydrant then cup, without the toothbrush, brings no cup: the steps need the toothbrush
        // first.
        Engine.Tap("Button_Cup");
        Assert.Null(Engine.Find("RedHatTwoUIForm/Cup"));

        Engine.Tap("Button_Toothbrush");
        Engine.Tap("Button_Cup");
        Engine.Tap("Button_Hydrant");
        // In the right order, after 1.5 s the brushing view replaces the cup.
        Engine.RunFor(1.5f);
        Assert.NotNull(Engine.Find("RedHatTwoUIForm/Brushing"));
        Assert.Null(Engine.Find("RedHatTwoUIForm/Cup"));

        // Dragging the brush onto the girl removes the drag guide, starts the froth and makes the
        // dirt image partly transparent.
        Engine.Drag("Brushing", "XiaoHongMao");
        Assert.Null(Engine.Find("HandGuideDrag"));
        Assert.NotNull(Engine.Find("RedHatTwoUIForm/Froth"));
        Assert.True(Engine.Find("RedHatTwoUIForm/Dirty").GetComponent<UnityEngine.UI.Image>().color.a < 1f);
        // Thirty seconds later the chapter's form closes on its own.
        Engine.RunFor(30f);
        Assert.Null(Engine.Find("RedHatTwoUIForm"));
    }

    [Fact]
    public void Chapter3ShowsTheSeasonOfTheMonthAndTheTogglesChangeIt()
    {
        OpenChapter(3);
        int month = DateTime.Now.Month;
        // The starting season follows the current month: the sun appears exactly when it is June,
        // July or August.
        Assert.Equal(month >= 6 && month <= 8, Engine.Find("HomeSprite/bj_sun(Clone)") != null);

        Engine.Tap("Toggle_Summer");
        Assert.NotNull(Engine.Find("HomeSprite/bj_sun(Clone)"));
        // Summer shrinks the spring flowers to 0.01 scale, within three decimals.
        Assert.Equal(0.01f, Engine.Find("HomeSprite/cun_hua_1(Clone)").transform.localScale.x, 3);

        // Winter removes the sun, brings the snow grass to full scale and adds the snow effect.
        Engine.Tap("Toggle_Winter");
        Assert.Null(Engine.Find("HomeSprite/bj_sun(Clone)"));
        Assert.Equal(1f, Engine.Find("HomeSprite/xunhuan_cao_xue_1(Clone)").transform.localScale.x, 3);
        Assert.NotNull(Engine.Find("Effect_xue(Clone)"));
    }

    [Fact]
    public void Chapter4LadderAndPulleyLiftThePigletAndBlockTheButtonsMeanwhile()
    {
        OpenChapter(4);
        Transform zhu = Engine.Find("HomeSprite/zhu(Clone)").transform;
        Engine.Tap("Stairs");
        Engine.RunFor(2f);
        // While the ladder step runs, its own button's event script is disabled, so a second tap
        // cannot start the step again.
        Assert.False(Engine.Find("Stairs").GetComponent<UIEventScript>().enabled);
        Engine.RunFor(4f);
        // After six seconds in all, the piglet has reached its height and the button works again.
        Assert.Equal(6.21f, zhu.position.y, 2);
        Assert.True(Engine.Find("Stairs").GetComponent<UIEventScript>().enabled);

        Engine.Tap("Pulley");
        Engine.RunFor(5f);
        // The pulley lifts the piglet further and then shrinks itself to nothing.
        Assert.Equal(6.69f, zhu.position.y, 2);
        Assert.Equal(Vector3.zero, Engine.Find("HomeSprite/hualun_1(Clone)").transform.localScale);
    }

    [Fact]
    public void Chapter5AFlowerTapStartsTheBasketsThatFillTwoThreeFourInOrder()
    {
        OpenChapter(5);
        // The baskets appear only after a flower is tapped, and that tap brings no wolf.
        Assert.Null(Engine.Find("HomeSprite/hualan1(Clone)"));
        Engine.Tap("hua_2(Clone)");
        Assert.Null(Engine.Find("HomeSprite/wolf(Clone)"));

        // Basket three takes nothing before baskets one and two are full.
        Engine.Drag("HomeSprite/hua_1(Clone)", "hualan3(Clone)");
        Assert.Equal(0, Engine.Find("hualan3(Clone)/slot_1").transform.childCount);
        // Nine drags fill the baskets in order: two flowers to the first, three to the second and
        // four to the third. Each drag takes the first active flower under HomeSprite.
        foreach (string basket in new[] { "hualan1", "hualan1", "hualan2", "hualan2", "hualan2", "hualan3", "hualan3", "hualan3", "hualan3" })
        {
            Transform flower = Engine.Find("HomeSprite").transform.Cast<Transform>().First(t => t.name.StartsWith("hua_") && t.gameObject.activeSelf);
            Engine.Drag("HomeSprite/" + flower.name, basket + "(Clone)");
        }
        // Every flower has been placed, the third basket's fourth slot holds one, and each of the
        // three full baskets shows an active yes marker.
        Assert.Equal(0, Engine.Find("HomeSprite").transform.Cast<Transform>().Count(t => t.name.StartsWith("hua_") && t.gameObject.activeSelf));
        Assert.Equal(1, Engine.Find("hualan3(Clone)/slot_4").transform.childCount);
        Assert.Equal(3, Engine.Find("HomeSprite").transform.Cast<Transform>().Count(t => t.name == "yes(Clone)" && t.gameObject.activeSelf));
    }

    [Fact]
    public void Chapter6TheWolfKnocksTheHouseLiftsAndTheCardCloses()
    {
        OpenChapter(6);
        // The chapter's card canvas is not shown until the knocking has run.
        Assert.Null(Engine.Find("CanvasSix"));
        Engine.Tap("chuanghu(Clone)");
        // The window turns at once on the tap, reaching about 179.9 degrees.
        Assert.Equal(179.9f, Engine.Find("chuanghu(Clone)").transform.localEulerAngles.y, 1);
        // After ten seconds the wolf has shrunk to nothing and the door has been lifted to its
        // height.
        Engine.RunFor(10f);
        Assert.Equal(Vector3.zero, Engine.Find("HomeSprite/wolf(Clone)").transform.localScale);
        Assert.Equal(13.86f, Engine.Find("HomeSprite/men(Clone)").transform.position.y, 2);
        Engine.Tap("CanvasSix/Bg/Button");
        Assert.Null(Engine.Find("CanvasSix"));
    }

    [Fact]
    public void Chapter7TheWolfsPartsAnswerOnlyInTheirOrder()
    {
        OpenChapter(7);
        // The parts wait five seconds before they answer; a tap on the head first brings no
        // glasses.
        Engine.RunFor(5f);
        Engine.Tap("tou(Clone)");
        Assert.Null(Engine.Find("biyanjing(Clone)"));

        // The parts are tapped in the order that unlocks the glasses: claw, ear, nose, then head.
        foreach (string part in new[] { "zhuazi", "erduo", "dabizi", "tou" })
        {
            Engine.Tap(part + "(Clone)");
        }
        Assert.NotNull(Engine.Find("biyanjing(Clone)"));
        // Tapping the mouth last removes the pointing hand guide.
        Engine.Tap("mouth(Clone)");
        Assert.Null(Engine.Find("HandGuidePoint"));
    }

    [Fact]
    public void Chapter8BoxesStackOnlyInOrderThenTheHunterJumpsAndChapter9Loads()
    {
        OpenChapter(8);
        // Tapping the question mark brings the cabinet.
        Engine.Tap("yiwenkuang(Clone)");
        Assert.NotNull(Engine.Find("HomeSprite/guizi(Clone)"));

        // Box 2 before box 1 is refused and stays where it was, so one active box 2 remains.
        Engine.Drag("box2(Clone)", "guizi(Clone)");
        Assert.Equal(1, ActiveCount("box2(Clone)"));
        Engine.Drag("box1(Clone)", "guizi(Clone)");
        Engine.Drag("box2(Clone)", "guizi(Clone)");
        Engine.Drag("box3(Clone)", "guizi(Clone)");
        // Stacked in order 1, 2, 3, the count of active box 3 objects becomes two.
        Assert.Equal(2, ActiveCount("box3(Clone)"));

        // After the stacking the hunter's card shows, and chapter 9 then loads without any tap.
        Engine.RunFor(5.5f);
        Assert.NotNull(Engine.Find("CanvasEight"));
        SStartTests.RunUntil(() => Scene().ChapterId == 9);
        Assert.IsType<RedChapter9>(Scene().mRedChapter);
    }

    [Fact]
    public void Chapter9FindingTheThreeStonesSendsTheGirlToTheWolf()
    {
        OpenChapter(9);
        // The stones are hidden until the search prop is tapped.
        Assert.Null(Engine.Find("HomeSprite/shitou_cf(Clone)"));
        Engine.Tap("zhaoshitou(Clone)");
        Engine.Tap("shitou_cf(Clone)");
        Engine.Tap("shitou_qt(Clone)");
        // Finding two stones makes the third appear after three seconds.
        Engine.RunFor(3f);
        Assert.NotNull(Engine.Find("HomeSprite/shitou_sj(Clone)"));

        // The third stone clears the stones and the search prop, and four more seconds move the
        // girl to her spot.
        Engine.Tap("shitou_sj(Clone)");
        Engine.RunFor(2.5f);
        Assert.Null(Engine.Find("HomeSprite/shitou_sj(Clone)"));
        Assert.Null(Engine.Find("HomeSprite/zhaoshitou(Clone)"));
        Engine.RunFor(4f);
        Assert.Equal(1.47f, Engine.Find("HomeSprite/xiaohongmao_2(Clone)").transform.position.x, 2);
    }

    [Fact]
    public void Chapter10TheRiverAnimalsAnswerTheirButtonsInTurn()
    {
        OpenChapter(10);
        // The river chapter's canvas is built later than the chapter load, so the test waits for
        // it.
        SStartTests.RunUntil(() => Engine.Find("CanvasTen") != null);
        Engine.Tap("CanvasTen/Bg/tuzi");
        // While the rabbit runs, the fish button is disabled, so the animals answer one at a time.
        Assert.False(Engine.Find("CanvasTen/Bg/yu").GetComponent<UIEventScript>().enabled);
        Engine.RunFor(3.5f);
        Assert.Equal(-6.74f, Engine.Find("HomeSprite/tuzi(Clone)").transform.position.x, 2);

        Engine.Tap("CanvasTen/Bg/yu");
        Engine.RunFor(2.5f);
        Engine.Tap("CanvasTen/Bg/niao");
        Engine.RunFor(3.5f);
        // After all three have run, the highlight is gone and the rabbit's button is enabled
        // again.
        Assert.Null(Engine.Find("CanvasTen/Bg/Shine"));
        Assert.True(Engine.Find("CanvasTen/Bg/tuzi").GetComponent<UIEventScript>().enabled);
    }

    [Fact]
    public void Chapter11EndsWithAgainToTheMenuOrBackToTheLobby()
    {
        OpenChapter(11);
        // Chapter 11 is the last one, so it has no Down button.
        Assert.Null(Engine.Find("RedHatCommonCanvas/Button_Down"));
        // Either of the two ends, hongtu or gui, brings the end canvas; Again returns to the menu
        // and Exit returns to the lobby.
        Engine.Tap("hongtu(Clone)");
        SStartTests.RunUntil(() => Engine.Find("CanvasEnd") != null);
        Assert.NotNull(Engine.Find("HomeSprite/jieshu(Clone)"));

        Engine.Tap("CanvasEnd/Again");
        SStartTests.RunUntil(() => Engine.Find("RedHatChapterCanvas") != null);
        Assert.Null(Engine.Find("CanvasEnd"));

        Engine.Tap("Button_11");
        SStartTests.RunUntil(() => Scene().ChapterId == 11);
        Engine.Tap("gui(Clone)");
        SStartTests.RunUntil(() => Engine.Find("CanvasEnd") != null);
        Engine.Tap("CanvasEnd/Exit");
        SStartTests.RunUntil(() => Singleton<GameStateCtrl>.GetInstance().CurrentStateName == "LobbyState");
    }

    /// <summary>Enters the story from the lobby (download, then enter), starts it and opens chapter n from the menu.</summary>
    void OpenChapter(int chapter)
    {
        Engine.Tap("Button_Hat");
        SStartTests.RunUntil(() => MonoSingleton<VersionUpdateSystem>.GetInstance().IsAssetDown(enAssetType.REDHAT));
        Engine.Tap("Button_Hat");
        // The start canvas builds its button after the canvas itself, so the wait targets the
        // button path.
        SStartTests.RunUntil(() => Engine.Find("RedHatStartCanvas/Image_Bg/Button_Start") != null);
        Engine.Tap("Button_Start");
        SStartTests.RunUntil(() => Engine.Find("RedHatChapterCanvas") != null);
        Engine.Tap("Button_" + chapter);
        // Returns only after the menu tap has loaded the requested chapter.
        SStartTests.RunUntil(() => Scene().ChapterId == chapter);
    }

    /// <summary>
    /// The story's scene manager singleton, which holds the chapter id and the current chapter
    /// object.
    /// </summary>
    static RedHatSceneMgr Scene() => MonoSingleton<RedHatSceneMgr>.GetInstance();

    /// <summary>
    /// Counts only direct children of HomeSprite that have exactly this name and are active.
    /// </summary>
    static int ActiveCount(string name) =>
        Engine.Find("HomeSprite").transform.Cast<Transform>().Count(t => t.name == name && t.gameObject.activeSelf);
}
