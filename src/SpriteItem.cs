/*
 * Drives one scene sprite built from a sprite_info table row. Init copies the row's original and
 * target position, scale and rotation, with their eases, durations and delays, places the object
 * at the original pose, and adds physics components according to event_type. Show tweens to the
 * target pose; Reverse tweens back, after which OnTweenComplete strips what Init added and hands
 * the item to the caller's callback. Pointer handlers, gated by IsOpra, broadcast click and drag
 * events through EventRouter and report drag start, motion and end to ChapterSystem. Event_type 2
 * items can be dragged, and on release a raycast looks for an event_type 3 item under the cursor.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using TableProto;
using UnityEngine;
using UnityEngine.EventSystems;

public class SpriteItem : MonoBehaviour, IPointerClickHandler, IBeginDragHandler,
    IDragHandler, IEndDragHandler
{
    [HideInInspector] public sprite_info mEntity;
    [HideInInspector] public SpriteRenderer spriteRender;
    [HideInInspector] public Rigidbody rigibody;
    [HideInInspector] public BoxCollider boxCollider;
    [HideInInspector] public Sprite starSprite;

    [HideInInspector] public Sprite targetSprite;

    [HideInInspector] public string mName;

    /// <summary>
    /// Gate for every pointer handler. When false, clicks and drags are ignored, including the
    /// HOMESEFE_CONTROL broadcasts.
    /// </summary>
    private bool mIsOpra = true;
    private MeshRenderer[] mMeshRenders;

    private Vector3 mOrigPos = Vector3.zero;
    private Vector3 mTargetPos = Vector3.zero;
    private Ease mPosEase = Ease.Linear;
    private float mPosDuration;
    private float mPosDelay;

    private Vector3 mOrigScale = Vector3.zero;
    private Vector3 mTargetScale = Vector3.zero;
    private Ease mScaleEase = Ease.Linear;
    private float mScaleDuration;
    private float mScaleDelay;

    private Vector3 mOrigRotation = Vector3.zero;
    private Vector3 mTargetRotation = Vector3.zero;
    private Ease mRotationEase = Ease.Linear;
    private float mRotationDuration;
    private float mRotationDelay;

    /// <summary>
    /// Set in OnBeginDrag and read by OnDrag and OnEndDrag, so it only holds meaningful values once
    /// a drag of an event_type 2 item has begun.
    /// </summary>
    private Vector3 offset;
    private Vector3 screenSpace;
    private float mMinDelay = 0f;
    /// <summary>
    /// Taken from Init's max argument. It sets the delay of the timer scheduled in Init and is the
    /// reference from which Reverse mirrors each channel's delay.
    /// </summary>
    private float mMaxDelay = 0f;


    private Action<SpriteItem> mCallback;


    [HideInInspector] public GameObject CachedGo;
    [HideInInspector] public Transform CachedTrans;

    /// <summary>
    /// Hold the tweens most recently started by Show or Reverse; each call replaces the references.
    /// </summary>
    private Tweener mTweenerScale;
    private Tweener mTweenerMove;
    private Tweener mTweenerRotation;

    public bool IsOpra
    {
        get { return mIsOpra; }
        set { mIsOpra = value; }
    }

    void Awake()
    {
        CachedGo = gameObject;
        CachedTrans = transform;
    }

    public void Init()
    {
    }

    /// <summary>
    /// Returns without changing anything on null info. Otherwise it must run before Show, Reverse
    /// or the pointer handlers, which read mEntity and the fields set here.
    /// </summary>
    public void Init(sprite_info info, float min, float max)
    {
        if (info == null)
            return;
        mEntity = info;
        mName = mEntity.name;
        mOrigPos = new Vector3
            (mEntity.orig_posi_x, mEntity.orig_posi_y, mEntity.orig_posi_z);
        mTargetPos = new Vector3
            (mEntity.target_x, mEntity.target_y, mEntity.target_z);
        // The table stores eases as integers, which are cast directly to DOTween's Ease enum.
        mPosEase = (Ease) mEntity.pos_type;
        mPosDuration = mEntity.pos_dura;
        mPosDelay = mEntity.pos_delay;
        mOrigScale = new Vector3
            (mEntity.orig_scale_x, mEntity.orig_scale_y, mEntity.orig_scale_z);
        mTargetScale = new Vector3
            (mEntity.target_scale_x, mEntity.target_scale_y, mEntity.target_scale_z);
        mScaleEase = (Ease) mEntity.scale_type;
        mScaleDuration = mEntity.scale_drua;
        mScaleDelay = mEntity.scale_delay;
        mOrigRotation = new Vector3
            (mEntity.orig_rat_x, mEntity.orig_rat_y, mEntity.orig_rat_z);
        mTargetRotation = new Vector3
            (mEntity.target_rat_x, mEntity.target_rat_y, mEntity.target_rat_z);
        mRotationEase = (Ease) mEntity.rat_type;
        mRotationDuration = mEntity.rat_drua;
        mRotationDelay = mEntity.rat_delay;

        // The object starts at the original pose. Position and scale are local, while eulerAngles
        // is a world rotation, which matches the DORotate used by Show and Reverse.
        transform.localPosition = mOrigPos;
        transform.localScale = mOrigScale;
        transform.eulerAngles = mOrigRotation;


        spriteRender = GetComponent<SpriteRenderer>();
        if (spriteRender != null)
        {
            // The prefab's own sprite is kept so SetStartSprite and OnTweenComplete can restore it
            // after SetTagetSprite swaps it.
            starSprite = spriteRender.sprite;
            spriteRender.sortingOrder = info.sorting_layer;
            spriteRender.enabled = true;
        }

        // Passing true also collects renderers on inactive children, so ResetPosition and
        // OnTweenComplete re-enable all of them.
        mMeshRenders = gameObject.GetComponentsInChildren<MeshRenderer>(true);

        // Event_type 0 adds no collider. Type 3 gets a solid collider and every other nonzero type
        // a trigger collider; size and centre come from the row in local space.
        if (info.event_type != 0)
        {
            boxCollider = gameObject.AddComponent<BoxCollider>();
            if (info.event_type != 3)
                boxCollider.isTrigger = true;
            boxCollider.size = new Vector3
                (mEntity.box_size_x, mEntity.box_size_y, mEntity.box_size_z);
            boxCollider.center = new Vector3
                (mEntity.box_pos_x, mEntity.box_pos_y, mEntity.box_pos_z);
        }

        if (info.event_type == 3)
        {
            // Event_type 3 items are drop targets: a kinematic, gravity-free Rigidbody keeps
            // physics from moving them, and the Model layer set below marks them.
            rigibody = gameObject.AddComponent<Rigidbody>();
            rigibody.mass = 0f;
            rigibody.useGravity = false;
            rigibody.isKinematic = true;

            gameObject.layer = LayerMask.NameToLayer("Model");
        }


        mMinDelay = min;
        mMaxDelay = max;

        // Each successful Init schedules Scene_Resource_End after mMaxDelay seconds, converted to
        // milliseconds with truncation. For example, max 1.25 gives 1250 ms and 0.0019 gives 1 ms.
        Singleton<TimerManager>.GetInstance().AddTimer((int) (mMaxDelay * 1000), 1, (e) =>
        {
            Singleton<UIEventManager>.GetInstance()
                .DispatchUIEvent(enUIEventID.Scene_Resource_End);
        });
    }

    /// <summary>
    /// Snaps only the position to its target, leaving scale and rotation unchanged, and turns the
    /// sprite and mesh renderers back on.
    /// </summary>
    public void ResetPosition()
    {
        transform.localPosition = mTargetPos;
        if (spriteRender != null)
        {
            spriteRender.enabled = true;
        }

        if (mMeshRenders != null)
        {
            for (int i = 0; i < mMeshRenders.Length; i++)
            {
                mMeshRenders[i].enabled = true;
            }
        }
    }

    /// <summary>
    /// Takes the sprite from the SpriteRenderer of the prefab loaded at spritePath. If no
    /// GameObject comes back, targetSprite keeps its previous value, which is null after
    /// OnTweenComplete, and that value is still assigned. Relies on spriteRender having been found
    /// by Init.
    /// </summary>
    public void SetTagetSprite(string spritePath)
    {
        ResourceBase ab = Singleton<ResourceManager>.GetInstance().GetResource(spritePath, typeof(GameObject),
            enResourceType.UISprite, false, false);
        if (ab != null)
        {
            GameObject go = ab.content as GameObject;
            if (go != null)
            {
                targetSprite = go.GetComponent<SpriteRenderer>().sprite;
            }
        }

        spriteRender.sprite = targetSprite;
    }

    public void SetStartSprite()
    {
        if (starSprite != null)
        {
            spriteRender.sprite = starSprite;
        }
    }


    /// <summary>
    /// The three tweens run on their own durations and delays. The move tween uses local position,
    /// as Init and Reverse set local transforms.
    /// </summary>
    public void Show()
    {
        mTweenerScale = transform.DOScale(mTargetScale, mScaleDuration);
        mTweenerScale.SetEase(mScaleEase);
        mTweenerScale.SetDelay(mScaleDelay);
        mTweenerRotation = transform.DORotate(mTargetRotation, mRotationDuration);
        mTweenerRotation.SetEase(mRotationEase);
        mTweenerRotation.SetDelay(mRotationDelay);
        mTweenerMove = transform.DOLocalMove(mTargetPos, mPosDuration);
        mTweenerMove.SetEase(mPosEase);
        mTweenerMove.SetDelay(mPosDelay);
    }

    public void Reverse(Action<SpriteItem> callback)
    {
        mCallback = callback;
        if (mEntity != null)
        {
            mTweenerScale = transform.DOScale(mOrigScale, mScaleDuration);
            mTweenerScale.SetEase((Ease) mEntity.re_scale_type);
            // Delays are mirrored against mMaxDelay, so a channel that started late in Show starts
            // early here. For example, with max 2 and a scale delay of 0.5, scale begins reversing
            // after 1.5 seconds.
            mTweenerScale.SetDelay(mMaxDelay - mScaleDelay);
            mTweenerRotation = transform.DORotate(mOrigRotation, mRotationDuration);
            // Rotation reuses its forward ease, while scale and position use the separate re_
            // eases from the row.
            mTweenerRotation.SetEase(mRotationEase);
            mTweenerRotation.SetDelay(mMaxDelay - mRotationDelay);
            mTweenerMove = transform.DOLocalMove(mOrigPos, mPosDuration);
            mTweenerMove.SetEase((Ease) mEntity.re_pos_type);
            mTweenerMove.SetDelay(mMaxDelay - mPosDelay);
            // Only the move tween carries the completion handler, so cleanup and the callback run
            // when movement ends, whether or not scale and rotation have finished.
            mTweenerMove.OnComplete(OnTweenComplete);
        }
        else
        {
            // With no entity, because Init was never given one or a Reverse already completed,
            // cleanup and the callback run at once, synchronously.
            OnTweenComplete();
        }
    }


    public void OnPointerClick(PointerEventData eventData)
    {
        if (!mIsOpra)
            return;
        // Only event_type 1 and 2 items announce clicks, with this item as the payload.
        if (mEntity.event_type == 1 || mEntity.event_type == 2)
        {
            //抛事件，执行故事
            Singleton<EventRouter>.GetInstance().BroadCastEvent<SpriteItem>
                ("SPRITEITEM_ONCLICK", this);
            
        }
    }


    public void OnBeginDrag(PointerEventData eventData)
    {
        if (!mIsOpra)
            return;
        // Sent false here and true in OnEndDrag for any item receiving drag events while IsOpra
        // holds, whatever its event_type.
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>
            ("HOMESEFE_CONTROL", false);
        if (mEntity.event_type == 2)
        {
            // The item's screen depth is kept so the cursor can be projected back onto the same
            // plane. Offset is the gap between the item and the cursor's world point, so the item
            // follows the grab point instead of jumping its centre to the cursor.
            screenSpace = Camera.main.WorldToScreenPoint(transform.position);
            offset = transform.position - Camera.main.ScreenToWorldPoint
                         (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));

            SpriteRenderer render = GetComponent<SpriteRenderer>();
            if (render != null)
            {
                Singleton<ChapterSystem>.GetInstance().OpenDragItemUIForm(render.sprite, CachedTrans.position);
            }

            Singleton<EventRouter>.GetInstance().BroadCastEvent<SpriteItem>
                ("SPRITEITEM_ONBEGINDRAG", this);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!mIsOpra)
            return;
        if (mEntity.event_type == 2)
        {
            // Reads Input.mousePosition rather than eventData, at the depth captured in
            // OnBeginDrag.
            Vector3 cursorPoint = new Vector3
                (Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
            Vector3 cursorPos = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
            transform.position = cursorPos;
            Singleton<EventRouter>.GetInstance().BroadCastEvent<SpriteItem>
                ("SPRITEITEM_ONDRAG", this);
            Singleton<ChapterSystem>.GetInstance().OnDragUIForm(CachedTrans.position);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!mIsOpra)
            return;
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>
            ("HOMESEFE_CONTROL", true);
        if (mEntity.event_type == 2)
        {
            Vector3 cursorPoint = new Vector3
                (Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
            Vector3 cursorPos = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
            transform.position = cursorPos;

            // The item is placed at the drop point first, so it is already there when the raycast
            // runs and the broadcasts go out.
            SpriteItem item = PhysicsRayCheck(eventData.position);
            if (item != null)
            {
                // The payload is the target item under the cursor, not the dragged one, and this
                // broadcast goes out before SPRITEITEM_ONENDDRAG.
                Singleton<EventRouter>.GetInstance().BroadCastEvent<SpriteItem>
                    ("SPRITEITEM_ONCOLLIDER", item);
            }

            Singleton<EventRouter>.GetInstance().BroadCastEvent<SpriteItem>
                ("SPRITEITEM_ONENDDRAG", this);
            Singleton<ChapterSystem>.GetInstance().DragEndUIForm(CachedTrans.position);
        }
    }

    /// <summary>
    /// Casts from the current mouse position and returns the first hit whose SpriteItem is an
    /// initialized event_type 3 item. Hits are taken in the order RaycastAll returns them, which is
    /// not sorted by distance. The dragged event_type 2 item never matches itself. Returns null
    /// when nothing qualifies.
    /// </summary>
    public SpriteItem PhysicsRayCheck(Vector3 pos)
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] rchList = Physics.RaycastAll(ray);
        if (rchList.Length > 0)
        {
            for (int i = 0; i < rchList.Length; i++)
            {
                GameObject obj = rchList[i].collider.gameObject;
                SpriteItem item = obj.GetComponent<SpriteItem>();
                if (item != null && item.mEntity != null && item.mEntity.event_type == 3)
                {
                    return item;
                }
            }
        }

        return null;
    }

    private void OnTweenComplete()
    {
        if (mEntity != null)
        {
            // Clearing mEntity makes any later Reverse complete immediately and means Init must
            // run again before the item is reused.
            mEntity = null;
        }

        // DestroyImmediate removes the components now rather than at frame end, so the callback,
        // or an Init it triggers, sees the object without them, and AddComponent does not stack a
        // second collider.
        if (rigibody != null)
            DestroyImmediate(rigibody);
        if (boxCollider != null)
            DestroyImmediate(boxCollider);
        if (spriteRender != null)
        {
            spriteRender.sprite = starSprite;
        }

        targetSprite = null;

        if (mMeshRenders != null)
        {
            for (int i = 0; i < mMeshRenders.Length; i++)
            {
                mMeshRenders[i].enabled = true;
            }
        }

        // Undoes the Model layer given to event_type 3 items. The callback runs last, after all
        // state is restored.
        gameObject.layer = LayerMask.NameToLayer("Default");
        if (mCallback != null)
        {
            mCallback(this);
        }
    }

    public TweenerCore<Vector3, Path, PathOptions> SetPathAnim(List<Vector3> list, float duration)
    {
        // Copies the list into an array and uses the array overload.
        return SetPathAnim(list.ToArray(), duration);
    }

    /// <summary>
    /// 路径动画
    /// </summary>
    public TweenerCore<Vector3, Path, PathOptions> SetPathAnim(Vector3[] list, float duration)
    {
        // Moves through the given local points along straight segments in full 3D. The tween is
        // returned so the caller can chain settings or callbacks.
        TweenerCore<Vector3, Path, PathOptions> t = transform.DOLocalPath(list, duration, PathType.Linear, PathMode.Full3D, 10);
        if (t != null)
        {
            return t;
        }

        return null;
    }
}
