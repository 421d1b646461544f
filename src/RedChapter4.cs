/*
 * Runs the Red Hat chapter-four scene, where the girl helps a crying pig up by a ladder or a
 * pulley. Show places the pig, opens the view, finds the two buttons and chains timers from the
 * background sound into two voice lines. InStairs and InPulley each start a timed sequence: they
 * lock both buttons, then after one second play a climbing animation and tween the pig upward, and
 * when the tween's time ends the pig cheers and the buttons unlock. The bool flags keep every
 * interaction method idle while a sequence runs. Timer ids and callbacks are kept so
 * RemoveOtherTimer and Reverse can cancel pending steps.
 */
using System.Collections.Generic;
using UnityEngine;
using DragonBones;
using DG.Tweening;

public class RedChapter4 : HomeChapter
{
    /// <summary>
    /// Timer ids returned by AddTimer for the stair and pulley steps, used by Reverse to cancel
    /// them.
    /// </summary>
    int msequense;
    int mSequese1;
    int mSequese2;
    int mSequese3;
    GameObject tizi;

    /// <summary>
    /// Found by clone name in Init; every sequence moves it back to zhuStartPos first.
    /// </summary>
    GameObject zhu;
    Vector3 zhuStartPos;
    GameObject Pulleygo;
    GameObject Stairsgo;

    GameObject lunhua_1go;
    GameObject lunhua_3go;
    GameObject lunhua_2go;
    GameObject lunhua_41go;
    GameObject lunhua_42go;

    private UnityArmatureComponent zhuArmature;
    private UnityArmatureComponent xiaomaoArmture;

    /// <summary>
    /// True while the ladder sequence runs; set in InStairs, cleared in kaixin.
    /// </summary>
    private bool mIsStairs = false;
    /// <summary>
    /// True while the pulley sequence runs; set in InPulley, cleared in Seckaixin.
    /// </summary>
    private bool mIsPulley = false;

    private Tweener tweenerz;
    private Tweener tweenerh;
    private Tweener tweenerh2;

    public override void Init(List<SpriteItem> list)
    {
        // These lookups use clone names and run once, so the scene objects must exist before Init.
        zhu = GameObject.Find("zhu(Clone)");
        zhuArmature = zhu.GetComponent<UnityArmatureComponent>();
        tizi = GameObject.Find("louti(Clone)");
        zhuArmature.animation.Play("ku", -1);

        xiaomaoArmture = GameObject.Find("xiaohongmao_2(Clone)").GetComponent<UnityArmatureComponent>();
        xiaomaoArmture.animation.Play("daiji", -1);

        lunhua_1go = GameObject.Find("hualun_1(Clone)");
        lunhua_3go = GameObject.Find("hualun_3(Clone)");
        lunhua_2go = GameObject.Find("hualun_2(Clone)");
        lunhua_41go = GameObject.Find("hualun_4_1(Clone)");
        lunhua_42go = GameObject.Find("hualun_4_2(Clone)");
    }

    public override void Show()
    {
        base.Show();
        // The start position is fixed here, so Show must run before InStairs or InPulley reset the
        // pig to it.
        zhuStartPos = new Vector3(4.29f, 2.58f, -3.78f);
        zhu.transform.position = zhuStartPos;
        SetOpra(true);
        Singleton<RedHatChapterSys>.GetInstance().m_redHatFourView.OpenForm();
        // ButtonEnabled relies on these two objects, so it works only after Show.
        Pulleygo = GameObject.Find("Pulley"); 
        Stairsgo = GameObject.Find("Stairs");

        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Chapter4Scene_BGSound);
        float time = Singleton<SoundManager>.GetInstance().GetRedHatLength(RedHat.SE_ID.SE_Chapter4Scene_BGSound);
        // Seconds are turned into milliseconds, e.g. a 2.5 s sound gives a 2500 ms timer, so the
        // talk starts when the background sound ends.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1000), 1, OnBabyTalk);
    }

    private void OnBabyTalk(int timerSequence)
    {
        xiaomaoArmture.animation.Play("shuohua", -1);
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Chapter4Scene_Talk1);
        float time = Singleton<SoundManager>.GetInstance().GetRedHatLength(RedHat.SE_ID.SE_Chapter4Scene_Talk1);
        // The talking animation runs for the length of the first voice line, then
        // OnBabyTalkComplete plays the second.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1000), 1, OnBabyTalkComplete);
    }

    private void OnBabyTalkComplete(int timerSequence)
    {
        xiaomaoArmture.animation.Play("daiji", -1);
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Chapter4Scene_Talk2);
    }

    /// <summary>
    /// 水桶
    /// </summary>
    public void InShuitong()
    {
        // Ignored while either sequence runs so a tap cannot cut into it.
        if (mIsPulley || mIsStairs)
            return;
        xiaomaoArmture.animation.Play("daiji", -1);
        // Cancels the pending voice lines so they do not overlap this sound.
        RemoveOtherTimer();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Shuitong);
        GameObject go = GameObject.Find("Bucket");
        Tweener temp = go.transform.DOShakeScale(1.0f, new Vector3(0.5f, 0.5f, 1.0f), 6, 10).SetAutoKill(true).SetLoops(0);
        temp.OnComplete(delegate
        {
            // The shake ends by setting the scale to 0.6 directly.
            go.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        });
    }
    /// <summary>
    /// 起点
    /// </summary>
    public void InQidian()
    {
        if (mIsPulley || mIsStairs)
            return;
        xiaomaoArmture.animation.Play("daiji", -1);
        RemoveOtherTimer();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Qidian);
        GameObject go = GameObject.Find("Qidian");
        Tweener temp = go.transform.DOShakeScale(1.0f, new Vector3(0.5f, 0.5f, 1.0f), 6, 10).SetAutoKill(true).SetLoops(0);
        temp.OnComplete(delegate
        {
            go.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        });
    }
    /// <summary>
    /// 梯子
    /// </summary>
    public void InStairs()
    {
        if (mIsPulley || mIsStairs)
            return;
        xiaomaoArmture.animation.Play("daiji", -1);
        // Set before any timer is added, so repeated taps return at the guard above.
        mIsStairs = true;
        RemoveOtherTimer();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Stairs);
        float time = Singleton<SoundManager>.GetInstance().GetRedHatLength(RedHat.SE_ID.SE_Stairs);
        // The success sound waits for the stairs sound to finish, apart from the animation timers.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1000), 1, OnStairComplete);
        zhu.transform.position = zhuStartPos;
        zhuArmature.animation.Play("ku", -1);
        ButtonEnabled(false);
        // The ladder stays in the scene and is shown by scaling it up and tilting it; kaixin hides
        // it again with scale zero.
        tizi.transform.localScale = new Vector3(1.1f, 1.38f, 1.1f);
        tizi.transform.eulerAngles = new Vector3(20.56f, 0, 0);

        // One second later pa starts the climb, which lasts four seconds, so the ladder sequence
        // takes five seconds in all.
        msequense = Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, pa);
    }

    private void OnStairComplete(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Common_Success);
    }

    public void pa(int a)
    {
        zhuArmature.animation.Play("palouti", -1);
        ObjectTween(0);
        // The 4000 ms delay matches the 4 second tween in ObjectTween(0), so the pig cheers as it
        // reaches Y 6.21.
        mSequese1 = Singleton<TimerManager>.GetInstance().AddTimer(4000, 1, kaixin);
    }

    public void kaixin(int a)
    {
        zhuArmature.animation.Play("kaixin", -1);
        tizi.transform.localScale = Vector3.zero;
        ButtonEnabled(true);
        // Clearing the flag last lets the guard accept taps again only after the buttons are back.
        mIsStairs = false;
    }

    /// <summary>
    /// 滑轮
    /// </summary>
    public void InPulley()
    {
        if (mIsPulley || mIsStairs)
            return;
        mIsPulley = true;
        RemoveOtherTimer();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Pulley);
        float time = Singleton<SoundManager>.GetInstance().GetRedHatLength(RedHat.SE_ID.SE_Pulley);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1000), 1, OnPulleyComplete);
        ButtonEnabled(false);
        lunhuaShowOrClose(true);
        // The girl plays the rescue animation here; Seckaixin returns her to idle.
        xiaomaoArmture.animation.Play("jiuxiaozhu", -1);
        zhuArmature.animation.Play("ku", -1);
        zhu.transform.position = zhuStartPos;
        // One second later goUP starts the lift, and Seckaixin follows after three more seconds.
        mSequese2 = Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, goUP);
    }

    private void OnPulleyComplete(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Common_Success);
    }

    /// <summary>
    /// 滑轮 组件显示消失控制
    /// </summary>
    public void lunhuaShowOrClose(bool ISon)
    {
        // Showing sets each pulley part to its own scale; hiding sets all five to zero.
        if (ISon)
        {
            lunhua_1go.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            lunhua_2go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            lunhua_3go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            lunhua_42go.transform.localScale = Vector3.one;
            lunhua_41go.transform.localScale = Vector3.one;
        }
        else
        {
            lunhua_1go.transform.localScale = Vector3.zero;
            lunhua_2go.transform.localScale = Vector3.zero;
            lunhua_3go.transform.localScale = Vector3.zero;
            lunhua_41go.transform.localScale = Vector3.zero;
            lunhua_42go.transform.localScale = Vector3.zero;
        }
    }

    public void goUP(int a)
    {
        zhuArmature.animation.Play("shenzi", -1);
        // Both tweens last 3 seconds, matching the 3000 ms timer for Seckaixin, so the pig lifts
        // to Y 6.69 while one pulley part shrinks to 0.3.
        ObjectTween(1);
        ObjectTween(2);
        mSequese3 = Singleton<TimerManager>.GetInstance().AddTimer(3000, 1, Seckaixin);
    }

    public void Seckaixin(int a)
    {
        lunhuaShowOrClose(false);
        zhuArmature.animation.Play("kaixin", -1);
        xiaomaoArmture.animation.Play("daiji", -1);
        ButtonEnabled(true);
        mIsPulley = false;
    }


    /// <summary>
    /// 按钮开关
    /// </summary>
    public void ButtonEnabled(bool enable)
    {
        // Turning off UIEventScript on the two buttons blocks new stair or pulley taps during a
        // sequence.
        if (enable)
        {
            Stairsgo.GetComponent<UIEventScript>().enabled = true;
            Pulleygo.GetComponent<UIEventScript>().enabled = true;
        }
        else
        {
            Stairsgo.GetComponent<UIEventScript>().enabled = false;
            Pulleygo.GetComponent<UIEventScript>().enabled = false;
        }
    }

    /// <param name="num">0 梯子  ,1 滑轮  2 滑轮位置缩放    3滑轮其他位置缩放   </param>
    public void ObjectTween(int num)
    {
        switch (num)
        {
            case 0:
                tweenerz = zhu.transform.DOMoveY(6.21f, 4.0f).SetAutoKill(true);
                break;
            case 1:
                tweenerz = zhu.transform.DOMoveY(6.69f, 3.0f).SetAutoKill(true);
                break;
            case 2:
                tweenerh = lunhua_41go.transform.DOScale(0.3f, 3.0f).SetAutoKill(true);
                break;
            case 3:
                tweenerh2 = lunhua_42go.transform.DOScale(1.3f, 3.0f).SetAutoKill(true);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Removes timers by callback rather than id, so it cancels the voice lines and success sounds
    /// whatever ids they got.
    /// </summary>
    public void RemoveOtherTimer()
    {
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnBabyTalk);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnBabyTalkComplete);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnStairComplete);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnPulleyComplete);
    }

    public override void Reverse()
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatFourView.CloseForm();
        // The climb steps are cancelled by the ids saved when they were added.
        Singleton<TimerManager>.GetInstance().RemoveTimer(msequense);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese1);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese2);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese3);
        RemoveOtherTimer();
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }

    /// <summary>
    /// Takes an int as the timer callbacks do and ignores it; it moves on to the next chapter
    /// through the scene manager.
    /// </summary>
    public void ChangeChapter(int a)
    {
        MonoSingleton<RedHatSceneMgr>.GetInstance().LoadChapterNext();
    }
}
