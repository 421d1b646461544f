/*
 * Debug button that loads the question config for id 50001, then logs the entry count and each
 * question in the first entry.
 */
using LitJson;
using C_Framework;
using System.Collections.Generic;
using UnityEngine;

public class TestVoice : MonoBehaviour
{
    private void OnGUI()
    {
        if (GUI.Button(new Rect(100, 150, 200, 200), "获取音频资源"))
        {
            Test();
        }
    }

    void Test()
    {

        QuestionConfig RequstSeriesConfig = new QuestionConfig();
        List<QuestionConfig> configList = GetQuestionConfig.GetQuestionConfigData(50001);
        Debug.Log(configList.Count);
        // configList[0] throws if the list is empty.
        RequstSeriesConfig = configList[0];

        for (int i = 0; i < RequstSeriesConfig.m_QuestionList.Count; i++)
        {
            Debug.Log(RequstSeriesConfig.m_QuestionList[i].ToString());
        }
    }
}
