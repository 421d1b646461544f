/*
 * Base class for UI panels: it turns Unity's Awake, Start and Update messages into overridable
 * hooks and gives the UI manager a fixed open, close, show and hide sequence. OpenUI and Rrefresh
 * both parent the panel under the C_UIMgr object and copy Layer into a child Canvas's sorting
 * order. After that, OpenUI plays the open sound, runs OnOpenUI and then translates the listed
 * Text components. CloseUI runs the close hooks before handing the GameObject back to C_UIMgr.
 * Each frame, subclasses receive both scaled and unscaled delta time.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
namespace C_Framework
{
    public abstract class C_BaseUI : MonoBehaviour
    {
        /// <summary>
        /// Text components that OnLocalization translates; each one's current text is used as the
        /// lookup key into C_Localization.
        /// </summary>
        public Text[] Text_LocalizationVector;

        /// <summary>
        /// Copied into the child Canvas's sortingOrder by OpenUI and Rrefresh, so panels with a
        /// higher value draw above those with a lower one.
        /// </summary>
        public int Layer = 5;

        private Transform m_CacheTransform;

        private GameObject m_CacheGameObject;

        /// <summary>
        /// Together with the next two fields, holds the unscaled frame timing that Update computes
        /// from Time.realtimeSinceStartup for OnRealtimeUpdate.
        /// </summary>
        private float m_fTimeAtLastFrame;

        private float m_fTimeAtCurrentFrame;

        private float m_fDeltaTime;

        public Transform CacheTransform
        {
            get
            {
                // Fetched on first access and reused after that, so later reads skip the component
                // property.
                if (m_CacheTransform == null)
                {
                    m_CacheTransform = transform;
                }
                return m_CacheTransform;
            }
        }

        public GameObject CacheGameObject
        {
            get
            {
                if (m_CacheGameObject == null)
                {
                    m_CacheGameObject = gameObject;
                }
                return m_CacheGameObject;
            }
        }

        private void Awake()
        {
            OnAwake();
        }

        private void Start()
        {
            OnStart();
        }

        private void Update()
        {
            // Subclasses receive the scaled Time.deltaTime here, which follows Time.timeScale.
            OnUpdate(Time.deltaTime);
            // A zero value marks the first frame, which is seeded with the current time so the
            // first realtime delta is 0, not the whole time since startup; e.g. the first frame at
            // 10.00 s gives 0, and the next at 10.02 s gives 0.02.
            if (m_fTimeAtLastFrame == 0f)
            {
                m_fTimeAtLastFrame = Time.realtimeSinceStartup;
            }
            m_fTimeAtCurrentFrame = Time.realtimeSinceStartup;
            // Real time is unaffected by Time.timeScale, so OnRealtimeUpdate keeps ticking while
            // the game is paused with a time scale of 0.
            m_fDeltaTime = m_fTimeAtCurrentFrame - m_fTimeAtLastFrame;
            m_fTimeAtLastFrame = m_fTimeAtCurrentFrame;
            OnRealtimeUpdate(m_fDeltaTime);
        }

        /// <summary>
        /// The optional parameters are passed unchanged to OnOpenUI; localization runs last, so
        /// text set in OnOpenUI is also translated if it sits in Text_LocalizationVector.
        /// </summary>
        public void OpenUI(params object[] uiObjParams)
        {
            // A panel that already has a parent keeps it; only a root-level panel is moved under
            // the UI manager.
            if (CacheTransform.parent == null)
            {
                CacheTransform.SetParent(C_UIMgr.Instance().transform);
            }
            // Transform.Find with a plain name searches direct children only; if no "Canvas" child
            // or Canvas component exists, the sorting order is left unchanged.
            Transform transform = CacheTransform.Find("Canvas");
            if (transform != null)
            {
                Canvas component = transform.GetComponent<Canvas>();
                if (component != null)
                {
                    component.sortingOrder = Layer;
                }
            }
            OnPlayOpenUIAudio();
            OnOpenUI(uiObjParams);
            OnLocalization();
        }

        public void CloseUI()
        {
            // The close hooks run while the panel is still intact, before C_UIMgr takes the
            // GameObject.
            OnPlayCloseUIAudio();
            OnCloseUI();
            C_UIMgr.Instance().CloseUI(CacheGameObject);
        }
        /// <summary>
        /// Only activates the object and calls OnShow; none of the open hooks or localization run.
        /// </summary>
        public void ShowUI()
        {
            CacheGameObject.SetActive(true);
            OnShow();
        }
        /// <summary>
        /// Only deactivates the object; no close hook runs and C_UIMgr is not told.
        /// </summary>
        public void HideUI()
        {
            CacheGameObject.SetActive(false);
        }

        /// <summary>
        /// Repeats the parenting and sorting-order steps of OpenUI without audio, OnOpenUI or
        /// localization, then registers the GameObject in the manager's opened-UI list.
        /// </summary>
        public void Rrefresh()
        {
            if (CacheTransform.parent == null)
            {
                CacheTransform.SetParent(C_UIMgr.Instance().transform);
            }
            Transform transform = CacheTransform.Find("Canvas");
            if (transform != null)
            {
                Canvas component = transform.GetComponent<Canvas>();
                if (component != null)
                {
                    component.sortingOrder = Layer;
                }
            }
            C_UIMgr.Instance().AddOpenedUIsList(CacheGameObject);
        }
        /// <summary>
        /// UI创建时被调用（自定义函数）
        /// </summary>
        protected virtual void OnAwake() { }
        /// <summary>
        /// Start的时候被调用（自定义函数）
        /// </summary>
        protected virtual void OnStart() { }
        /// <summary>
        /// Update被调用(自定义函数)
        /// </summary>
        /// <param name="deltaTime"></param>
        protected virtual void OnUpdate(float deltaTime) { }
        /// <summary>
        /// 实时刷新
        /// </summary>
        /// <param name="deltaTime"></param>
        protected virtual void OnRealtimeUpdate(float deltaTime) { }
        /// <summary>
        /// 当UI被创建 被调用(自定义函数)
        /// </summary>
        /// <param name="uiObjParams"></param>
        protected virtual void OnOpenUI(params object[] uiObjParams) { }
        /// <summary>
        /// 关闭UI调用(自定义函数)
        /// </summary>
        protected virtual void OnCloseUI() { }
        /// <summary>
        /// 打开UI时，播放UI音效(自定义函数)
        /// </summary>
        protected virtual void OnPlayOpenUIAudio() { }
        /// <summary>
        /// 关闭UI时，播放UI音效(自定义函数)
        /// </summary>
        protected virtual void OnPlayCloseUIAudio() { }
        /// <summary>
        /// 弹出UI时
        /// </summary>
        protected virtual void OnShow() { }
        /// <summary>
        /// 多语言
        /// </summary>
        protected virtual void OnLocalization()
        {
            // Each entry's current text is the key and is then overwritten with the translation,
            // so a repeated call uses the already translated string as its key; null entries are
            // skipped.
            foreach (Text text in Text_LocalizationVector)
            {
                if (text != null)
                {
                    text.text = C_Localization.GetLocalization(text.text);
                }
            }
        }
    }
}
