using System.Collections;
using UnityEngine.StandIn;
using Xunit;

// The data tables (GameDataMgr over Resources/DataTable) and the hero's actor path that the lobby and the stories rest on.
[Collection("Engine")]
public class TablesAndActorsTests
{
    [Fact]
    public void TablesFindRowsByKeyAndGiveNullForMissingKeys()
    {
        Assert.Equal("Animation", GameDataMgr.actorDatabin.GetDataByKey(1).anima);
        Assert.Null(GameDataMgr.actorDatabin.GetDataByKey(2));
        Assert.Equal("SpeakActorState", GameDataMgr.actionDatabin.GetDataByKey(10).actionState);
        Assert.Null(GameDataMgr.actionDatabin.GetDataByKey(9999));
        Assert.NotNull(GameDataMgr.soundInfoDatabin.GetDataByKey(1));
        Assert.NotNull(GameDataMgr.redSoundInfoDatabin.GetDataByKey(156));
        Assert.NotNull(GameDataMgr.haretortoiseSoundDatabin.GetDataByKey(1));

        int visited = 0;
        GameDataMgr.actionDatabin.Accept(row => visited++);
        Assert.Equal(GameDataMgr.actionDatabin.count, visited);
        Assert.Equal(1u, GameDataMgr.actionDatabin.GetDataByIndex(0).ID);
    }

    [Fact]
    public void EveryStoryChapterHasItsRowAndChapterMapsHoldOnlyShippedTables()
    {
        for (int chapter = 1; chapter <= 11; chapter++)
        {
            Assert.NotNull(GameDataMgr.chapterInfoDatabin.GetDataByKey(chapter));
            Assert.NotNull(GameDataMgr.redInfoDatabin.GetDataByKey(chapter));
            Assert.NotNull(GameDataMgr.haretortoiseMaterialDatabin.GetDataByKey(chapter));
        }
        Assert.Null(GameDataMgr.chapterInfoDatabin.GetDataByKey(12));
        Assert.False(GameDataMgr.haretortoiseChapterMapDatabin.ContainsKey(12));
        Assert.Null(GameDataMgr.GetInstance().GetRed(12));
    }

    [Fact]
    public void HeroComesFromActorTableAndRunsTheStateOfEachAction()
    {
        Engine.Reset();
        IEnumerator create = Singleton<ActorManager>.GetInstance().CreateHero(1);
        while (create.MoveNext())
        {
        }
        HeroCharactor hero = Singleton<ActorManager>.GetInstance().mHeroCharactor;
        Assert.Equal("xiaoduo", hero.mHeroData.Name);
        Assert.IsType<AnimationAdapter>(hero.mAnimaBase);
        Assert.Null(hero.actionManager.GetAction(9999));

        // A text answer is spoken; the speaking state does not start listening.
        AlnoDex.Action speak = hero.actionManager.GetAction(10);
        speak.actionType = "text";
        speak.textSpeak = "hello";
        hero.behaviorAction.GotoState(speak);
        Singleton<EventRouter>.GetInstance().BroadCastEvent("START_SPEAK_RECORD");
        Assert.Same(speak, hero.behaviorAction.m_Action);

        // Idle after it: the idle state hands over to listening (action 7) when recording starts.
        hero.behaviorAction.GotoState(hero.actionManager.GetAction(50));
        Singleton<EventRouter>.GetInstance().BroadCastEvent("START_SPEAK_RECORD");
        Assert.Equal(7, hero.behaviorAction.m_Action.actionID);

        // The "what" prompt returns to idle 50 once its animation has played out (frames drive the states).
        hero.behaviorAction.GotoState(hero.actionManager.GetAction(70));
        Engine.RunFor(hero.mAnimaBase.GetAnimationLength("what") + 0.5f);
        Assert.Equal(50, hero.behaviorAction.m_Action.actionID);
    }
}
