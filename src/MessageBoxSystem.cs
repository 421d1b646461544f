/*
 * Shows a shared message box. Both Open overloads go through OpenMessageBoxBase, which opens the
 * form at FormPath and fills in the title, content and button texts. It also shows or hides the
 * cancel button and binds each button's click to the given event ID. The single-button overload
 * hides cancel and binds it to enUIEventID.None. m_form keeps the latest form so Close can hand it
 * to UIManager.
 */
using UnityEngine;
using UnityEngine.UI;

//打开一个MessageBox需要调用 Open()方法
public class MessageBoxSystem : Singleton<MessageBoxSystem>
{
    public static string FormPath = "NoAssetBundle/UGUI/Form/Common/MessageBox/Form_MessageBox.prefab";
    private UIFormScript m_form = null;

    public override void Init()
    {
        base.Init();
    }

    /// <summary>
    /// 关闭MessageBox
    /// </summary>
    public void Close() 
    {   
        Singleton<UIManager>.GetInstance().CloseForm(m_form);
    }

    public void Open(string strContent, enUIEventID confirmID, bool isContentLeftAlign = false)
    {
        OpenMessageBoxBase(strContent, false, confirmID, enUIEventID.None, default(stUIEventParams), isContentLeftAlign);
    }

    public void Open(string strContent, bool isHaveCancelBtn, enUIEventID confirmID, enUIEventID cancelID,bool isContentLeftAlign = false)
    {
        OpenMessageBoxBase(strContent, isHaveCancelBtn, confirmID, cancelID, default(stUIEventParams),isContentLeftAlign);
    }
    
    /// <summary>
    /// Neither Open overload passes the label or title parameters, so the button and title texts
    /// always come from the TextManager defaults below.
    /// </summary>
    private void OpenMessageBoxBase(string strContent, bool isHaveCancelBtn, enUIEventID confirmID, enUIEventID cancelID,stUIEventParams par, bool isContentLeftAlign = false,string confirmStr = "", string cancelStr = "", string titleStr = "", int autoCloseTime = 0, enUIEventID timeUpID = enUIEventID.None)
    {
        m_form = Singleton<UIManager>.GetInstance().OpenForm(FormPath, false, true);
        if (m_form != null)
        {
            GameObject form = m_form.gameObject;
            if (form != null)
            {
                // An empty string means no label was given, so the localized Common_Confirm text
                // is used instead.
                if(confirmStr == string.Empty)
                {
                    confirmStr = Singleton<TextManager>.GetInstance().GetText("Common_Confirm");
                }
                if(cancelStr == string.Empty)
                {
                    cancelStr = Singleton<TextManager>.GetInstance().GetText("Common_Cancel");
                }
                if(titleStr == string.Empty)
                {
                    titleStr = Singleton<TextManager>.GetInstance().GetText("Common_MsgBox_Title");
                }

                // These child paths must match the prefab. Transform.Find returns null for a
                // missing child, and the .gameObject access would then throw.
                GameObject confirmBtn = form.transform.Find("Panel/BtnGroup/Btn_Confirm").gameObject;
                confirmBtn.GetComponentInChildren<Text>().text = confirmStr;
                GameObject cancelBtn = form.transform.Find("Panel/BtnGroup/Btn_Cancel").gameObject;
                cancelBtn.GetComponentInChildren<Text>().text = cancelStr;

                GameObject title = form.transform.Find("Panel/Title/Text").gameObject;
                title.GetComponentInChildren<Text>().text = titleStr;

                Text content = form.transform.Find("Panel/Text").GetComponent<Text>();
                content.text = strContent;

                // The cancel button is still bound below even when hidden; the single-button
                // overload gives it None.
                if (!isHaveCancelBtn)
                {
                    cancelBtn.CustomSetActive(false);
                }
                else
                {
                    cancelBtn.CustomSetActive(true);
                }
                UIEventScript confirmEvent = confirmBtn.GetComponent<UIEventScript>();
                UIEventScript cancelEvent = cancelBtn.GetComponent<UIEventScript>();

                // Both buttons carry the same params, so handlers can tell them apart only by
                // event ID.
                confirmEvent.SetUIEvent(enUIEventType.Click, confirmID,par);
                cancelEvent.SetUIEvent(enUIEventType.Click, cancelID,par);
                // Without this flag the prefab's own alignment is kept.
                if(isContentLeftAlign)
                {
                    content.alignment = TextAnchor.MiddleLeft;
                }
                if(autoCloseTime != 0)
                {
                    Transform closeTimer = m_form.transform.Find("closeTimer");
                    if (closeTimer != null)
                    {
                    }
                }

            }
        }
    }


}
