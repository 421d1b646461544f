/*
 * Builds the question configs for an id. The id is looked up in the question config index to get a
 * file name, and that file's "Config" array is read. Each entry becomes a QuestionConfig with its
 * type, BGM and three phrase lists. An unknown id or a missing array yields an empty list.
 */
using System.Collections.Generic;
using C_Framework;
using LitJson;
using UnityEngine;

public class GetQuestionConfig
{
    public static List<QuestionConfig> GetQuestionConfigData(int id)
    {
        List<QuestionConfig> _List = new List<QuestionConfig>();
        // The index maps the id's string form to a file name under the QuestionConfig folder.
        string strElementConfig = C_Json.GetJsonKeyString(QuestionFactory.QuestionConfig, id.ToString());
        if (!string.IsNullOrEmpty(strElementConfig))
        {
            string elementPathConfig = C_Json.GetJsonPathString("Entity/Character/QuestionConfig/" + strElementConfig);
            JsonData items = C_Json.GetJsonKeyJsonData(elementPathConfig, "Config");
            if(items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    QuestionConfig _model = new QuestionConfig();
                    _model.Type = C_Json.GetJsonKeyString(items[i], "Type");
                    _model.BGM = C_Json.GetJsonKeyString(items[i], "BGM");
                    // prop reads the "AnimaName" array and anima reads the "PropName" array; each
                    // fills the list that has the same name as its key.
                    JsonData prop     = C_Json.GetJsonKeyJsonData(items[i], "AnimaName");
                    JsonData anima    = C_Json.GetJsonKeyJsonData(items[i], "PropName");
                    JsonData question = C_Json.GetJsonKeyJsonData(items[i], "Question");
                    if (prop != null)
                    {
                        for (int j = 0; j < prop.Count; j++)
                        {
                            _model.m_AnimaName.Add(prop[j].ToString());
                        }
                    }
                    // Each list is ordered longest first, so AnimationAnalysis tries a config's
                    // longer question phrases before its shorter ones.
                    GetVoiceConfig.MapperList(_model.m_AnimaName);
                    if (anima != null)
                    {
                        for (int m = 0; m < anima.Count; m++)
                        {
                            _model.m_PropName.Add(anima[m].ToString());
                        }
                    }
                    GetVoiceConfig.MapperList(_model.m_PropName);
                    if (question != null)
                    {
                        for (int n = 0; n < question.Count; n++)
                        {
                            _model.m_QuestionList.Add(question[n].ToString());
                        }
                    }
                    GetVoiceConfig.MapperList(_model.m_QuestionList);
                    _List.Add(_model);
                }
            }
        }
        return _List;
    }
}

/// <summary>
/// Holds one question entry; the lists start empty, so callers can iterate them even when the JSON
/// lacks the key.
/// </summary>
public class QuestionConfig
{
    public string Type;
    public string BGM = string.Empty;
    public List<string> m_QuestionList = new List<string>();
    public List<string> m_AnimaName = new List<string>();
    public List<string> m_PropName = new List<string>();
}
