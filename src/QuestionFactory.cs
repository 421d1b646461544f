/*
 * Lazily loads and caches the question config index that GetQuestionConfig searches by id; an
 * empty value is reloaded on each read.
 */
using C_Framework;
using UnityEngine;

public class QuestionFactory
{
    private static string m_strQuestionConfig = string.Empty;

    public static string QuestionConfig
    {
        get
        {
            if (string.IsNullOrEmpty(m_strQuestionConfig))
            {
                m_strQuestionConfig = C_Json.GetJsonPathString("Entity/Character/QuestionConfig/QuestionConfig");
            }
            return m_strQuestionConfig;
        }
    }
}
