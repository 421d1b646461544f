/*
 * Runs a fire-fighting scene with three tools (a basin, an extinguisher and a toy fire cart) and a
 * fire image. Tapping a tool calls its Refresh method, which tweens the tool into a fixed pose
 * over one second and then shows its water effect and hides the fire. Dragging moves the tool with
 * the pointer; on release a raycast decides whether it snaps to that same pose or goes home. Using
 * one tool resets the other two and cancels their pending reset timers. CloseUIForm restores the
 * poses captured in OpenForm so the next open starts the same way.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 离开家的你第十章界面显示与操作
/// </summary>
public class ChapterTenView
{

    /// <summary>
    /// Null while the form is closed; CloseUIForm uses this as its guard.
    /// </summary>
    private UIFormScript m_uiForm;
    private GameObject m_basinGo;//盆
    private GameObject m_fireGo;//火
    private GameObject m_extinguisherGo;//灭火器
    private GameObject m_carGo;//儿童手推消防车
    private GameObject m_basinGoWater;//盆的水特效
    private GameObject m_extinguisherGoWater;//灭火器的水特效
    private GameObject m_returnGo;
    private GameObject m_carGoWater;//儿童手推消防车的水特效
    /// <summary>
    /// Each holds the last tween a Refresh method started and is overwritten on every call; only
    /// the completion callback is attached through them.
    /// </summary>
    private Tweener m_doTweenMove;
    private Tweener m_doTweenScale;
    private Tweener m_doTweenRotation;

    /// <summary>
    /// Read once in OpenForm; ResetBasin, ResetExtinguisher, ResetCar, the drag miss path and
    /// CloseUIForm all put the tools back to these local positions.
    /// </summary>
    private Vector3 m_startBasinPos;
    private Vector3 m_startExtinguisherPos;
    private Vector3 m_startCarPos;

    /// <summary>
    /// 开启界面
    /// </summary>
    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/HomeSafe/ChapterTenUIForm", true, true);
        // Transform.Find returns null for a missing child, so reading .gameObject here throws if
        // the prefab lacks any of these paths.
        m_basinGo = m_uiForm.transform.Find("bason/Button_bason").gameObject;
        m_extinguisherGo = m_uiForm.transform.Find("meihuoqi/Button_miehuoqi").gameObject;
        m_carGo = m_uiForm.transform.Find("xiaofangche/Button_xiaofangche").gameObject;
        m_returnGo = m_uiForm.transform.Find("Return/Image").gameObject;
        m_fireGo = m_uiForm.transform.Find("Fire").gameObject;

        // Captured before any tween or drag can move the tools.
        m_startBasinPos = m_basinGo.transform.localPosition;    //原始位置
        m_startExtinguisherPos = m_extinguisherGo.transform.localPosition;
        m_startCarPos = m_carGo.transform.localPosition;

        UIEventScript basinUIEventScript = m_basinGo.GetComponent<UIEventScript>();
        UIEventScript extinguisherUIEventScript = m_extinguisherGo.GetComponent<UIEventScript>();
        UIEventScript carUIEventScript = m_carGo.GetComponent<UIEventScript>();
        UIEventScript returnScript = m_returnGo.GetComponent<UIEventScript>();

        //点击
        basinUIEventScript.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter10_Basin);
        extinguisherUIEventScript.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter10_Extinguisher);
        carUIEventScript.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter10_Car);
        returnScript.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter10_Return);

        //开始拖动
        basinUIEventScript.SetUIEvent(enUIEventType.DragStart, enUIEventID.Chapter10_ComDragStart);
        extinguisherUIEventScript.SetUIEvent(enUIEventType.DragStart, enUIEventID.Chapter10_ComDragStart);
        carUIEventScript.SetUIEvent(enUIEventType.DragStart, enUIEventID.Chapter10_ComDragStart);

        //拖动中
        basinUIEventScript.SetUIEvent(enUIEventType.Drag, enUIEventID.Chapter10_ComOnDrag);
        extinguisherUIEventScript.SetUIEvent(enUIEventType.Drag, enUIEventID.Chapter10_ComOnDrag);
        carUIEventScript.SetUIEvent(enUIEventType.Drag, enUIEventID.Chapter10_ComOnDrag);

        //拖动结束
        basinUIEventScript.SetUIEvent(enUIEventType.DragEnd, enUIEventID.Chapter10_ComDragEnd);
        extinguisherUIEventScript.SetUIEvent(enUIEventType.DragEnd, enUIEventID.Chapter10_ComDragEnd);
        carUIEventScript.SetUIEvent(enUIEventType.DragEnd, enUIEventID.Chapter10_ComDragEnd);

        m_basinGoWater = m_uiForm.transform.Find("Water1").gameObject;
        m_extinguisherGoWater = m_uiForm.transform.Find("miehuoqipao").gameObject;
        m_carGoWater = m_uiForm.transform.Find("Water2").gameObject;
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseUIForm()
    {
        if (m_uiForm == null)
        {
            return;
        }

        // Tweens are killed first so that a running tween cannot overwrite the reset transforms on
        // its next update.
        m_basinGo.transform.DOKill();
        m_extinguisherGo.transform.DOKill();
        m_carGo.transform.DOKill();

        m_basinGo.transform.localPosition = m_startBasinPos;            //初始化ui位置
        m_extinguisherGo.transform.localPosition = m_startExtinguisherPos;
        m_carGo.transform.localPosition = m_startCarPos;
        m_basinGo.transform.localScale = Vector3.one;                 //初始化缩放
        m_extinguisherGo.transform.localScale = Vector3.one;
        m_carGo.transform.localScale = Vector3.one;
        m_basinGo.transform.rotation = Quaternion.Euler(Vector3.zero);//初始化角度
        m_extinguisherGo.transform.rotation = Quaternion.Euler(Vector3.zero);
        m_carGo.transform.rotation = Quaternion.Euler(Vector3.zero);

        // Turns all three back on, since the tool used last may still be disabled.
        EnableButton();                                                 //打开button开关

        // Pending reset timers are dropped so they cannot act on the tools after the form has
        // closed.
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetExtinguisher);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetCar);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetBasin);

        // Restores the starting look: fire visible and all three water effects hidden.
        m_fireGo.SetActive(true);
        m_basinGoWater.SetActive(false);
        m_extinguisherGoWater.SetActive(false);
        m_carGoWater.SetActive(false);

        Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        // Cleared so that a second call stops at the guard.
        m_uiForm = null;
    }

    /// <summary>
    /// 刷新盆事件
    /// </summary>
    public void RefreshBasin()
    {
        // All three tools go inactive; OpenWater1 later re-enables the extinguisher and cart, but
        // the basin stays disabled.
        CloseButton();//按键关闭
        // Example: over 1 s the basin moves to local (-330, 32), scales to 1.5 and turns to -45
        // degrees on z. This is the same pose that Chapter10_ComDragEnd snaps it to after a
        // successful drop.
        m_doTweenMove = m_basinGo.transform.DOLocalMove(new Vector2(-330, 32), 1f).SetAutoKill();
        m_doTweenScale = m_basinGo.transform.DOScale(1.5f, 1f).SetAutoKill();
        m_doTweenRotation = m_basinGo.transform.DORotate(new Vector3(0, 0, -45), 1f).SetAutoKill();
        // The fire is shown again in case an earlier tool put it out.
        m_fireGo.SetActive(true);
        // The water only appears after the rotation finishes; all three tweens last 1 s, so they
        // end together.
        m_doTweenRotation.OnComplete(OpenWater1);

        // The other tools' timers are removed before those tools are reset, so a pending timer
        // cannot act on them later.
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetExtinguisher);//移除计时器
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetCar);

        ResetExtinguisher();    //灭火器归元
        ResetCar();  //儿童手推消防车归元

        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter10).SoundCallback59(0);
    }

    /// <summary>
    /// 刷新灭火器事件
    /// </summary>
    public void RefreshExtinguisher()
    {
        CloseButton();//按键关闭
        // Over 1 s the extinguisher scales to 1.2, moves to local (514, -181) and rotates to about
        // 38.7 degrees on z; its water follows when the rotation completes.
        m_doTweenScale = m_extinguisherGo.transform.DOScale(1.2f, 1f).SetAutoKill();
        m_doTweenMove = m_extinguisherGo.transform.DOLocalMove(new Vector2(514, -181), 1f).SetAutoKill();
        m_doTweenRotation = m_extinguisherGo.transform.DORotate(new Vector3(-0.0055f, 0.145f, 38.7f), 1f).SetAutoKill();
        m_doTweenRotation.OnComplete(OpenWater2);
        m_fireGo.SetActive(true);

        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetBasin);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetCar);

        ResetBasin();    //盆归元
        ResetCar();  //儿童手推消防车归元

        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter10).SoundCallback60(0);
    }

    /// <summary>
    /// 刷新儿童手推消防车事件
    /// </summary>
    public void RefreshCar()
    {
        CloseButton();//按键关闭
        // The cart only moves and scales and never rotates, so its water is triggered when the
        // move tween completes.
        m_doTweenScale = m_carGo.transform.DOScale(1.5f, 1f).SetAutoKill();
        m_doTweenMove = m_carGo.transform.DOLocalMove(new Vector2(360, -122), 1f).SetAutoKill();
        m_doTweenMove.OnComplete(OpenWater3);
        m_fireGo.SetActive(true);

        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetBasin);//移除计时器
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetExtinguisher);
        ResetBasin();    //盆归元
        ResetExtinguisher();    //灭火器归元

        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter10).SoundCallback61(0);
    }

    /// <summary>
    /// 盆归元
    /// </summary>
    public void ResetBasin()
    {
        // This resets the basin immediately, with no tween, and leaves its event script as it is;
        // callers decide separately whether the basin becomes usable again.
        m_basinGo.transform.localPosition = m_startBasinPos;
        m_basinGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
        m_basinGo.transform.localScale = Vector3.one;
        m_basinGoWater.SetActive(false);
    }

    /// <summary>
    /// 盆归元，带计时器
    /// </summary>
    /// <param name="sequence">序列</param>
    public void ResetBasin(int sequence)
    {
        // Performs the same reset as ResetBasin() and then turns the basin's events back on, which
        // the plain overload never does.
        ResetBasin();
        m_basinGo.GetComponent<UIEventScript>().enabled = true;
    }

    /// <summary>
    /// 灭火器归元
    /// </summary>
    public void ResetExtinguisher()
    {
        m_extinguisherGo.transform.localPosition = m_startExtinguisherPos;
        m_extinguisherGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
        m_extinguisherGo.transform.localScale = Vector3.one;
        m_extinguisherGoWater.SetActive(false);
    }

    /// <summary>
    /// 灭火器归元，带计时器
    /// </summary>
    /// <param name="sequence">序列</param>
    public void ResetExtinguisher(int sequence)
    {
        // Performs the plain reset and then turns the extinguisher's events back on.
        ResetExtinguisher();
        m_extinguisherGo.GetComponent<UIEventScript>().enabled = true;
    }

    /// <summary>
    /// 儿童手推消防车归元
    /// </summary>
    public void ResetCar()
    {
        m_carGo.transform.localPosition = m_startCarPos;
        m_carGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
        m_carGo.transform.localScale = Vector3.one;
        m_carGoWater.SetActive(false);
    }

    /// <summary>
    /// 儿童手推消防车归元，带计时器
    /// </summary>
    /// <param name="sequence">序列</param>
    public void ResetCar(int sequence)
    {
        // Performs the plain reset and then turns the cart's events back on.
        ResetCar();
        m_carGo.GetComponent<UIEventScript>().enabled = true;
    }

    /// <summary>
    /// 三个button事件关闭
    /// </summary>
    public void CloseButton()
    {
        // The UIEventScript components are switched off, not the GameObjects, so the tools stay
        // visible.
        m_basinGo.GetComponent<UIEventScript>().enabled = false;
        m_extinguisherGo.GetComponent<UIEventScript>().enabled = false;
        m_carGo.GetComponent<UIEventScript>().enabled = false;
    }

    /// <summary>
    /// 拖动开始
    /// </summary>
    public void Chapter10_ComDragStart(UIEvent uiEvent)
    {
        // Grabbing one tool returns the other two to their start poses, hides their water and
        // cancels their timers; the dragged tool keeps its current pose.
        if (uiEvent.srcWidget == m_basinGo)
        {
            Singleton<TimerManager>.GetInstance().RemoveTimer(ResetExtinguisher);
            Singleton<TimerManager>.GetInstance().RemoveTimer(ResetCar);
            ResetExtinguisher();
            ResetCar();
        }
        else if (uiEvent.srcWidget == m_extinguisherGo)
        {
            Singleton<TimerManager>.GetInstance().RemoveTimer(ResetBasin);
            Singleton<TimerManager>.GetInstance().RemoveTimer(ResetCar);
            ResetBasin();
            ResetCar();
        }
        else if (uiEvent.srcWidget == m_carGo)
        {
            Singleton<TimerManager>.GetInstance().RemoveTimer(ResetExtinguisher);
            Singleton<TimerManager>.GetInstance().RemoveTimer(ResetBasin);
            ResetExtinguisher();
            ResetBasin();
        }
        // The fire is shown again for any drag, even when srcWidget matches none of the three
        // tools.
        m_fireGo.SetActive(true);
    }

    /// <summary>
    /// 拖动中
    /// </summary>
    public void Chapter10_ComOnDrag(UIEvent uiEvent)
    {
        // Adds the pointer's screen-space delta for this event straight to the local position; the
        // cast to Vector3 gives a z of 0, so depth does not change.
        uiEvent.srcWidget.transform.localPosition += (Vector3)uiEvent.pointerEventData.delta;
    }

    /// <summary>
    /// 拖动结束
    /// </summary>
    public void Chapter10_ComDragEnd(UIEvent uiEvent)
    {
        // Input.mousePosition at drag end is where the pointer was released.
        bool isContact = PhysicsRayCheck();
        if (uiEvent.srcWidget == m_basinGo)
        {
            // Dragging only ever changes position, so a miss only needs to restore the position.
            if (!isContact)
            {
                m_basinGo.transform.localPosition = m_startBasinPos;
            }
            else if (isContact)
            {
                // A hit puts the basin straight into the pose RefreshBasin tweens to, then plays
                // the same sound and starts the water without waiting.
                m_basinGo.transform.localPosition = new Vector3(-330, 32, 0);
                m_basinGo.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -45));
                m_basinGo.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                // Only the dropped tool is disabled here; OpenWater1 turns the other two on.
                uiEvent.srcWidget.GetComponent<UIEventScript>().enabled = false;
                (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter10).SoundCallback59(0);
                OpenWater1();
            }
        }
        else if (uiEvent.srcWidget == m_extinguisherGo)
        {
            if (!isContact)
            {
                m_extinguisherGo.transform.localPosition = m_startExtinguisherPos;
            }
            else if (isContact)
            {
                // Same target pose as the RefreshExtinguisher tween, applied at once.
                m_extinguisherGo.transform.localPosition = new Vector3(514, -181, 0);
                m_extinguisherGo.transform.localRotation = Quaternion.Euler(new Vector3(-0.0055f, 0.145f, 38.7f));
                m_extinguisherGo.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                uiEvent.srcWidget.GetComponent<UIEventScript>().enabled = false;
                (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter10).SoundCallback60(0);
                OpenWater2();
            }
        }
        else if (uiEvent.srcWidget == m_carGo)
        {
            if (!isContact)
            {
                m_carGo.transform.localPosition = m_startCarPos;
            }
            else if (isContact)
            {
                (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter10).SoundCallback61(0);
                uiEvent.srcWidget.GetComponent<UIEventScript>().enabled = false;
                // The cart gets position and scale but no rotation, matching RefreshCar.
                m_carGo.transform.localPosition = new Vector3(360, -122, 0);
                m_carGo.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                OpenWater3();
            }
        }
    }

    /// <summary>
    /// 射线检测
    /// </summary>
    public bool PhysicsRayCheck()
    {
        // Casts a ray from the form canvas's world camera through the mouse position into the
        // physics scene; RaycastAll returns every collider along the ray, not just the nearest
        // one.
        Ray ray = m_uiForm.canvas.worldCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hitInfos = Physics.RaycastAll(ray);
        if (hitInfos.Length > 0)
        {
            for (int i = 0; i < hitInfos.Length; i++)
            {
                GameObject hitObject = hitInfos[i].collider.gameObject;
                // A drop counts only if some hit collider's GameObject is named exactly
                // "boxcollider"; when nothing is hit, the result is false.
                if (hitObject.name == "boxcollider")
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 完成水花播放之后打开button交互
    /// </summary>
    public void EnableButton()
    {
        // Called from CloseUIForm to turn all three tools back on.
        m_basinGo.GetComponent<UIEventScript>().enabled = true;
        m_extinguisherGo.GetComponent<UIEventScript>().enabled = true;
        m_carGo.GetComponent<UIEventScript>().enabled = true;
    }

    /// <summary>
    /// Completion step for the basin: shows its water, hides the fire and re-enables the other two
    /// tools. The basin's own events stay off, whether it arrived by RefreshBasin or by a drop.
    /// </summary>
    public void OpenWater1()
    {
        m_basinGoWater.SetActive(true);
        m_fireGo.SetActive(false);
        m_extinguisherGo.GetComponent<UIEventScript>().enabled = true;
        m_carGo.GetComponent<UIEventScript>().enabled = true;
    }

    /// <summary>
    /// Completion step for the extinguisher; the extinguisher itself stays disabled.
    /// </summary>
    public void OpenWater2()
    {
        m_extinguisherGoWater.SetActive(true);
        m_fireGo.SetActive(false);
        m_basinGo.GetComponent<UIEventScript>().enabled = true;
        m_carGo.GetComponent<UIEventScript>().enabled = true;
    }

    /// <summary>
    /// Completion step for the cart; the cart itself stays disabled.
    /// </summary>
    public void OpenWater3()
    {
        m_carGoWater.SetActive(true);
        m_fireGo.SetActive(false);
        m_basinGo.GetComponent<UIEventScript>().enabled = true;
        m_extinguisherGo.GetComponent<UIEventScript>().enabled = true;
    }
}
