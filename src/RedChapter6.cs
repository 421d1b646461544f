/*
 * Plays a timed scene built from sprites found by name: the wolf moves in, men shakes, the wolf is
 * swapped for wolf_Back, then chuanghu, men and home rise away and m_redHatSixView opens. Show
 * starts a chain of one-shot timers: OnKnock after 3000 ms, Oncomplete 1500 ms later, and
 * OnClearHome 1500 ms after that, which schedules OpenEffect at 800 ms and OpenUI at 3000 ms. The
 * scene objects are looked up in Show, so Show must run before any of these callbacks or
 * ObjectTween. Reverse cancels every stored timer id and closes the view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DragonBones;

/// <summary>
/// 第六章
/// </summary>
public class RedChapter6 : HomeChapter
{
	DOTweenAnimation tweenerAnimation;
	UnityArmatureComponent wolfArmature;
	/// <summary>
	/// Ids returned by TimerManager.AddTimer; Reverse removes each one so that a chain cut short
	/// does not fire later.
	/// </summary>
	private int InSequence = 0;
	private int Insequence0 = 0;
	private int Insequence1 = 0;
	private int Insequence2 = 0;
	private int Insequence3 = 0;

    /// <summary>
    /// emitter
    /// </summary>
    private GameObject m_Go;

	private GameObject back;
	private GameObject chuanghu;
	private GameObject home;
	private GameObject men;
	private GameObject wolf;

	private Vector3 m_chuangpos;
	private Vector3 m_menpos;
	private Vector3 m_homepos;
	Tweener tweenerc;
	Tweener tweenerm;
	Tweener tweenerh;

    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        SetOpra(false);

    }

    public override void OnClick(SpriteItem item)
    {

        switch (item.mEntity.event_type)
        {
            case 1:

                // Each tap on chuanghu swaps its yaw within one of two pairs: 338 and 179.9 swap
                // with each other, and 222 (also matched as -138) and 359.9 swap with each other.
                // Any other angle leaves it unchanged.
                if (item.name == "chuanghu(Clone)")
                {
                    float y = item.GetComponent<Transform>().localEulerAngles.y;
                    if (y == 338)
                    {
                        item.transform.eulerAngles = new Vector3(0, 179.9f, 0);

                    }
                    else if (y == 222 || y == (222-360))
                    {
                        item.transform.eulerAngles = new Vector3(0, 359.9f, 0);

                    }
                    else if (y == 359.9f)
                    {
                        item.transform.eulerAngles = new Vector3(0, 222f, 0);

                    }
                    else if(y== 179.9f)
                    {
                        item.transform.eulerAngles = new Vector3(0, 338f, 0);
                    }
                }

                break;
        }

      

    
		
	}

    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
    }

    /// <summary>
    /// 显示
    /// </summary>
    public override void Show()
    {
        base.Show();
        SetOpra(true);
        home = GameObject.Find("home(Clone)");
      
        
      
   
        wolf = GameObject.Find("wolf(Clone)");
        men = GameObject.Find("men(Clone)");
        wolfArmature = wolf.GetComponent<UnityArmatureComponent>();


        men = GameObject.Find("men(Clone)");
        back = GameObject.Find("wolf_Back(Clone)");

        // The first callback comes 3000 ms after the scene shows, the same length as the wolf's
        // three-second move in ObjectTween(0).
        InSequence = TimerManager.GetInstance().AddTimer(3000, 1, OnKnock);
        wolfArmature.animation.Play("daiji");
        // ObjectTween(0) plays "zoulu" right after "daiji", so "zoulu" runs while the wolf moves.
        ObjectTween(0);
    }

    public void OnKnock(int a)
    {
        // Switches back to "daiji" as the three-second move ends.
        wolfArmature.animation.Play("daiji");
        GameObject prefab = (GameObject)ResourceManager.GetInstance().GetResource(
                                        "Scenes/RedHat/SceneTexture/Chapter6/qiaomen",
                                        typeof(GameObject),
                                        enResourceType.ScenePrefab, false, false).content;

        // Shakes men's scale three times in a row.
        men.transform.DOShakeScale(0.3f, new Vector3(0.01f, 0.01f, 1), 16, 2.3f, true).SetLoops(3).SetAutoKill(true);
        
        // The qiaomen effect is created only once; OpenEffect later destroys it and stores its own
        // effect in the same field.
        if (m_Go == null)
        {
            m_Go = GameObject.Instantiate(prefab) as GameObject;
            m_Go.transform.position = new Vector3(-4.76f, 3.9f, -3.58f);
            m_Go.transform.localScale = new Vector3(0.6f, 0.68f, 0.68f);
        }

        SoundManager.GetInstance().PlayRedHatSE(155);

        Insequence3 = TimerManager.GetInstance().AddTimer(1500, 1, Oncomplete);
    }

    public void Oncomplete(int a)
    {
        // Vector3.Lerp clamps t to 1, so t = 4 returns the end value and men snaps straight to yaw
        // 260.
        men.transform.eulerAngles = Vector3.Lerp(new Vector3(0, 180, 0), new Vector3(0, 260, 0),4f);


        // Hides the wolf by zero scale and shows wolf_Back at 0.8 in its place.
        wolf.transform.localScale = Vector3.zero;
        back.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        Insequence0 = TimerManager.GetInstance().AddTimer(1500, 1, OnClearHome);
        

    }

    private void OnClearHome(int a)
    {
        GameObject waipo = GameObject.Find("waipo(Clone)");
        waipo.transform.localScale = Vector3.zero;

        // The same clamp applies here, so men snaps back to yaw 180.
        men.transform.eulerAngles = Vector3.Lerp(new Vector3(0, 260, 0), new Vector3(0, 180, 0), 4f);
        
        Transform tran = GameObject.Find("HomeSprite").transform;
        // chuanghu is found among the children of HomeSprite and raised to Y 14.8 over one second.
        foreach (Transform item in tran)
        {
            if (item.name == "chuanghu(Clone)")
            {
                tweenerc = item.transform.DOMoveY(14.8f, 1).SetAutoKill(true);
            }
        }
        // Raises men and home over two seconds.
        ObjectTween(2);
        ObjectTween(3);

        GameObject wolfback = GameObject.Find("wolf_Back(Clone)");
        wolfback.transform.localScale = Vector3.zero;
        // Both delays count from this point, so OpenEffect (800 ms) fires before OpenUI (3000 ms).
        Insequence1 = TimerManager.GetInstance().AddTimer(3000, 1, OpenUI);
        Insequence2 = TimerManager.GetInstance().AddTimer(800, 1, OpenEffect);
    }

    public void OpenEffect(int a)
    {
        GameObject prefab = (GameObject)ResourceManager.GetInstance().GetResource(
                                        "Scenes/RedHat/SceneTexture/Chapter6/yanwu",
                                        typeof(GameObject),
                                        enResourceType.ScenePrefab, false, false).content;

        // DestroyImmediate removes the qiaomen effect at once, so only the yanwu effect is left in
        // m_Go.
        if (m_Go!=null)
        {
            GameObject.DestroyImmediate(m_Go.gameObject);
        }

        m_Go = GameObject.Instantiate(prefab) as GameObject;
        m_Go.transform.position = new Vector3(0.56f, 4.05f, -2.06f);
        m_Go.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        // The yanwu effect destroys itself after 1.5 seconds.
        GameObject.Destroy(m_Go.gameObject, 1.5f);

        GameObject wolfdadu = GameObject.Find("wolf_dadu(Clone)");

        // Hides wolf_dadu and shows huanzhuang at 0.8 in its place.
        wolfdadu.transform.localScale = Vector3.zero;

        GameObject huanzhuang = GameObject.Find("huanzhuang(Clone)");
        huanzhuang.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
    }

    public void OpenUI(int a)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatSixView.OpenForm();
    }

    public override void Reverse()
    {
        base.Reverse();

        // Cancels all five stored timer ids, so Reverse can cut the chain at any step.
        TimerManager.GetInstance().RemoveTimer(InSequence);
        TimerManager.GetInstance().RemoveTimer(Insequence0);
        TimerManager.GetInstance().RemoveTimer(Insequence1);
        TimerManager.GetInstance().RemoveTimer(Insequence2);
        TimerManager.GetInstance().RemoveTimer(Insequence3);

        Singleton<RedHatChapterSys>.GetInstance().m_redHatSixView.CloseForm();
        SoundManager.GetInstance().StopOtherSound();
    }

    /// <summary>
    /// Starts a tween chosen by index. 0 moves the wolf to X -2.81 over three seconds with "zoulu",
    /// 1 raises chuanghu, and 2 and 3 raise men and home. 4 and any other value do nothing.
    /// </summary>
    public void ObjectTween(int num)
	{
		switch (num)
		{
			case (0):
				Tweener tweener1 = wolf.transform.DOMoveX(-2.81f, 3).SetAutoKill(true);
				wolfArmature.animation.Play("zoulu");
				break;
			case (1):
				tweenerc = chuanghu.transform.DOMoveY(14.8f,1).SetAutoKill(true);
				break;
			case (2):
				// With auto-kill off, DOTween keeps these tweens after they finish, and the fields
				// keep references to them.
				tweenerm = men.transform.DOMoveY(13.86f, 2).SetAutoKill(false);
				break;
			case (3):
				tweenerh = home.transform.DOMoveY(17.5f, 2).SetAutoKill(false);
				break;
			case (4):

				break;
			default:
				break;
		}
		
	}

}
