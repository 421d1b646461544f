/*
 * Shows animated hand hints on a guide form: a pulsing point and a sliding drag hand. OpenForm
 * finds and hides both hands and records the point's scale. The Init methods place the hands, and
 * each Show method starts a DOTween tween that hides its hand when it ends. Call them in the order
 * OpenForm, then Init, then Show.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ChapterHandGuideView
{
    UIFormScript mForm;
    private GameObject handGuideDrag;
    private GameObject handGuidePoint;
    Vector2 StartPos=Vector2.zero;
    Vector2 EndPos=Vector2.zero;

    private bool isFirstDrag;
    private Tweener mTweenerPoint;
    private Tweener mTweenerDrag;

    Vector3 TargetScale;

    public ChapterHandGuideView()
    {
    }

	public void OpenForm(string path = "UGUI/Form/System/HomeSafe/HandGuideUIForm")
    {
        mForm = Singleton<UIManager>.GetInstance().OpenForm(path, false, true);

        if (mForm != null)
        {
            handGuideDrag = UITools.FindChild(mForm, "HandGuideDrag");
            handGuidePoint = UITools.FindChild(mForm, "HandGuidePoint");
        }

        handGuideDrag.SetActive(false);
        handGuidePoint.SetActive(false);

        // CloseHandGuidePoint restores this scale, so a point stopped in the middle of a pulse
        // does not stay shrunk.
        TargetScale = handGuidePoint.transform.localScale;
    }

    public void InitHandGuidePoint(Vector3 position)
    {
        handGuidePoint.transform.localPosition = position;
    }

    public void InitHandGuideDrag(Vector2 startPos, Vector2 endPos)
    {
        StartPos=startPos;
        // Only ShowHandGuideDrag reads EndPos, and without this call the hand slides to the
        // origin.
        EndPos=endPos;
        handGuideDrag.transform.localPosition = startPos;
    }

    public void Close()
    {
        if (handGuidePoint!=null)
        {
            handGuidePoint.SetActive(false);
        }

        if (handGuideDrag!=null)
        {
            handGuideDrag.SetActive(false);
        }

        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
        }
    }

    //拖拽手势引导
    public void ShowHandGuideDrag()
    {
        handGuideDrag.SetActive(true);
        // The hand slides to EndPos in 2 s, three times. With the default restart loop it jumps
        // back to the start each time, so it runs about 6 s before OnComplete hides it.
        mTweenerDrag = handGuideDrag.transform.DOLocalMove(EndPos, 2f).SetEase(Ease.OutQuad).SetLoops(3).OnComplete(CloseHandGuideDrag);
    }

    public void ShowHandGuidePoint()
    {
        handGuidePoint.SetActive(true);
        // Yoyo over 10 loops shrinks the point to 0.5 and back five times, 0.7 s each way, which
        // takes about 7 s and ends at the original scale.
        mTweenerPoint = handGuidePoint.transform.DOScale(0.5f,0.7f).SetLoops(10,LoopType.Yoyo).SetEase(Ease.OutQuad).OnComplete(CloseHandGuidePoint);
    }

    public void CloseHandGuideDrag()
    {
        if (handGuideDrag!=null)
        {
            handGuideDrag.transform.DOKill();
            handGuideDrag.SetActive(false);
        }
    }

    public void CloseHandGuidePoint()
    {
        if (handGuidePoint != null)
        {
            handGuidePoint.transform.DOKill();
            handGuidePoint.transform.localScale = TargetScale;
            handGuidePoint.SetActive(false);
        }
    }
}
