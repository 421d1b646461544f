/*
 * Runs the river chapter. While a voice clip plays, the wolf walks in; then it falls, sinks and
 * leaves a short splash, and the chapter's button form opens. Each of the three buttons sends one
 * animal on a tween through DotweenMove. While that trip runs, every button is disabled, and its
 * completion handler puts the animal back at its start, marks it done and enables the buttons
 * again. ChechCount moves the hand guide once rabbit, fish and bird have all finished. Other
 * DotweenMove cases move further animals, and Reverse returns those animals to their start
 * positions.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class RedChapter10 : HomeChapter
{
    Transform wolf;
    DragonBones.UnityArmatureComponent wolfArmature;
    /// <summary>
    /// Id returned by the timer that schedules fall.
    /// </summary>
    int mSquence;
    int mSquence1;
    Transform tuzi;
    Transform yu;
    Transform niao;
    /// <summary>
    /// Animals from the last ten list items, hidden by Init at start.
    /// </summary>
    List<Transform> m_Animal;

    GameObject tuziBtn;
    GameObject yuBtn;
    GameObject niaoBtn;
    bool m_ClickMonkey;
    /// <summary>
    /// The splash instance; Unity's == reports a destroyed object as null, so once it is destroyed
    /// a later fall creates a new one.
    /// </summary>
    GameObject m_Go;
    bool IsOn;

    /// <summary>
    /// Start positions that ChangeIdle, NChangeIdle and YChangeIdle snap the animals back to after
    /// each trip.
    /// </summary>
    Vector3 TuziStartPos=new Vector3(-6.74f, 1.81f, -0.93f);
    Vector3 YuStartPos=new Vector3(1.31f, 0.34f, -4.53f);
    Vector3 NiaoStartPos=new Vector3(7.16f, 5.35f, -3.29f);
    Vector3 MonkeyStartPos=new Vector3(-4.15f, 2.23f, -3.94f);
    Vector3 wuguiStartPos=new Vector3(-2.35f,1.445f,-1.58f);
    Vector3 yangStartPos=new Vector3(-0.09f, 2.71f, -2.23f);
    Vector3 dogStartPos=new Vector3(-4.4f, 2.29f, -1.9f);

    Transform yang;
    Transform wugui;
    Transform monkey;
    Transform dog;

    bool isTuzi;
    bool isYu;
    bool isNiao;
    /// <summary>
    /// Three-point path the fish follows in case 2.
    /// </summary>
    Vector3[] waypoints=new Vector3[] { new Vector3(1.01f, 1.76f, -4.53f), 
                                        new Vector3(0.05f, 1.89f, -4.53f), 
                                        new Vector3(-0.78f, 0.33f,-4.53f)};

    /// <summary>
    /// Shared by cases 3, 5 and 7; its first point equals yangStartPos.
    /// </summary>
    Vector3[] waypointsy=new Vector3[]{ new Vector3(-0.09f, 2.71f, -2.23f), 
                                        new Vector3(1.843783f, 2.547559f, -2.686921f),
                                        new Vector3(3.73f, 1.87f, -3.21f) };

    Vector3[] Gwaypoints = new Vector3[]{ new Vector3(-2.987f, 1.445f, -1.58f), 
                                          new Vector3(-1.79f, 2.1f, -1.58f),
                                          new Vector3(-0.07f, 2.43f, -1.58f) };

    Tweener Yt;

    Tweener YANGt;

    Tweener mT;
   
    Tweener dogT;

    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        mSpriteList = list;
        m_Animal = new List<Transform>();
        for (int i = 0; i < mSpriteList.Count; i++)
        {
            if (mSpriteList[i].name == "wolf(Clone)")
            {
                wolf = mSpriteList[i].transform;
            }
        }
        // wolf(Clone) must be in the list, or wolf is still null here.
        wolfArmature = wolf.GetComponent<DragonBones.UnityArmatureComponent>();
        wolfArmature.animation.Play("zoulu_dadu", -1);

        // Only the last ten items are scanned, so the list must hold at least ten entries and
        // these animals must be among them.
        for (int i = mSpriteList.Count-10; i < mSpriteList.Count; i++)
        {
            if (mSpriteList[i].name == "yang(Clone)" ||
               mSpriteList[i].name == "Dog(Clone)" ||
               mSpriteList[i].name == "qingwa(Clone)" || 
               mSpriteList[i].name == "wugui(Clone)" ||
               mSpriteList[i].name == "Monkey(Clone)")
            {
                mSpriteList[i].gameObject.SetActive(false);
                m_Animal.Add(mSpriteList[i].transform);
            }
            else if (mSpriteList[i].name == "tuzi(Clone)")
            {
                tuzi = mSpriteList[i].transform;
                tuzi.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("daiji", -1);
            }
            else if (mSpriteList[i].name == "bird(Clone)")
            {
                niao = mSpriteList[i].transform;
            }
            else if (mSpriteList[i].name == "yu(Clone)")
            {
                yu = mSpriteList[i].transform;
            }
        }
        // The guide form opens in Init, before Show schedules the wolf's fall.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.OpenForm();
    }

    public void fall(int a)
    {
        // Timer callback that runs once clip 146 has played.
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(147);
        // Tilts the wolf 60 degrees and sinks it to y -2.8 over 2 s.
        wolf.transform.eulerAngles = new Vector3(0, 0, 60);
        wolf.transform.DOMoveY(-2.8f, 2f);
        GameObject mPerfab = Singleton<ResourceManager>.GetInstance().GetResource(
           "Scenes/RedHat/SceneTexture/Chapter10/shuihua", typeof(GameObject), enResourceType.ScenePrefab).content as GameObject;
        // Keeps one splash at a time: a new one is made only when none exists, and it is destroyed
        // after 1 s.
        if (m_Go == null)
        {
            m_Go = GameObject.Instantiate(mPerfab);
            m_Go.transform.position = new Vector3(-0.62f, 2.99f, -4.92f);
            GameObject.Destroy(m_Go,1f);
        }
        
        
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTenView.OpenForm();
        // GameObject.Find returns only active objects, so the buttons are looked up after the form
        // opens; ButtonEnabled depends on these and must not run before fall.
        tuziBtn = GameObject.Find("tuzi");
        yuBtn = GameObject.Find("yu");
        niaoBtn = GameObject.Find("niao");
    }

    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);
    }

    void OnTalkBack(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(149);
        // Starts the sheep, turtle, dog and monkey moving at the same time.
        DotweenMove(3);
        DotweenMove(5);
        DotweenMove(6);
        DotweenMove(4);
    }

    public override void Show()
    {
        base.Show();
        SetOpra(true);
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(146);
        float delayTime = Singleton<SoundManager>.GetInstance().GetRedHatLength(146);
        // Waits for the full length of clip 146 before fall runs.
        mSquence = Singleton<TimerManager>.GetInstance().AddTimer((int)(delayTime * 1000f), 1, fall);
    }


    public void InTuzi()
    {
        // All three buttons are disabled while one animal moves, so trips never overlap; the
        // completion handler enables them again.
        ButtonEnabled(false);
        DotweenMove(0);
    }

    public void InYU()
    {
        ButtonEnabled(false);
        DotweenMove(2);
    }

    public void InNiao()
    {
        ButtonEnabled(false);
        DotweenMove(1);
    }

    public void ChechCount()
    {
        // Does nothing until rabbit, fish and bird have each finished a trip; then the hand guide
        // moves to its next point.
        if (isYu && isTuzi && isNiao)
        {

            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector2(84, -243));
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
        }
    }

    public void ButtonEnabled(bool enable)
    {
        if (enable)
        {
            tuziBtn.GetComponent<UIEventScript>().enabled = true;
            yuBtn.GetComponent<UIEventScript>().enabled = true;
            niaoBtn.GetComponent<UIEventScript>().enabled = true;
        }
        else
        {
            tuziBtn.GetComponent<UIEventScript>().enabled = false;
            yuBtn.GetComponent<UIEventScript>().enabled = false;
            niaoBtn.GetComponent<UIEventScript>().enabled = false;
        }
    }

    public override void Reverse()
    {
        base.Reverse();
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTenView.CloseForm();
        // Only these four animals are put back at their start positions; each is checked for null
        // first.
        if (wugui != null)
        {
            wugui.position = wuguiStartPos;
        }
        if(yang!=null)
        {
            yang.position = yangStartPos;
        }
        if (dog != null)
        {
            dog.position = dogStartPos;
        }
        if (monkey != null)
        {
            monkey.position = MonkeyStartPos;
        }

        // Pending timers and sounds are cleared so nothing fires after the chapter is left.
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnTalkBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(fall);
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }

    public void ChangeIdle()
    {
        // Completion of case 0: marks the rabbit done, returns it to its start in idle and enables
        // the buttons again.
        isTuzi = true;
        tuzi.transform.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("daiji", -1);
        tuzi.position = TuziStartPos;
        ButtonEnabled(true);
    }

    public void NChangeIdle()
    {
        // Same pattern for the bird after case 1; it has no animation to reset.
        isNiao = true;
        niao.position = NiaoStartPos;
        ButtonEnabled(true);
    }

    public void YChangeIdle()
    {
        // Same pattern for the fish after case 2.
        isYu = true;
        yu.position = YuStartPos;
        ButtonEnabled(true);
    }

    public void DotweenMove(int num)
    {
        // Values other than 0 to 7 do nothing.
        switch (num)
        {
            case 0:
                tuzi.transform.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("zou", -1);
                // The rabbit walks for 3 s; ChangeIdle then snaps it back, so every trip starts
                // from TuziStartPos.
                Tweener t0 = tuzi.transform.DOMove(new Vector3(-2.18f, 2.09f, 1.59f), 3f);
                t0.SetAutoKill(true);
                t0.OnComplete(ChangeIdle);
                break;

            case 1:
                // The bird moves along x only, to -6.37 in 3 s.
                Tweener t1 = niao.DOMoveX(-6.37f, 3f);
                t1.SetAutoKill(true);
                t1.OnComplete(NChangeIdle);
                break;

            case 2:
                Yt = yu.DOPath(waypoints, 2f).SetLoops(0);
                Yt.OnComplete(YChangeIdle);
                Yt.SetAutoKill(true);
                break;

            case 3:
                // Sidescroller2D with a small look-ahead turns the sheep to face along the linear
                // path during its 9 s trip.
                YANGt = (yang).transform.DOPath(waypointsy, 9f, PathType.Linear, PathMode.Sidescroller2D).
                                        SetLoops(0).
                                        SetLookAt(0.01f);
                YANGt.OnComplete(Yang);
                YANGt.SetAutoKill(true);
                break;

            case 4:
                monkey.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("zoulu", -1);
                mT = monkey.transform.DOMove(new Vector3(-1.75f, 2.41f, -1.77f), 5f);
                mT.SetLoops(0);
                mT.OnComplete(mChangeIdle);
                mT.SetAutoKill(true);
                break;

            case 5:
                wugui.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("zoulu", -1);
                // The turtle takes the sheep's path but over 12 s, so it arrives later.
                Tweener t = wugui.DOPath(waypointsy, 12f, PathType.Linear, PathMode.Sidescroller2D).
                                                SetLoops(0).
                                                SetLookAt(0.01f);
                t.OnComplete(()=> {wugui.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("daiji", -1);  });
                t.SetAutoKill(true);
                break;

            case 6:
                dog.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("zoulu", -1);
                // The dog walks for 5 s, then DogDownWater moves it down.
                dogT = dog.transform.DOMove(new Vector3(-1.14f, 2.58f, -1.64f), 5f);
                dogT.SetLoops(0);
                dogT.OnComplete(DogDownWater);
                dogT.SetAutoKill(true);
                break;

            case 7:
                dog.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("zoulu", -1);
                // A second dog route along the sheep's path, ending in idle instead of the drop.
                dogT = dog.transform.DOPath(waypointsy, 9f, PathType.Linear, PathMode.Sidescroller2D).
                                     SetLoops(0).
                                     SetLookAt(0.01f);
                dogT.OnComplete(() => { dog.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("daiji", -1); });
                dogT.SetAutoKill(true);
                break;
        }
    }

    public void DogDownWater()
    {
        dog.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("daiji", -1);
        // The idle animation plays during the 1 s drop; this tween replaces the one held in dogT.
        dogT = dog.transform.DOMove(new Vector3(-0.25f, 0.17f, -0.32f), 1f);
        m_ClickMonkey = true;
    }

    public void mChangeIdle()
    {
        monkey.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("daiji", -1);
    }

    public void Yang()
    {
        yang.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("daiji", -1);
    }
}
