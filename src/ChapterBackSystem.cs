/*
 * Runs one back dialog for the home-safe chapters and handles its two buttons. Init creates the
 * ChapterbackView and subscribes to the Chapter_Continue and Chapter_Back UI events. OpenView
 * shows the dialog with a message. Both handlers close the dialog, and Back first sends the scene
 * manager to GotoZhiHuiXing. The view owns the form handle and nulls it on close, so the next open
 * loads the form again.
 */
using UnityEngine;
using UnityEngine.UI;
using static UIManager;

public class ChapterBackSystem : Singleton<ChapterBackSystem>
{
    /// <summary>
    /// Resource path of the dialog prefab, which ChapterbackView.OpenForm also reads.
    /// </summary>
    public const string PREFABPATH_CHAPTERBACK = "UGUI/Form/System/HomeSafe/CanvasBack";

    public ChapterbackView m_ChapterbackView;

	public override void Init()
	{
		base.Init();

        m_ChapterbackView = new ChapterbackView();
        // The handlers are registered as method groups, so the RemoveUIEventListener calls in
        // UnInit match them by passing the same methods.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter_Continue, OnChapter_Continue);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter_Back, OnChapter_Back);
    }

    public void OpenView(string content)
    {
        // Covers OpenView being called before Init has created the view, and the new view starts
        // with no form open.
        if (null == m_ChapterbackView)
        {
            m_ChapterbackView = new ChapterbackView();
        }

        m_ChapterbackView.OpenForm(content);
    }

    public void CloseView()
    {
        if(m_ChapterbackView!=null)
        {
            m_ChapterbackView.CloseForm();
        }
    }

    public void OnChapter_Back(UIEvent uiEvent)
    {
        // The scene switch runs before the close, so a Back click switches the scene even when no
        // view exists.
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().GotoZhiHuiXing();
        if(null != m_ChapterbackView)
        {
            m_ChapterbackView.CloseForm();
        }
    }

    public void OnChapter_Continue(UIEvent uiEvent)
    {
        if( null != m_ChapterbackView )
        {
            m_ChapterbackView.CloseForm();
        }
    }

    public override void UnInit()
    {
        base.UnInit();

        //卸载页面监听
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter_Continue, OnChapter_Continue);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter_Back, OnChapter_Back);

    }
}

public class ChapterbackView
{
    public UIFormScript m_Form;

    public Text m_Text;

    public ChapterbackView()
    {

    }

    public void OpenForm(string strExitText)
    {
        // An already-open form is reused and not opened a second time. CloseForm nulls
        // m_Form, so after a close the form is opened again on the next open.
        if (null == m_Form)
        {
            m_Form = Singleton<UIManager>.GetInstance().OpenForm(ChapterBackSystem.PREFABPATH_CHAPTERBACK, false, true);
        }

        if (m_Form != null)
        {
            // The label is looked up on every open, including when an already-open form is reused.
            GameObject obj_Text = UITools.FindChild(m_Form, "Panel_Bg/ExitText");
            m_Text = obj_Text.GetComponent<Text>();
        }
        // Null or empty content leaves the label showing whatever text it already has.
        if(!string.IsNullOrEmpty(strExitText))
        {
            ChangeExitText(strExitText);
        }
    }

    public void CloseForm()
    {
        if(m_Form != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_Form);
            m_Form = null;
        }
    }
    /// <summary>
    /// Only OpenForm sets m_Text, so calling this before any open throws.
    /// </summary>
    public void ChangeExitText(string strExitText)
    {
        m_Text.text = strExitText;
    }
}
