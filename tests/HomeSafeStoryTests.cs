/*
 * Plays the home-safety story chapter by chapter and checks scene sprites, forms and chapter ids
 * after each decisive action. The constructor only starts the game server. Each test boots the
 * engine itself through Boot, with the first scene it needs: the lobby's boot scene or "Start" for
 * the two ways in, or "HomeSafe" through OpenChapter, which skips the lobby and the download.
 * OpenChapter waits until HomeSafeSceneMgr, read through Scene, reports the chapter. Dispose
 * undoes what Boot set up: it stops the server, clears the static event handler table, resets the
 * engine and its data folder, deletes the folder and clears the singletons, so the next test
 * starts from nothing.
 */
using System;
using System.IO;
using System.Linq;
using C_Framework;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The home-safety story: the lobby's home button (after its download) and the C start's home button open the start
// screen, whose menu loads a chapter; then each chapter's decisive tap, drag or choice, and the moves between chapters.
[Collection("Engine")]
public class HomeSafeStoryTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server(0);
    readonly string data = Path.Combine(Path.GetTempPath(), "homesafe-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Booting waits for each test, because the tests start from different first scenes.
    /// </summary>
    public HomeSafeStoryTests() => server.Start();

    public void Dispose()
    {
        server.Stop();
        // The handler table is static, so handlers registered during this run would otherwise
        // still fire in the next test.
        C_EventHandler.m_EventHandlerDict.Clear();
        Engine.Reset();
        // The data folder is unset before it is deleted, so nothing is left pointing at a folder
        // that is gone.
        Engine.DataFolder = null;
        if (Directory.Exists(data)) Directory.Delete(data, true);
        SStartTests.ClearSingletons();
    }

    [Fact]
    public void LobbyHomeButtonOpensTheStoryAfterItsDownloadAndTheMenuLoadsAChapter()
    {
        // The lobby route, which must download the story before it can be entered.
        Boot(Host.BootScene);
        SStartTests.RunUntil(() => Engine.Find("LobbyUIForm/Button_Home") != null);
        Engine.Tap("Button_Home");
        // The first tap only downloads the story; the start screen does not open until the second
        // tap.
        SStartTests.RunUntil(() => MonoSingleton<VersionUpdateSystem>.GetInstance().IsAssetDown(enAssetType.HOMESAFE));
        Assert.Null(Engine.Find("StartCanvas"));
        Engine.Tap("Button_Home");
        SStartTests.RunUntil(() => Engine.Find("StartCanvas/Button_Start") != null);
        Assert.Equal("HomeSafeState", Singleton<GameStateCtrl>.GetInstance().CurrentStateName);

        Engine.Tap("Button_Start");
        SStartTests.RunUntil(() => Engine.Find("ChapterCanvas/Button_1") != null);
        Assert.Null(Engine.Find("StartCanvas"));
        Engine.Tap("Button_1");
        // The chapter menu closes once chapter 1 loads, and chapter 1's sprites and its Canvas0
        // buttons appear.
        SStartTests.RunUntil(() => MonoSingleton<HomeSafeSceneMgr>.GetInstance().ChapterId == 1);
        Assert.Null(Engine.Find("ChapterCanvas"));
        Assert.NotNull(Engine.Find("HomeSprite/dd_stand(Clone)"));
        Assert.NotNull(Engine.Find("HomeSprite/phone(Clone)"));
        Assert.NotNull(Engine.Find("Canvas0/Button_Menu"));
    }

    [Fact]
    public void MainScreenHomeButtonOfTheCStartEntersTheSameStory()
    {
        // "Start" is the C start; its home button enters the story with a single tap, with no
        // download step.
        Boot("Start");
        SStartTests.RunUntil(() => Engine.Find("UI_Main/Canvas/GameObject/Button_Home") != null);
        Engine.Tap("Button_Home");
        SStartTests.RunUntil(() => Engine.Find("StartCanvas/Button_Start") != null);
        Assert.Equal("HomeSafeState", Singleton<GameStateCtrl>.GetInstance().CurrentStateName);
        // The camera controller comes with the story's scene.
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<CameraControl>());
    }

    [Fact]
    public void NextPreviousMenuAndBackMoveBetweenChaptersAndToTheLobby()
    {
        OpenChapter(1);
        // Chapter 1 has no Up button because there is no chapter before it.
        Assert.Null(Engine.Find("Canvas0/Button_Up"));
        // Down loads chapter 2, and its door replaces chapter 1's phone.
        Engine.Tap("Canvas0/Button_Down");
        SStartTests.RunUntil(() => Scene.ChapterId == 2);
        Assert.NotNull(Engine.Find("HomeSprite/door(Clone)"));
        Assert.Null(Engine.Find("HomeSprite/phone(Clone)"));
        Engine.Tap("Canvas0/Button_Up");
        SStartTests.RunUntil(() => Scene.ChapterId == 1);
        Assert.NotNull(Engine.Find("HomeSprite/phone(Clone)"));

        Engine.Tap("Canvas0/Button_Menu");
        SStartTests.RunUntil(() => Engine.Find("ChapterCanvas/Button_11") != null);
        // Opening the menu resets ChapterId to 0 and clears the chapter's sprites.
        Assert.Equal(0, Scene.ChapterId);
        Assert.Null(Engine.Find("HomeSprite/phone(Clone)"));
        Engine.Tap("Button_11");
        SStartTests.RunUntil(() => Scene.ChapterId == 11);
        // Chapter 11 is the last: it has Up but no Down.
        Assert.Null(Engine.Find("Canvas0/Button_Down"));
        Assert.NotNull(Engine.Find("Canvas0/Button_Up"));

        Engine.Tap("Canvas0/Button_Back");
        SStartTests.RunUntil(() => Singleton<GameStateCtrl>.GetInstance().CurrentStateName == "LobbyState");
        Assert.Null(UnityEngine.Object.FindObjectOfType<HomeSafeSceneMgr>());
        // The story's screens close with its scene.
        Assert.Null(Engine.Find("Canvas0"));
    }

    [Fact]
    public void MenuIgnoresAButtonWithoutAChapterNumberAndALoadRunningDropsTheNextRequest()
    {
        OpenChapter(1);
        Engine.Tap("Canvas0/Button_Menu");
        SStartTests.RunUntil(() => Engine.Find("ChapterCanvas/Button_1") != null);
        // A click from a widget whose name has no chapter number (Button_Setting) loads nothing:
        // the menu stays open and ChapterId stays 0.
        Singleton<UIEventManager>.GetInstance().DispatchUIEvent(enUIEventID.HomeChapterUI_Click, new UIEvent { srcWidget = Engine.Find("Button_Setting") });
        Engine.RunFor(3f);
        Assert.NotNull(Engine.Find("ChapterCanvas/Button_1"));
        Assert.Equal(0, Scene.ChapterId);

        // The first load has started after one Tick, so the load of chapter 7 arrives while it is
        // still running and is dropped.
        Scene.LoadChapter(4);
        Engine.Tick();
        Scene.LoadChapter(7);
        SStartTests.RunUntil(() => Scene.ChapterId != 0);
        Engine.RunFor(3f);
        // Even 3 s later the scene holds chapter 4, with its water and without chapter 7's
        // qiqi_zhanli.
        Assert.Equal(4, Scene.ChapterId);
        Assert.NotNull(Engine.Find("HomeSprite/water(Clone)"));
        Assert.Null(Engine.Find("HomeSprite/qiqi_zhanli(Clone)"));
    }

    [Fact]
    public void Chapter1DraggingThePhoneToDuoduoOffersQiqiLiliAndTheWolf()
    {
        OpenChapter(1);
        // Dropped on empty scene, the phone stays where it is and no form opens.
        Engine.Drag("phone(Clone)", "HomeSprite");
        Assert.Null(Engine.Find("ChapterOneUIForm"));
        Assert.NotNull(Engine.Find("HomeSprite/phone(Clone)"));

        // Dropped on dd_stand, the phone leaves the scene and the character choice opens.
        Engine.Drag("phone(Clone)", "dd_stand(Clone)");
        Assert.NotNull(Engine.Find("ChapterOneUIForm/Button_wolf"));
        Assert.Null(Engine.Find("HomeSprite/phone(Clone)"));
        // Tapping the wolf does not close the form; tapping Qiqi and Mengmeng puts qiqi_fly and
        // lily_fly into the scene and removes Button_Qiqi.
        Engine.Tap("Button_wolf");
        Engine.Tap("Button_Qiqi");
        Engine.Tap("Button_Mengmeng");
        Assert.NotNull(Engine.Find("HomeSprite/qiqi_fly(Clone)"));
        Assert.NotNull(Engine.Find("HomeSprite/lily_fly(Clone)"));
        Assert.Null(Engine.Find("Button_Qiqi"));
        Assert.NotNull(Engine.Find("ChapterOneUIForm/Button_wolf"));
    }

    [Fact]
    public void Chapter2AtTheDoorThePeepholeOffersParentPoliceOrOpeningAndComesBack()
    {
        OpenChapter(2);
        // Walking dd_stand to the door opens the peephole form after some running.
        Engine.Drag("dd_stand(Clone)", "door(Clone)");
        SStartTests.RunUntil(() => Engine.Find("CatEyeUIForm/CatEyeButton") != null);
        Engine.Tap("CatEyeButton");
        Assert.NotNull(Engine.Find("ChapterTwoUIForm/Panel_Bg/Button_Police"));

        // Police swaps Panel_Bg for Panel_Bg_3 for a while, then Panel_Bg comes back.
        Engine.Tap("Button_Police");
        Assert.NotNull(Engine.Find("ChapterTwoUIForm/Panel_Bg_3"));
        Assert.Null(Engine.Find("ChapterTwoUIForm/Panel_Bg"));
        SStartTests.RunUntil(() => Engine.Find("ChapterTwoUIForm/Panel_Bg") != null);
        // After Door, the police button is disabled.
        Engine.Tap("Button_Door");
        Assert.False(Engine.Find("Button_Police").GetComponent<UnityEngine.UI.Button>().enabled);
        // Back closes the whole chapter-two form.
        Engine.Tap("Panel_Bg/Button_Back");
        Assert.Null(Engine.Find("ChapterTwoUIForm"));
    }

    [Fact]
    public void Chapter3SortsIntoTheRightBinOnlyAndRewardsTheNinth()
    {
        OpenChapter(3);
        // The hat is refused by the red box and stays in the scene.
        Engine.Drag("hat(Clone)", "box red_1(Clone)");
        Assert.NotNull(Engine.Find("HomeSprite/hat(Clone)"));
        foreach (string item in new[] { "hat", "clothes", "socks", "pants" })
            Engine.Drag(item + "(Clone)", "box green_1(Clone)");
        foreach (string item in new[] { "bulb", "knife", "screwdriver", "scissors" })
            Engine.Drag(item + "(Clone)", "box red_1(Clone)");
        // Eight correct drops give no reward yet; the ninth, the pen, brings the star.
        Assert.Null(Engine.Find("Effect_Star(Clone)"));
        Engine.Drag("pen(Clone)", "box red_1(Clone)");
        Assert.NotNull(Engine.Find("Effect_Star(Clone)"));
        // Only the two boxes remain as sprite items, red first; items taken away are no longer
        // among the active children.
        Assert.Equal(new[] { "box red_1(Clone)", "box green_1(Clone)" }, ChapterSprites());
    }

    [Fact]
    public void Chapter4TheMopFromTheOpenedCabinetWipesTheSpillAway()
    {
        OpenChapter(4);
        // The mop stays at zero scale, so it cannot be seen, until the cabinet is tapped.
        Assert.Equal(Vector3.zero, Engine.Find("mop(Clone)").transform.localScale);
        Engine.Tap("Cabinet_1(Clone)");
        Assert.Equal(Vector3.one, Engine.Find("mop(Clone)").transform.localScale);
        // Ten passes over the water leave the spill; one more pass wipes it away and shows the
        // star.
        Engine.Drag("mop(Clone)", Enumerable.Repeat("water(Clone)", 10).ToArray());
        Assert.NotNull(Engine.Find("water(Clone)"));
        Engine.Drag("mop(Clone)", "water(Clone)");
        Assert.Null(Engine.Find("water(Clone)"));
        Assert.NotNull(Engine.Find("Effect_Star(Clone)"));
    }

    [Fact]
    public void Chapter5LiliIsSetAtTheTableOnlyAfterTheKettleKnock()
    {
        OpenChapter(5);
        GameObject lili = Engine.Find("lily_zhanli_2(Clone)");
        // Lili's collider stays off at first, so she cannot be dragged until the kettle knock
        // turns it on.
        Assert.False(lili.GetComponent<BoxCollider>().enabled);
        SStartTests.RunUntil(() => lili.GetComponent<BoxCollider>().enabled);
        Engine.Drag("lily_zhanli_2(Clone)", "Zhuozi_03(Clone)");
        // The drop snaps her to the seat, within 0.01.
        Assert.True(Vector3.Distance(new Vector3(2.4f, 3.8f, -3.6f), lili.transform.position) < 0.01f);
        Engine.Tick();
        // After one frame the collider component itself is gone, so she cannot be dragged again.
        Assert.Empty(lili.GetComponents<BoxCollider>());
    }

    [Fact]
    public void Chapter6DuoduoEatsFoodButRefusesTheBattery()
    {
        OpenChapter(6);
        // Eating removes the apple and plays EatAni; dd_wanteat is found under HomeSprite again
        // once the animation ends.
        Engine.Drag("apple(Clone)", "dd_wanteat(Clone)");
        Assert.Null(Engine.Find("HomeSprite/apple(Clone)"));
        Assert.NotNull(Engine.Find("CanvasSixEatAni/EatAni"));
        SStartTests.RunUntil(() => Engine.Find("HomeSprite/dd_wanteat(Clone)") != null);
        Assert.Null(Engine.Find("CanvasSixEatAni/EatAni"));

        // The battery is refused: NotEat shows and the battery stays.
        Engine.Drag("battery(Clone)", "dd_wanteat(Clone)");
        Assert.NotNull(Engine.Find("CanvasSixEatAni/NotEat"));
        Assert.NotNull(Engine.Find("HomeSprite/battery(Clone)"));
    }

    [Fact]
    public void Chapter7TheShockAndRescueEndInADialogThatCloses()
    {
        OpenChapter(7);
        // The dialog comes only after the shock plays; by then the lightning is in the scene and
        // qiqi_zhanli stands at the rescue spot.
        SStartTests.RunUntil(() => Engine.Find("Canvas7/Panel_Bg/Button_Mid") != null);
        Assert.NotNull(Engine.Find("HomeSprite/Lightning(Clone)"));
        Assert.True(Vector3.Distance(new Vector3(7f, 3.4f, -1.1f), Engine.Find("qiqi_zhanli(Clone)").transform.position) < 0.01f);
        Engine.Tap("Button_Mid");
        Assert.Null(Engine.Find("Canvas7"));
    }

    [Fact]
    public void Chapter8AfterThePushTheFourSafetyItemsArePlaced()
    {
        OpenChapter(8);
        string[] items = { "corner_guard", "socket_cover", "door_stopper", "window_guard" };
        // The items can be placed only once the push has played and window_guard exists.
        SStartTests.RunUntil(() => Engine.Find("window_guard(Clone)") != null);
        Assert.NotNull(Engine.Find("HomeSprite/Stun(Clone)"));
        // Dropped away from its place, the corner guard stays.
        Engine.Drag("corner_guard(Clone)", "HomeSprite");
        Assert.NotNull(Engine.Find("corner_guard(Clone)"));
        foreach (string item in items)
            Engine.Drag(item + "(Clone)", item + "_place(Clone)");
        // Each item dropped on its own place is removed.
        Assert.All(items, item => Assert.Null(Engine.Find(item + "(Clone)")));
    }

    [Fact]
    public void Chapter9TheBirdFlightEndsInADialogThatCloses()
    {
        OpenChapter(9);
        // Chapter 9 reuses Canvas7 for its closing dialog.
        SStartTests.RunUntil(() => Engine.Find("Canvas7/Panel_Bg/Button_Mid") != null);
        Assert.NotNull(Engine.Find("HomeSprite/bird(Clone)"));
        Engine.Tap("Button_Mid");
        Assert.Null(Engine.Find("Canvas7"));
    }

    [Fact]
    public void Chapter10TheCandleFireIsPutOutAndReturnResetsTheScene()
    {
        OpenChapter(10);
        Engine.Drag("lighter(Clone)", "cake(Clone)");
        SStartTests.RunUntil(() => Engine.Find("ChapterTenUIForm/Fire") != null);
        // The fire also blackens the wall.
        Assert.NotNull(Engine.Find("HomeSprite/wall_black(Clone)"));
        Engine.Tap("Button_bason");
        SStartTests.RunUntil(() => Engine.Find("ChapterTenUIForm/Fire") == null);

        // Taking up another thing lights the fire again; a drop away from it puts nothing out.
        Engine.Drag("Button_miehuoqi", "Return");
        Assert.NotNull(Engine.Find("ChapterTenUIForm/Fire"));
        Engine.Drag("Button_miehuoqi", "boxcollider");
        Assert.Null(Engine.Find("ChapterTenUIForm/Fire"));
        Assert.NotNull(Engine.Find("miehuoqipao"));
        Engine.Tap("Return/Image");
        Assert.Null(Engine.Find("ChapterTenUIForm"));
        // Return closes the form and puts the lighter back; the blackened wall goes after one more
        // frame.
        Assert.NotNull(Engine.Find("HomeSprite/lighter(Clone)"));
        Engine.Tick();
        Assert.Null(Engine.Find("HomeSprite/wall_black(Clone)"));
    }

    [Fact]
    public void Chapter11TheEndingSpinsOnTapAndItsDialogLeadsBackToTheMenu()
    {
        OpenChapter(11);
        GameObject duoduo = Engine.Find("dd_wanteat(Clone)");
        // The ending runs for 5 s before the tap; 0.3 s after the tap, dd_wanteat has turned away
        // from a y angle of 0.
        Engine.RunFor(5f);
        Engine.Tap("dd_wanteat(Clone)");
        Engine.RunFor(0.3f);
        Assert.NotEqual(0f, duoduo.transform.eulerAngles.y);
        SStartTests.RunUntil(() => Engine.Find("Canvas11/Panel_Bg/Button_Again") != null, 60);
        // Again closes Canvas11 and reopens the chapter menu.
        Engine.Tap("Button_Again");
        SStartTests.RunUntil(() => Engine.Find("ChapterCanvas/Button_1") != null);
        Assert.Null(Engine.Find("Canvas11"));
    }

    /// <summary>
    /// The scene manager singleton that every chapter check reads.
    /// </summary>
    static HomeSafeSceneMgr Scene => MonoSingleton<HomeSafeSceneMgr>.GetInstance();

    /// <summary>
    /// GetComponentsInChildren leaves out inactive objects, so hidden items are not listed.
    /// </summary>
    static string[] ChapterSprites() =>
        Engine.Find("HomeSprite").GetComponentsInChildren<SpriteItem>().Select(s => s.name).ToArray();

    /// <summary>A new run from that first scene: fresh singletons and engine, the host's scenes and phone on the server.</summary>
    void Boot(string scene)
    {
        // Singletons are cleared first, so nothing from an earlier run survives into the new
        // scene.
        SStartTests.ClearSingletons();
        GameFramework.IsDown = false;
        CStartTests.ClearCLayer();
        Engine.Reset();
        // Set after Reset and before the first scene loads, so the run uses this test's own
        // folder.
        Engine.DataFolder = data;
        Host.Setup(server);
        Engine.LoadFirstScene(scene);
    }

    /// <summary>The story's way in after its loading (as UI_Main.LoadFinish): the HomeSafe scene with the S layer
    /// running, HomeSafeState, then the start screen's start and the menu's button of that chapter.</summary>
    void OpenChapter(int chapter)
    {
        Boot("HomeSafe");
        // launch is set to false on the added GameFramework; the Tick lets its first frame run
        // before the state change.
        new GameObject("GameFramework").AddComponent<GameFramework>().launch = false;
        Engine.Tick();
        Singleton<GameStateCtrl>.GetInstance().GotoState("HomeSafeState");
        // The start button, then the numbered menu button, is the same path that a player takes.
        Engine.Tap("Button_Start");
        SStartTests.RunUntil(() => Engine.Find("ChapterCanvas/Button_" + chapter) != null);
        Engine.Tap("Button_" + chapter);
        SStartTests.RunUntil(() => Scene.ChapterId == chapter);
        // Every chapter test starts with no script exception so far.
        Assert.Empty(Engine.Exceptions);
    }
}
