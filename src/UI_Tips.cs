/*
 * Shows a localized message and closes itself after a time limit, two seconds unless a second open
 * parameter sets another duration. The background is sized to the text plus 100 units in each
 * direction, and the countdown runs in the realtime update.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using LitJson;

public class UI_Tips : C_BaseUI
{
    private float m_fDuration = 2.0f;

    #region Unity Inspector Component

    [UnityEngine.SerializeField]
    private Text m_Text;

    [UnityEngine.SerializeField]
    private RectTransform m_Bg;
    #endregion

    #region C_BaseUI override
    protected override void OnOpenUI(params object[] uiObjParams)
    {
        if (uiObjParams.Length > 0)
        {
            m_Text.text = C_Localization.GetLocalization(uiObjParams[0].ToString());
            if (uiObjParams.Length > 1)
            {
                // The second parameter must be a boxed float; an int such as 3 would throw on this
                // unboxing cast.
                m_fDuration = (float)uiObjParams[1];
            }
            else
            {
                m_fDuration = 2.0f;
            }

            RectTransform rect = m_Text.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(m_Text.preferredWidth, m_Text.preferredHeight);
            m_Bg.sizeDelta = new Vector2(rect.sizeDelta.x + 100, rect.sizeDelta.y + 100);
        }
        else
        {
            // When opened with no parameters, the tip closes at once.
            CloseUI();
        }
    }

    protected override void OnRealtimeUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        if (m_fDuration > 0)
        {
            m_fDuration -= deltaTime;
        }
        else
        {
            CloseUI();
        }
    }
    #endregion
}
