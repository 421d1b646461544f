/*
 * Runs the start screen shown before chapter select. Init and UnInit add and remove three UI
 * listeners. Show opens the form and rewires the click event ids of three of its children. Start
 * closes the form, adds OpenChapter to RedHatSceneMgr.mSceneAnimCallback, and broadcasts scene and
 * model animations. OpenChapter then shows RedHatCommonSys and removes itself. RedHatCommonSys's
 * Pre handler leads back here through OpenHomeStart, so the two screens hand control to each other
 * through that same callback.
 */
using UnityEngine;
public class RedHatStartSys : Singleton<RedHatStartSys>
{
    public const string PREFAB_PATH = "UGUI/Form/System/RedHat/RedHatStartCanvas";
    /// <summary>
    /// Form opened by Show and closed by Close.
    /// </summary>
    private UIFormScript mForm = null;

    public RedHatStartSys() { }

    public override void Init()
    {
        base.Init();

        // These listeners must match the removals in UnInit one for one.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHat_Back, OnRedHat_Back);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHat_Menu, OnRedHat_Menu);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHat_Start, OnRedHat_Start);
    }

    public override void UnInit()
    {
        base.UnInit();
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHat_Back, OnRedHat_Back);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHat_Menu, OnRedHat_Menu);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHat_Start, OnRedHat_Start);
    }

    public void Show()
    {
        mForm = Singleton<UIManager>.GetInstance().OpenForm(PREFAB_PATH, false, true);

        //埋点：教室开始活动（2049）
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2049, null);

        // Click ids are assigned in code, overriding what the form's children carry. Any child not
        // found is skipped.
        if (mForm != null)
        {
            UIEventScript _back = UITools.FindChild<UIEventScript>(mForm, "Button_Back");
            if (_back != null)
            {
                _back.m_onClickEventID = enUIEventID.RedHat_Back;
            }
            // Both the background and the start button raise Start, so a tap anywhere on the
            // background begins.
            _back = UITools.FindChild<UIEventScript>(mForm, "Image_Bg");
            if (_back != null)
            {
                _back.m_onClickEventID = enUIEventID.RedHat_Start;
            }
            _back = UITools.FindChild<UIEventScript>(mForm, "Image_Bg/Button_Start");
            if (_back != null)
            {
                _back.m_onClickEventID = enUIEventID.RedHat_Start;
            }
        }
    }

    public void Close()
    {
        Singleton<UIManager>.GetInstance().CloseForm(mForm);
    }

    private void OnRedHat_Back(UIEvent uiEvent)
    {
        //埋点：离开教室（2003）
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2003, null);
        MonoSingleton<RedHatSceneMgr>.GetInstance().GotoZhiHuiXing();
    }

    private void OnRedHat_Menu(UIEvent uiEvent)
    {
    }

    private void OnRedHat_Start(UIEvent uiEvent)
    {
        // The form is closed before the transition animation is broadcast.
        Close();

        //埋点：现在动手（2002）
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2002, null);

        // Added before the broadcast so the callback is in place whenever the scene manager
        // invokes it.
        MonoSingleton<RedHatSceneMgr>.GetInstance().mSceneAnimCallback += OpenChapter;
        Singleton<EventRouter>.GetInstance().BroadCastEvent<int, string>("HOMESEFE_SCENEANIM", 1, "HomeStart");
        Singleton<EventRouter>.GetInstance().BroadCastEvent<int, string>("HOMESEFE_MODELANIM", 1, "RightOverturn");
    }

    public void OpenChapter()
    {
        Singleton<RedHatCommonSys>.GetInstance().Show();
        // Removing itself keeps later scene animations from reopening chapter select; each +=
        // needs one -=.
        MonoSingleton<RedHatSceneMgr>.GetInstance().mSceneAnimCallback -= OpenChapter;
    }
}
