/*
 * Runs a scene where tapping zhaoshitou opens a zoomed view with three pulsing shitou stones; each
 * stone is tapped once to move it into a fixed slot with a highlight. The flags m_SjCount,
 * m_QtCount and m_CfCount record each stone, and m_isShiTou latches completion so backScene is
 * scheduled once. BackScene restores the normal view, removes Block-tagged objects and walks
 * xiaohongmao across. OnLang and dabu then change the wolf_dadu animations. Init starts a separate
 * chain of hint timers that a zhaoshitou tap cancels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using DragonBones;
using Transform = UnityEngine.Transform;
public class RedChapter9 : HomeChapter
{
    /// <summary>
    /// Holds only the latest highlight made by guangBeijing; earlier instances are no longer
    /// referenced.
    /// </summary>
    GameObject m_Go;
    List<Transform> m_FgameObject; //放大图 完成状态下出现的物体
    List<Transform> m_Bgameobject; //放大图 完成状态下消失的物体
    Transform lieren;
    Transform xaiohongmao;
    UnityArmatureComponent xiaomaoArmature;
    Transform dahuilang;
    UnityArmatureComponent dahuilangArmature;
    /// <summary>
    /// Timer ids for backScene and dabu, kept so Reverse can cancel them.
    /// </summary>
    int mSquence;
    int mSquence1;
    /// <summary>
    /// Each flag is set once its stone has been tapped, after which that stone ignores further
    /// taps.
    /// </summary>
    bool m_SjCount;
    bool m_CfCount;
    bool m_QtCount;
    /// <summary>
    /// Completion latch, so the all-stones check schedules backScene once.
    /// </summary>
    bool m_isShiTou;
    /// <summary>
    /// The last 6 sprites form the normal view and the rest form the zoomed view, which is hidden
    /// here. Lieren, wolf_dadu and xiaohongmao_2 must be among those last 6, or the armature calls
    /// below fail on a null transform.
    /// </summary>
    public override void Init(List<SpriteItem> list)
    {
        mSpriteList = list;
        m_FgameObject = new List<Transform>();
        m_Bgameobject = new List<Transform>();
        for (int i = 0; i < mSpriteList.Count - 6; i++)
        {
            Transform tran = mSpriteList[i].GetComponent<Transform>();
            m_FgameObject.Add(tran);
            tran.gameObject.SetActive(false);
        }
        for (int i = mSpriteList.Count - 6; i < mSpriteList.Count; i++)
        {
            m_Bgameobject.Add(mSpriteList[i].transform);
            if (mSpriteList[i].name.StartsWith("lieren"))
            {
                lieren = mSpriteList[i].transform;
            }
            else if (mSpriteList[i].name.StartsWith("wolf_dadu"))
            {
                dahuilang = mSpriteList[i].transform;
            }
            else if (mSpriteList[i].name.StartsWith("xiaohongmao_2"))
            {
                xaiohongmao = mSpriteList[i].transform;
            }
        }
        lieren.GetComponent<UnityArmatureComponent>().animation.Play("daiji");
        dahuilangArmature = dahuilang.GetComponent<UnityArmatureComponent>();
        dahuilangArmature.animation.Play("shuijiao1");
        xiaomaoArmature = xaiohongmao.GetComponent<UnityArmatureComponent>();
        xiaomaoArmature.animation.Play("sikao");
        // Opens the hint view. After 3000 ms, OnShowHandGuidePointBack plays a sound and shows a
        // tap hint.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.OpenForm();
        Singleton<TimerManager>.GetInstance().AddTimer(3000,1, OnShowHandGuidePointBack);
    }
    void OnShowHandGuidePointBack(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(142);
        float time = Singleton<SoundManager>.GetInstance().GetRedHatLength(142);
        // OnTalkOneBack is scheduled for the end of clip 142: a clip length of 2.5 s gives 2500
        // ms.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1000), 1, this.OnTalkOneBack);
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(-585f, 13f));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
        
    }
    public override void Show()
    {
        base.Show();
     
    }

    void OnTalkOneBack(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(158);
    }

    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);
        if (item.mEntity.event_type == 1)
        {

            // The zhaoshitou tap cancels both hint timers, switches to the zoomed view and starts
            // the three stones pulsing between their scale and 0.7.
            if (item.name == "zhaoshitou(Clone)")
            {
                Singleton<SoundManager>.GetInstance().StopOtherSound();
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnShowHandGuidePointBack);
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnTalkOneBack);
                MonoSingleton<RedHatSceneMgr>.GetInstance().ChangeIpadMaterial2(12);
                for (int i = 0; i < m_Bgameobject.Count; i++)
                {
                    m_Bgameobject[i].gameObject.SetActive(false);
                }
                for (int j = 0; j < m_FgameObject.Count; j++)
                {
                    m_FgameObject[j].gameObject.SetActive(true);
                    if(m_FgameObject[j].gameObject.name.Equals("shitou_cf(Clone)") ||
                        m_FgameObject[j].gameObject.name.Equals("shitou_qt(Clone)")||
                        m_FgameObject[j].gameObject.name.Equals("shitou_sj(Clone)"))
                    {
                        Tweener t = m_FgameObject[j].gameObject.transform.DOScale(0.7f, 0.7f);
                        t.SetLoops(-1, LoopType.Yoyo);
                        t.SetEase(Ease.Linear);
                    }
                }                

            }else if(item.name=="shitou_cf(Clone)" && m_CfCount == false)
            {
                // DOKill(true) completes and stops the pulse tween so it does not run alongside
                // the move. The stone then slides to its slot in 1 s and a highlight is placed
                // there.
                item.transform.DOKill(true);
                Singleton<SoundManager>.GetInstance().PlayRedHatSE(145);
                Tweener t =  item.transform.DOMove(new Vector3 (5.86f, 6.76f, 0.0f), 1f);
                t.SetAutoKill(true);
                guangBeijing(new Vector3 (5.86f, 6.76f, 0.0f));
                m_CfCount = true;
            }
            else if (item.name == "shitou_qt(Clone)" && m_QtCount == false)
            {
                item.transform.DOKill(true);
                Singleton<SoundManager>.GetInstance().PlayRedHatSE(144);
                // All slots share y = 6.76. X is 5.86 for cf, 0.66 for qt and -3.8 for sj, so the
                // three stones end in a row.
                Tweener t = item.transform.DOMove(new Vector3(0.66f, 6.76f, 0.0f), 1f);
                t.SetAutoKill(true);
                guangBeijing(new Vector3(0.66f, 6.76f, 0.0f));
                m_QtCount = true;
            }
            else if (item.name == "shitou_sj(Clone)"&& m_SjCount == false)
            {
                item.transform.DOKill(true);
                Singleton<SoundManager>.GetInstance().PlayRedHatSE(143);
                Tweener t = item.transform.DOMove(new Vector3(-3.8f, 6.76f, 0.0f), 1f);
                t.SetAutoKill(true);
                guangBeijing(new Vector3(-3.8f, 6.76f, 0.0f));
                m_SjCount = true;
            }
        
            
        }
       

        // Runs after every click, not only event_type 1 clicks. The latch stops it scheduling
        // backScene again once all three flags are set.
        if (m_SjCount && m_QtCount && m_CfCount && m_isShiTou==false)
        {            
           m_isShiTou = true;
           mSquence = Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, backScene);
        }
    

    }

    public void backScene(int a)
    {
        MonoSingleton<RedHatSceneMgr>.GetInstance().ChangeIpadMaterial2(9);
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(164);
        // Reactivates the normal-view objects except zhaoshitou, which is hidden again, then hides
        // the zoomed view.
        for(int i=0;i< m_Bgameobject.Count;i++)
        {
            m_Bgameobject[i].gameObject.SetActive(true);
            xiaomaoArmature.animation.Play("banshitou");
            if (m_Bgameobject[i].name.StartsWith("zhaoshitou(Clone)"))
            {
                m_Bgameobject[i].gameObject.SetActive(false);
            }
        }
        for(int j=0;j<m_FgameObject.Count;j++)
        {
            m_FgameObject[j].gameObject.SetActive(false);
        }
        // Destroys every Block-tagged object in the scene; Reverse does the same.
        GameObject[] shiTou = GameObject.FindGameObjectsWithTag("Block");
        if (shiTou.Length != 0)
        {
            for (int j = 0; j < shiTou.Length; j++)
            {
                GameObject.Destroy(shiTou[j].gameObject);
            }
        }
        // Xiaohongmao restarts at (-6.29, 3.01, 1.63) with sort order 4 and walks to x = 1.47 in 4
        // s before OnLang.
        xaiohongmao.transform.position = new Vector3(-6.29f, 3.01f, 1.63f);
        xiaomaoArmature.animation.Play("banshitou");
        xiaomaoArmature.sortingMode = SortingMode.SortByOrder;
        xiaomaoArmature.sortingOrder = 4;
        Tweener t=xaiohongmao.transform.DOMoveX(1.47f, 4f);
        t.SetAutoKill(true);
        t.OnComplete(OnLang);
    }

    public void OnLang()
    {
        xiaomaoArmature.animation.Play("daiji");
        dahuilangArmature.animation.Play("shuijiao_shitou2");
        // Dabu follows 2000 ms later; its id is kept for Reverse.
        mSquence1 = Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, dabu);
    }
    public void dabu(int a)
    {
        dahuilangArmature.animation.Play("shuijiao_fengxian3");
    }
    

    public void guangBeijing(Vector3 pos)
    {
        // Loads the xuanzhong prefab through ResourceManager on every call and instantiates a new
        // copy at pos, named guang.
        ResourceObj resazy = Singleton<ResourceManager>.GetInstance().GetResource("Scenes/RedHat/SceneTexture/Chapter9/xuanzhong", typeof(GameObject), enResourceType.ScenePrefab, false, false);
        GameObject prefabazy = resazy.content as GameObject;
        m_Go = GameObject.Instantiate(prefabazy);
        m_Go.transform.position = pos;
        m_Go.name = "guang";
    }

    public override void OnDrag(SpriteItem item)
    {
        base.OnDrag(item);
    }

    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
    }

    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
    }

    public override void OnCollider(SpriteItem item)
    {
        base.OnCollider(item);
    }

    /// <summary>
    /// The stone flags and the completion latch are reset here, together with timers and
    /// Block-tagged objects.
    /// </summary>
    public override void Reverse()
    {        
        base.Reverse();
        m_isShiTou = false;
        m_SjCount = false;
        m_CfCount = false;
        m_QtCount = false;
        // Timers with stored ids are cancelled by id; the two hint timers are removed by callback.
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSquence);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSquence1);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnTalkOneBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnShowHandGuidePointBack);
        GameObject[] shiTou = GameObject.FindGameObjectsWithTag("Block");
        if (shiTou.Length != 0)
        {
            for (int j = 0; j < shiTou.Length; j++)
            {
                GameObject.Destroy(shiTou[j].gameObject);
            }
        }

        Singleton<SoundManager>.GetInstance().StopOtherSound();
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.Close();
    }
}
