/*
 * Runs the chapter-select screen. Init and UnInit add and remove the same four UI event listeners,
 * and Show opens the form into mForm, which each navigation handler closes. The Pre, Next and
 * Click handlers each close the form and add a callback to RedHatSceneMgr.mSceneAnimCallback
 * before broadcasting a scene animation event. Each callback removes itself once it runs, so it
 * acts only once per subscription. mChapterId carries the chapter chosen in Next or Click through
 * to OpenChapter.
 */
using UnityEngine;
public class RedHatCommonSys : Singleton<RedHatCommonSys>
{
    public const string PREFAB_PATH = "UGUI/Form/System/RedHat/RedHatChapterCanvas";
    /// <summary>
    /// Chapter that OpenChapter loads; Next sets it to 1 and Click parses it from the pressed
    /// button's name.
    /// </summary>
    private int mChapterId = 1;
    /// <summary>
    /// Form opened by Show; each transition handler closes it before starting its animation.
    /// </summary>
    private UIFormScript mForm = null;

    public RedHatCommonSys() { }

    public override void Init()
    {
        base.Init();

        // These listeners must match the removals in UnInit one for one, so adding a handler here
        // also needs a removal there.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter_Back, OnRedHatChapter_Back);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter_Pre, OnRedHatChapter_Pre);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter_Next, OnRedHatChapter_Next);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter_Click, OnRedHatChapter_Click);
    }

    public override void UnInit()
    {
        base.UnInit();
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter_Back, OnRedHatChapter_Back);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter_Pre, OnRedHatChapter_Pre);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter_Next, OnRedHatChapter_Next);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter_Click, OnRedHatChapter_Click);
    }

    public void Show()
    {
        mForm = Singleton<UIManager>.GetInstance().OpenForm(PREFAB_PATH, false, true);
    }

    private void OnRedHatChapter_Back(UIEvent uiEvent)
    {
        //埋点：返回星球
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2054, null);
        MonoSingleton<RedHatSceneMgr>.GetInstance().GotoZhiHuiXing();
    }

    private void OnRedHatChapter_Pre(UIEvent uiEvent)
    {
        //埋点：返回开始界面
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2004, null);

        Singleton<UIManager>.GetInstance().CloseForm(mForm);
        // The callback is added before the broadcast, so it is already registered whenever the
        // scene manager invokes it.
        MonoSingleton<RedHatSceneMgr>.GetInstance().mSceneAnimCallback += OpenHomeStart;
        Singleton<EventRouter>.GetInstance().BroadCastEvent<int, string>("HOMESEFE_SCENEANIM", -1, "HomeStart");
        Singleton<EventRouter>.GetInstance().BroadCastEvent<int, string>("HOMESEFE_MODELANIM", 1, "LeftOverturn");
    }

    private void OpenHomeStart()
    {
        Singleton<RedHatStartSys>.GetInstance().Show();
        // Removing itself inside the callback keeps it from firing on later scene animations; each
        // += needs one -=, so two subscriptions would run it twice.
        MonoSingleton<RedHatSceneMgr>.GetInstance().mSceneAnimCallback -= OpenHomeStart;
    }

    private void OnRedHatChapter_Next(UIEvent uiEvent)
    {
        // Next always opens chapter 1 and overwrites any id left by an earlier click.
        mChapterId = 1;

        //埋点：查看详情
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2005, null);

        Singleton<UIManager>.GetInstance().CloseForm(mForm);
        MonoSingleton<RedHatSceneMgr>.GetInstance().mSceneAnimCallback += OpenChapter;
        Singleton<EventRouter>.GetInstance().BroadCastEvent<int, string>("HOMESEFE_SCENEANIM", 1, "HomeRotate");
    }

    private void OpenChapter()
    {
        MonoSingleton<RedHatSceneMgr>.GetInstance().ChapterId = 0;
        MonoSingleton<RedHatSceneMgr>.GetInstance().ChangeIpadMaterial(0);

        // mChapterId is read only here, after the animation, so it must stay unchanged between the
        // handler that set it and this callback.
        MonoSingleton<RedHatSceneMgr>.GetInstance().LoadChapter(mChapterId);
        // Self-removal as in OpenHomeStart; Next and Click share this callback.
        MonoSingleton<RedHatSceneMgr>.GetInstance().mSceneAnimCallback -= OpenChapter;
    }

    private void OnRedHatChapter_Click(UIEvent uiEvent)
    {
        //点击的组件名称"Button_" + 章节id
        string _name = uiEvent.srcWidget.name;
        // Replace strips every occurrence of the prefix, so "Button_3" becomes "3" and loads
        // chapter 3, while "Button_x" leaves "x", which fails to parse.
        string _id = _name.Replace("Button_", string.Empty);
        // TryParse writes straight into mChapterId and sets it to 0 on failure, so the log prints
        // 0 rather than the bad text. The form also stays open.
        if (!int.TryParse(_id, out mChapterId))
        {
            Debug.Log("错误章节,章节id:" + mChapterId);
            return;
        }
        // 埋点：查看详情
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2007, null);

        Singleton<UIManager>.GetInstance().CloseForm(mForm);
        MonoSingleton<RedHatSceneMgr>.GetInstance().mSceneAnimCallback += OpenChapter;
        Singleton<EventRouter>.GetInstance().BroadCastEvent<int, string>("HOMESEFE_SCENEANIM", 1, "HomeRotate");
    }
}
