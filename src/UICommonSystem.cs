/*
 * Shows and hides a shared alert form in response to two UI events, with an optional countdown.
 * Init registers both listeners and UnInit removes the same two, so the pair must stay balanced.
 * The open handler fills in the message and timer from the event parameters. OpenUrl hands a link
 * to the operating system.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UICommonSystem : Singleton<UICommonSystem>
{
	public const string FORM_SENDING_ALERT = "UGUI/Form/Common/Form_SendMsgAlert.prefab";

    public override void Init()
    {
        base.Init();

        //UI事件注册
		Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Common_SendMsgAlertOpen, OnSendMsgAlertOpen);
		Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Common_SendMsgAlertClose, OnSendMsgAlertClose);
    }

    public override void UnInit()
    {
        base.UnInit();
        //UI事件反注册
		Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Common_SendMsgAlertOpen, OnSendMsgAlertOpen);
		Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Common_SendMsgAlertClose, OnSendMsgAlertClose);
    }

    private void OnSendMsgAlertOpen(UIEvent uiEvent)
    {
		// Returns early if the form or its Timer child is missing, in which case nothing else on
		// the form is changed.
		UIFormScript formScript = Singleton<UIManager>.GetInstance().OpenForm(FORM_SENDING_ALERT,false,true);
        if (null == formScript)
        {
            return;
        }

        Transform alertTimerTransform = formScript.transform.Find("Timer");
        if (null == alertTimerTransform)
        {
            return;
        }
        UITimerScript alertTimerScript = alertTimerTransform.GetComponent<UITimerScript>();
        if (null != alertTimerScript)
        {
            // Any countdown still running from an earlier open is ended first, so every open
            // starts its timer afresh.
            alertTimerScript.EndTimer();
        }

		// tagStr carries the message, tag the countdown length and tag2 the event id raised when
		// time is up. With a message, the text panel is shown and the image hidden. Without one,
		// both are left as they were.
		if (!string.IsNullOrEmpty(uiEvent.eventParams.tagStr))
		{
            formScript.transform.Find("Panel/Panel").gameObject.SetActive(true);
            formScript.transform.Find("Panel/Image").gameObject.SetActive(false);
            Text notifyText = formScript.transform.Find("Panel/Panel/Text").GetComponent<Text>();
			notifyText.text = uiEvent.eventParams.tagStr;

            // A tag of 0 leaves the timer's total time unchanged, and a tag2 of 0 sets no time-up
            // event.
            if (0 != uiEvent.eventParams.tag && null != alertTimerScript)
            {
                alertTimerScript.SetTotalTime(uiEvent.eventParams.tag);
                if (0 != uiEvent.eventParams.tag2)
                {
                    alertTimerScript.SetTimerEventId(enTimerEventType.TimeUp, (enUIEventID)uiEvent.eventParams.tag2);
                }
            }
        }
		else
		{
            if (0 != uiEvent.eventParams.tag && null != alertTimerScript)
            {
                alertTimerScript.SetTotalTime(uiEvent.eventParams.tag);
                if (0 != uiEvent.eventParams.tag2)
                {
                    alertTimerScript.SetTimerEventId(enTimerEventType.TimeUp, (enUIEventID)uiEvent.eventParams.tag2);
                }
            }
        }

        alertTimerScript.StartTimer();
    }

    private void OnSendMsgAlertClose(UIEvent uiEvent)
    {
        Singleton<UIManager>.GetInstance().CloseForm(FORM_SENDING_ALERT);
    }

    public static void OpenUrl(string strUrl, bool isOpenInGame = false, int dir = 0)
    {
		// With the default isOpenInGame of false, the URL goes to Application.OpenURL.
		if (isOpenInGame)
		{
		}
		else
		{
			Application.OpenURL(strUrl);
		}
    }
}
