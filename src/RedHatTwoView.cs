/*
 * Runs the tooth-brushing step of a chapter as click-gated stages: toothbrush, then cup, then
 * hydrant, then a drag-to-brush phase. Each handler checks the flags of the earlier stages and its
 * own flag, so taps out of order or repeated taps do nothing. A hand guide from RedHatChapterSys
 * points at each next target. Timers carry the flow after the hydrant tap: one starts the brushing
 * phase when a clip ends, and another closes the form after 30 seconds. The drag handlers move the
 * brushing object while keeping the offset where it was grabbed.
 */
using UnityEngine;
using DG.Tweening;

public class RedHatTwoView
{
    public UIFormScript m_uiForm;

    private GameObject m_ToothbrushBtn;
    private GameObject m_CupBtn;
    private GameObject m_HydrantBtn;

    private GameObject mGoHydrant;
    private GameObject mGoCup;
    private GameObject mGoToothbrush;
    private GameObject mGoWater;
    private GameObject mGoPaste;
    private GameObject mGoXiaoHongMao;
    public GameObject mGoDirty;
    private GameObject mGoBrushing;
    public GameObject mGoFroth;
    private RectTransform canvas;
    /// <summary>
    /// Stage flags, reset each time the form opens; each stage needs the ones before it.
    /// </summary>
    private bool hydrant = false;
    private bool cup = false;
    private bool toothbrush = false;
    /// <summary>
    /// Pointer's world point from the latest drag event.
    /// </summary>
    private Vector3 position;
    /// <summary>
    /// Offset from the pointer to the brushing object, taken at drag start.
    /// </summary>
    private Vector3 targetPosition;

    public RedHatTwoView() { }
    public void OpenUIForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/RedHat/RedHatTwoUIForm", false, true);
        m_ToothbrushBtn = m_uiForm.transform.Find("Button_Toothbrush").gameObject;
        m_CupBtn = m_uiForm.transform.Find("Button_Cup").gameObject;
        m_HydrantBtn = m_uiForm.transform.Find("Button_Hydrant").gameObject;

        mGoHydrant = m_uiForm.transform.Find("Hydrant").gameObject;
        mGoWater = m_uiForm.transform.Find("Flow").gameObject;
        mGoCup = m_uiForm.transform.Find("Cup").gameObject;
        mGoToothbrush = m_uiForm.transform.Find("Toothbrush").gameObject;
        mGoPaste = m_uiForm.transform.Find("Paste").gameObject;
        mGoXiaoHongMao = m_uiForm.transform.Find("XiaoHongMao").gameObject;
        mGoDirty = m_uiForm.transform.Find("Dirty").gameObject;
        mGoBrushing = m_uiForm.transform.Find("Brushing").gameObject;
        mGoFroth = m_uiForm.transform.Find("Froth").gameObject;

        canvas = m_uiForm.gameObject.GetComponent<RectTransform>();

        UIEventScript toothbrushuipevent = m_ToothbrushBtn.GetComponent<UIEventScript>();
        UIEventScript cupuipevent = m_CupBtn.GetComponent<UIEventScript>();
        UIEventScript hydrantuipevent = m_HydrantBtn.GetComponent<UIEventScript>();
        UIEventScript brushinguipevent = mGoBrushing.GetComponent<UIEventScript>();

        toothbrushuipevent.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter2_Toothbrush);
        cupuipevent.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter2_Cup);
        hydrantuipevent.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter2_Hydrant);
        brushinguipevent.SetUIEvent(enUIEventType.Drag, enUIEventID.RedHatChapter2_BrushingDrag);
        brushinguipevent.SetUIEvent(enUIEventType.DragStart, enUIEventID.RedHatChapter2_BrushingDragStart);
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.OpenForm();
        // The guide first points at the first stage's target.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector2(-613, 261));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();

        hydrant = false;
        cup = false;
        toothbrush = false;
    }

    public void CloseUIForm()
    {
        mGoHydrant.SetActive(false);
        mGoWater.SetActive(false);
        mGoCup.SetActive(false);
        mGoToothbrush.SetActive(false);
        mGoPaste.SetActive(false);
        mGoXiaoHongMao.SetActive(false);
        mGoDirty.SetActive(false);
        mGoBrushing.SetActive(false);
        mGoFroth.SetActive(false);

        // Pending stage timers are removed so none fires into a closed form, whichever stage the
        // flow had reached.
        Singleton<TimerManager>.GetInstance().RemoveTimer(ClosePaste);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnBrushing);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnBrushingComplete);

        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
        // Clearing the field makes a second close skip the UIManager call.
        m_uiForm = null;
    }

    public void OnHydrant()
    {
        if (toothbrush && cup && !hydrant)
        {
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
            mGoHydrant.SetActive(true);
            mGoWater.SetActive(true);
            Singleton<SoundManager>.GetInstance().PlayRedHatSE(91);
            float length = Singleton<SoundManager>.GetInstance().GetRedHatLength(91);
            // Brushing starts once clip 91 has finished playing; the length in seconds is
            // truncated to milliseconds.
            Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnBrushing);
            hydrant = true;
        }
    }

    public void OnCup()
    {
        if (toothbrush && !cup)
        {
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
            // The guide moves on to the next stage's target.
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector2(-613, -231));
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
            mGoToothbrush.SetActive(false);
            mGoPaste.SetActive(false);
            mGoCup.SetActive(true);
            cup = true;
        }
    }

    public void OnToothbrush()
    {
        if (!toothbrush)
        {
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
            // The guide moves on to the next stage's target.
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector2(-613, 19));
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
            mGoToothbrush.SetActive(true);
            mGoPaste.SetActive(true);
            // The paste is shown for 1000 ms only.
            Singleton<TimerManager>.GetInstance().AddTimer((int)(1 * 1000), 1, ClosePaste);
            toothbrush = true;
        }
    }

    private void ClosePaste(int timerSequence)
    {
        mGoPaste.SetActive(false);
    }

    public void OnBrushing(int timerSequence)
    {
        mGoCup.SetActive(false);
        mGoHydrant.SetActive(false);
        mGoWater.SetActive(false);
        mGoXiaoHongMao.SetActive(true);
        mGoDirty.SetActive(true);
        mGoBrushing.SetActive(true);
        // Switches the guide to a drag hint from (0, -374.5) to (0, -103).
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuideDrag(new Vector2(0, -374.5f), new Vector2(0, -103));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuideDrag();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(161);
        // Brushing lasts a fixed 30000 ms no matter how much the player drags.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(30 * 1000), 1, OnBrushingComplete);
    }
    public void OnBrushingComplete(int timerSequence)
    {
        // The form is closed first, then clip 93 plays.
        CloseUIForm();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(93);
    }

    public void OnBeginDrag(UIEvent uiEvent)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
        // Converts the screen point into a world point on the canvas plane. If that fails, the
        // previous offset is kept.
        bool isRect = RectTransformUtility.ScreenPointToWorldPointInRectangle(canvas, uiEvent.pointerEventData.position, uiEvent.pointerEventData.enterEventCamera, out position);
        if (isRect)
        {
            // Example: object at (5,0,0) and pointer at (3,0,0) give an offset of (2,0,0).
            targetPosition = mGoBrushing.transform.position - position;
        }

    }
    public void OnDrag(UIEvent uiEvent)
    {
        bool isRect = RectTransformUtility.ScreenPointToWorldPointInRectangle(canvas, uiEvent.pointerEventData.position, uiEvent.pointerEventData.enterEventCamera, out position);
        if (isRect)
        {
            // Continuing the example, a pointer at (4,1,0) puts the object at (6,1,0), so it keeps
            // its grab offset instead of jumping to centre on the pointer.
            mGoBrushing.transform.position = position + targetPosition;
        }
    }
}
