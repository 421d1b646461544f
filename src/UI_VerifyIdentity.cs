/*
 * Gates the family center behind a small addition question: two random numbers are shown as
 * localized words, and the user answers by pressing a numbered button. A right answer raises
 * EnterFamilyCenter, opens UI_FamilyCenter and closes this UI. A wrong answer draws a new question
 * and shakes the pressed button.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using DG.Tweening;

public class UI_VerifyIdentity : C_BaseUI
{
    #region Unity Inspector Component

    [UnityEngine.SerializeField]
    private Text m_Text_Value1;
    [UnityEngine.SerializeField]
    private Text m_Text_Value2;

    [UnityEngine.SerializeField]
    private Button[] m_ButtonList;
    #endregion
    string[] randomValue = { "LOACAL_CHINA_ZERO", "LOACAL_CHINA_ONE", "LOACAL_CHINA_TWO", "LOACAL_CHINA_THREE", "LOACAL_CHINA_FOUR", "LOACAL_CHINA_FIVE" };
    private int m_iResult = -1;

    #region C_BaseUI override
    protected override void OnStart()
    {
        RefreshQuestion();
    }

    private void RefreshQuestion()
    {
        // Unity's int Random.Range excludes its upper bound, so each operand is 0 to 4 and the
        // answer is 0 to 8.
        int value1 = UnityEngine.Random.Range(0, 5);
        m_Text_Value1.text = C_Localization.GetLocalization(randomValue[value1]);

        int value2 = UnityEngine.Random.Range(0, 5);
        m_Text_Value2.text = C_Localization.GetLocalization(randomValue[value2]);

        m_iResult = value1 + value2;
    }
    #endregion


    public void Answer(int num)
    {
        if (m_iResult == num)
        {
            C_EventHandler.SendEvent(C_EventChannel.UI, "EnterFamilyCenter");
            C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_FamilyCenter");
            CloseUI();
        }
        else
        {
            RefreshQuestion();
            // num is also the index into m_ButtonList, so the buttons must be ordered by the
            // number each one submits.
            m_ButtonList[num].transform.DOShakePosition(0.5f, new Vector3(6,6,0), 10, 90, false, true);
        }
    }
}
