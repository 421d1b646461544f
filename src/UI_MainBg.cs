/*
 * Plays the carrot wake-up animation on the main background and handles its close button. A tap
 * sets Enabled on the animator, and OnUpdate clears it once the MainAnimation state finishes a
 * pass. Clearing it also resets the play flag, so repeat taps are blocked during the animation and
 * accepted again afterward. The close button either closes an open radio panel or steps the
 * player's movement state out of talking or mouth states.
 */
using UnityEngine;
using C_Framework;

/// <summary>
/// 唤起胡萝卜的背景
/// </summary>
public class UI_MainBg : C_BaseUI
{
    [SerializeField]
    private GameObject m_Image_Bg_Night;

    [SerializeField]
    private Animator m_UIAnimator;
    /// <summary>
    /// True from a tap until the animation has finished; while it is true, further taps are
    /// ignored.
    /// </summary>
    private bool m_UIAnimatorIsPlay;
    AnimatorStateInfo animatorInfo;

    protected override void OnStart()
    {
        Rrefresh();
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);

        animatorInfo = m_UIAnimator.GetCurrentAnimatorStateInfo(0);

        // normalizedTime above 1 means the layer-0 state has run past one full pass.
        if (animatorInfo.normalizedTime > 1.0f && m_UIAnimatorIsPlay && animatorInfo.IsName("MainAnimation"))
        {
            m_UIAnimator.Update(0);
            m_UIAnimatorIsPlay = false;
            m_UIAnimator.SetBool("Enabled", false);
        }
    }

    public void OnAmimatorPlay()
    {
        if (m_UIAnimatorIsPlay)
        {
            return;
        }

        C_MonoSingleton<UmengSDKController>.Instance().ClickEvent(UmengSDKClickEvent.TouchCarrot);

        m_UIAnimatorIsPlay = true;
        m_UIAnimator.SetBool("Enabled", true);
    }

    /// <summary>
    /// 设置主题
    /// </summary>
    /// <param name="night"></param>
    public void SetNight(bool night)
    {
        m_Image_Bg_Night.SetActive(night);
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void ShutOnClick()
    {
        C_MonoSingleton<UmengSDKController>.Instance().ClickEvent(UmengSDKClickEvent.StopTalking);

        // An open UI_RadioPlay takes priority; otherwise the action depends on the player's
        // movement state.
        if (C_MonoSingleton<C_UIMgr>.Instance().IsOpenedUI("UI_RadioPlay"))
        {
            C_MonoSingleton<C_UIMgr>.Instance().GetUI<UI_RadioPlay>("UI_RadioPlay").CloseUI();
        }
        else
        {
            if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Talk)//当前AI在说话
            {
                C_EventHandler.SendEvent(C_EventChannel.Helper, "AIFinishSpeaking");
            }
            else if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Mouth)
            {
                // Changes to OpenMouth only when UnlockStates reports success for Mouth.
                if (C_MonoSingleton<Game>.Instance().Player.PlayerController.UnlockStates("Mouth"))
                {
                    C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.OpenMouth, "OpenMouth");
                }
            }
            else if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.FlyInAnimation)
            {
                C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.Mouth, "Mouth");
            }

            // Clears ActiveTime on every path that did not close the radio panel, including states
            // that match none of the cases.
            C_MonoSingleton<Player>.Instance().ActiveTime = false;
        }
    }
}
