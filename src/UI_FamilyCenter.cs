/*
 * Hosts the parent center as four sub-panels and shows one at a time according to State. OnStart
 * opens all four, selects the baby profile and pauses the game. Tab buttons call ChangedState with
 * a name, and the State setter hides the old panel and shows the new one through
 * StateChangedEvent. Closing resets the state to None, which hides the current panel, and resumes
 * the game.
 */
using UnityEngine;
using C_Framework;

/// <summary>
/// 家长中心界面
/// </summary>
public class UI_FamilyCenter : C_BaseUI
{
    /// <summary>
    /// 家长中心状态
    /// </summary>
    public enum EnumFamilyCenterState
    {
        /// <summary>
        /// 未指定的
        /// </summary>
        None,
        /// <summary>
        /// 宝贝信息界面
        /// </summary>
        BabyFile,
        /// <summary>
        /// 休息时间界面
        /// </summary>
        Rest,
        /// <summary>
        /// 账户管理界面
        /// </summary>
        AccountManager,
        /// <summary>
        /// 关于我们界面
        /// </summary>
        AboutUs
    }

    EnumFamilyCenterState m_State;
    public EnumFamilyCenterState State
    {
        get { return m_State; }
        // The event fires only on a real change, so pressing the current tab again does nothing.
        set
        {
            if (value != m_State)
            {
                EnumFamilyCenterState _old = m_State;
                m_State = value;
                StateChangedEvent(m_State, _old);
            }
        }
    }

    protected override void OnStart()
    {
        // 宝贝信息界面
        C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_BabyFile", true, false);
        // 休息时间界面
        C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_Rest", false, false);
        // 账户管理界面
        C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_AccountManager", false, false);
        // 关于我们界面
        C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_AboutUs", false, false);

        // Because m_State starts as None, this change hides nothing and shows UI_BabyFile.
        State = EnumFamilyCenterState.BabyFile;

        // 暂停游戏
        C_MonoSingleton<Game>.Instance().Pause();
    }

    /// <summary>
    /// 选项发生改变
    /// </summary>
    /// <param name="state"></param>
    public void ChangedState(string state)
    {
        // Unknown names fall to default and leave the state unchanged.
        switch (state)
        {
            case "BabyFile":/* 宝贝信息界面 */
                State = EnumFamilyCenterState.BabyFile;
                break;
            case "Rest":/* 休息时间界面 */
                State = EnumFamilyCenterState.Rest;
                break;
            case "AccountManager":/* 账户管理界面 */
                State = EnumFamilyCenterState.AccountManager;
                break;
            case "AboutUs":/* 关于我们界面 */
                State = EnumFamilyCenterState.AboutUs;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 家长中心状态发生改变事件
    /// </summary>
    /// <param name="now"></param>
    /// <param name="old"></param>
    public void StateChangedEvent(EnumFamilyCenterState now, EnumFamilyCenterState old)
    {
        // The old panel is hidden before the new one is shown. None has no panel, so whichever
        // step involves it is skipped.
        switch (old)
        {
            case EnumFamilyCenterState.BabyFile:/* 宝贝信息界面 */
                C_MonoSingleton<C_UIMgr>.Instance().HideUI("UI_BabyFile");
                break;
            case EnumFamilyCenterState.Rest:/* 休息时间界面 */
                C_MonoSingleton<C_UIMgr>.Instance().HideUI("UI_Rest");
                break;
            case EnumFamilyCenterState.AccountManager:/* 账户管理界面 */
                C_MonoSingleton<C_UIMgr>.Instance().HideUI("UI_AccountManager");
                break;
            case EnumFamilyCenterState.AboutUs:/* 关于我们界面 */
                C_MonoSingleton<C_UIMgr>.Instance().HideUI("UI_AboutUs");
                break;
            default:
                break;
        }

        switch (now)
        {
            case EnumFamilyCenterState.BabyFile:/* 宝贝信息界面 */
                C_MonoSingleton<C_UIMgr>.Instance().ShowUI("UI_BabyFile");
                break;
            case EnumFamilyCenterState.Rest:/* 休息时间界面 */
                C_MonoSingleton<C_UIMgr>.Instance().ShowUI("UI_Rest");
                break;
            case EnumFamilyCenterState.AccountManager:/* 账户管理界面 */
                C_MonoSingleton<C_UIMgr>.Instance().ShowUI("UI_AccountManager");
                break;
            case EnumFamilyCenterState.AboutUs:/* 关于我们界面 */
                C_MonoSingleton<C_UIMgr>.Instance().ShowUI("UI_AboutUs");
                break;
            default:
                break;
        }
    }

    protected override void OnCloseUI()
    {
        // The exit event goes out before the state reset and before the game resumes.
        C_EventHandler.SendEvent(C_EventChannel.UI, "ExitFamilyCenter");

        // Going to None hides whichever panel was active and shows nothing in its place.
        State = EnumFamilyCenterState.None;

        // 恢复游戏运行
        C_MonoSingleton<Game>.Instance().Play();
    }
}
