/*
 * Runs a guided tapping sequence in which named sprites must be tapped in a fixed order. Show
 * opens the hand guide view and moves xiaohongmao_2 left with "zoulu". One-shot timers then call
 * OnKnock and onClear, and each of onClear's ten tweens calls ShowItem, which scales the remaining
 * sprites into view and places the guide point. OnClick then unlocks one part per tap through the
 * flags. Each tap plays a clip, then a follow-up clip after the first clip's length, while the
 * guide point moves to the next part. Reverse cancels the timers, removes the effect and closes
 * the guide view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DragonBones;
using DG.Tweening;
using LitJson;
/// <summary>
/// 第七章控制类
/// </summary>
public class RedChapter7 : HomeChapter
{
    /// <summary>
    /// Unlock flags for the tap order. Only the first starts true, and each tapped part sets the
    /// flag that lets the next part respond: zhuazi sets m_isErDuo, erduo sets m_isBizi, dabizi
    /// sets m_isEye and tou sets m_isMouth. No flag is cleared in this class, so a part stays
    /// tappable once unlocked.
    /// </summary>
    private bool m_isZhuazi = true;
    private bool m_isMouth = false;
    private bool m_isEye = false;
    private bool m_isErDuo = false;
    private bool m_isBizi = false;


    /// <summary>
    /// emitter
    /// </summary>
    private GameObject m_Go;

    /// <summary>
    /// Timer ids for the opening chain, cancelled in Reverse.
    /// </summary>
    int mSequence = 0;
    int mSequence1 = 0;

    public List<SpriteItem> m_tempList;

    /// <summary>
    ///小红帽1
    /// </summary>
    private GameObject xiaohongmao1;
    private UnityArmatureComponent xiaohongmao1Armature;


    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        SetOpra(true);
    }

    /// <summary>
    /// 显示
    /// </summary>
    public override void Show()
    {
        base.Show();

        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.OpenForm();

        xiaohongmao1 = GameObject.Find("xiaohongmao_2(Clone)");
        xiaohongmao1Armature = xiaohongmao1.GetComponent<UnityArmatureComponent>();

        xiaohongmao1Armature.animation.Play("zoulu");
        // Moves to X -3.52 over 1.5 s, matching the 1500 ms timer that switches to "daiji".
        Tweener tweener = xiaohongmao1.transform.DOMoveX(-3.52f, 1.5f).SetAutoKill(true);
        SoundManager.GetInstance().PlayRedHatSE(162);
        mSequence = TimerManager.GetInstance().AddTimer(1500, 1, OnKnock);
      
    }

   
     public void OnKnock(int a)
    {

        xiaohongmao1Armature.animation.Play("daiji");

        // After another 1000 ms, onClear lifts the first ten sprites.
        mSequence1 = TimerManager.GetInstance().AddTimer(1000, 1, onClear);
    }


    public void onClear(int a)
    {
        // mSpriteList must have at least ten entries. Each of the ten tweens moves one sprite to Y
        // 20 over two seconds and calls ShowItem when it completes, so ShowItem can run up to ten
        // times. Its fixed scales and guide position make every repeat give the same result.
        for (var i = 0; i < 10; i++)
        {
            Tweener tweener = mSpriteList[i].transform.DOMoveY(20, 2).SetAutoKill(true);
            tweener.OnComplete(ShowItem);
        }
    }


    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);




        switch (item.mEntity.event_type)
        {
            case 1:

                // Cancels any pending follow-up clip from an earlier tap, so only the latest tap's
                // follow-up plays.
                RemoveOtherTimer();

                // Either zhuazi sprite starts the chain. m_isZhuazi starts true and is never
                // changed, so this branch responds to every such tap.
                if ((item.name == "zhuazi(Clone)") || (item.name == "zhuzi2(Clone)"))
                {
                    if (m_isZhuazi)
                    {
                        SoundManager.GetInstance().PlayRedHatSE(136);
                        float time1 = SoundManager.GetInstance().GetRedHatLength(136);
                        // The clip length in seconds becomes the timer delay in milliseconds (1.2
                        // s becomes 1200). The follow-up clip therefore starts as this one ends.
                        TimerManager.GetInstance().AddTimer((int)(time1*1000), 1, OnClickZhuaziBack);



                        // Shakes the scale for one second. On completion resetScale sets all four
                        // shakeable sprites back to scale one, not only this one.
                        Tweener t3 = item.transform.DOShakeScale(1, new Vector3(0.5f, 0.5f, 1), 6, 10, true).SetAutoKill(true)
                          .SetLoops(0);
                        t3.OnComplete(resetScale);
                        // The guide point moves to the next part only on the first tap; later taps
                        // leave it where it is.
                        if (!m_isErDuo)
                        {
                            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
                            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(431, 411, 0));
                            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
                        }
                        m_isErDuo = true;

                    }
                }

                else if ((item.name == "erduo(Clone)") && m_isErDuo)
                {
                    SoundManager.GetInstance().PlayRedHatSE(130);
                    float time1 = SoundManager.GetInstance().GetRedHatLength(130);
                    TimerManager.GetInstance().AddTimer((int)(time1 * 1000), 1, OnClickErduoBack);



                    Tweener t3 = item.transform.DOShakeScale(1, new Vector3(0.5f, 0.5f, 1), 6, 10, true).SetAutoKill(true)
                      .SetLoops(0);
                    t3.OnComplete(resetScale);
                    if (!m_isBizi)
                    {
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(89, 126, 0));
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
                    }
                    m_isBizi = true;
                }
                else if ((item.name == "dabizi(Clone)") && m_isBizi)
                {
                    SoundManager.GetInstance().PlayRedHatSE(134);
                    float time1 = SoundManager.GetInstance().GetRedHatLength(134);
                    TimerManager.GetInstance().AddTimer((int)(time1 * 1000), 1, OnClickBiziBack);



                    Tweener t3 = item.transform.DOShakeScale(1, new Vector3(0.5f, 0.5f, 1), 6, 10, true).SetAutoKill(true)
                      .SetLoops(0);
                    t3.OnComplete(resetScale);
                    if (!m_isEye)
                    {

                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(258, 213, 0));
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
                    }

                    m_isEye = true;

                }
                else if ((item.name == "tou(Clone)") && m_isEye)
                {
                    SoundManager.GetInstance().PlayRedHatSE(132);
                    float time1 = SoundManager.GetInstance().GetRedHatLength(132);
                    TimerManager.GetInstance().AddTimer((int)(time1 * 1000), 1, OnClickYanjingBack);



                    // tou does not shake; instead each tap toggles the biyanjing effect.
                    GameObject prefab = (GameObject)ResourceManager.GetInstance().GetResource(
                                        "Scenes/RedHat/SceneTexture/Chapter7/biyanjing",
                                        typeof(GameObject),
                                        enResourceType.ScenePrefab, false, false).content;



                    // Unity's == treats a destroyed object as null, so taps alternate: create,
                    // destroy, create again.
                    if (m_Go == null)
                    {
                        m_Go = GameObject.Instantiate(prefab) as GameObject;
                        m_Go.transform.position = new Vector3(2.72f,7.5f,0.12f);
                        m_Go.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    }
                    else
                    {
                        GameObject.DestroyImmediate(m_Go.gameObject);
                    }



                    if (!m_isMouth)
                    {
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(195, 57, 0));
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
                    }
                   
                    m_isMouth = true;
              
                }

                // This is a separate if, not part of the chain above, but since the names differ
                // at most one branch matches a tap. mouth is the last part: it closes the guide
                // point and opens no next one.
                if ((item.name == "mouth(Clone)") && m_isMouth)
                {

                   


                    SoundManager.GetInstance().PlayRedHatSE(138);
                    float time1 = SoundManager.GetInstance().GetRedHatLength(138);
                    TimerManager.GetInstance().AddTimer((int)(time1 * 1000), 1, OnClickMouthBack);

                    Tweener t3 = item.transform.DOShakeScale(1, new Vector3(0.5f, 0.5f, 1), 6, 10, true).SetAutoKill(true)
                     .SetLoops(0); ;
                    t3.OnComplete(resetScale);
                    Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
                    
                }

               

                break;
            default:
                break;

        }


    }

    /// <summary>
    /// Follow-up clips, each fired once by the timer its tap set. RemoveOtherTimer cancels them by
    /// callback.
    /// </summary>
    void OnClickYanjingBack(int timerSequence)
    {
        SoundManager.GetInstance().PlayRedHatSE(133);
    }

    void OnClickMouthBack(int timerSequence)
    {
        SoundManager.GetInstance().PlayRedHatSE(139);

    }

    void OnClickBiziBack(int timerSequence)
    {
        SoundManager.GetInstance().PlayRedHatSE(135);

    }

    void OnClickErduoBack(int timerSequence)
    {
        SoundManager.GetInstance().PlayRedHatSE(131);

    }

    void OnClickZhuaziBack(int timerSequence)
    {
        SoundManager.GetInstance().PlayRedHatSE(137);

    }

     /// <summary>
     /// 移除其他计时器
     /// </summary>
     public void RemoveOtherTimer()
     {
        // Removes the timers by callback rather than by id, because the ids from the tap timers
        // are not stored.
        TimerManager.GetInstance().RemoveTimer(OnClickYanjingBack);
        TimerManager.GetInstance().RemoveTimer(OnClickMouthBack);
        TimerManager.GetInstance().RemoveTimer(OnClickBiziBack);
        TimerManager.GetInstance().RemoveTimer(OnClickErduoBack);
        TimerManager.GetInstance().RemoveTimer(OnClickZhuaziBack); 
     }


    /// <summary>
    /// 等移动完后开始显示放置物体
    /// </summary>
    public void ShowItem()
    {
        MonoSingleton<RedHatSceneMgr>.GetInstance().ChangeIpadMaterial2(1);


        // Entries from index 10 on are scaled into view: xiaohongmao_2 to 1.3, waipo_chuang to
        // 0.5, tou and dabizi to 1.2, and all others to 1.
        for (var i = 10; i < mSpriteList.Count; i++)
        {

            if (mSpriteList[i].name== "xiaohongmao_2(Clone)")
            {
                mSpriteList[i].transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
            else if (mSpriteList[i].name== "waipo_chuang(Clone)")
            {
                mSpriteList[i].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            }else if ((mSpriteList[i].name== "tou(Clone)")||(mSpriteList[i].name== "dabizi(Clone)"))
            {
                mSpriteList[i].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            }
               else
            {
                mSpriteList[i].transform.localScale = Vector3.one;
            }
           
        }


        // Shows the guide point at its starting position once the items appear.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(403, 29, 0));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
    }

    /// <summary>
    /// 重置大小
    /// </summary>
    public void resetScale()
    {
        // Also resets dabizi from its ShowItem size of 1.2 to 1, so after its first shake it stays
        // at 1.
        for (var i = 0; i < mSpriteList.Count; i++)
        {

            if ((mSpriteList[i].name== "zhuazi(Clone)")|| (mSpriteList[i].name == "zhuzi2(Clone)")|| (mSpriteList[i].name == "erduo(Clone)")|| (mSpriteList[i].name== "dabizi(Clone)"))
            {
                mSpriteList[i].transform.localScale = Vector3.one;
            }

        }
    }

    public override void Reverse() {

        base.Reverse();

        // Clears the tap follow-ups by callback and the opening chain by id.
        RemoveOtherTimer();
        TimerManager.GetInstance().RemoveTimer(mSequence);
        TimerManager.GetInstance().RemoveTimer(mSequence1);

        // Unity's == gives null after destruction, so an effect already removed by a tou tap is
        // skipped.
        if (m_Go != null)
        {
            GameObject.Destroy(m_Go.gameObject);
        }

        SoundManager.GetInstance().StopOtherSound();

       Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.Close();
        
    }

}
