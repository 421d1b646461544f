/*
 * Builds the voice cue lists for an id. The id is looked up in the voice config index to get a
 * file name, and the Before and Later arrays of every entry in that file's "Config" array are
 * merged into one VoiceConfig. Both lists are kept ordered longest first, which
 * AassignSongAnalysis relies on to prefer the longest matching cue.
 */
using System.Collections.Generic;
using C_Framework;
using LitJson;

public class GetVoiceConfig
{
    /// <summary>
    /// 获取语音配置
    /// </summary>
    /// <param name="id">配置Id</param>
    /// <returns>返回语音配置模型</returns>
    public static VoiceConfig GetVoiceConfigData(int id)
    {
        VoiceConfig _voice = new VoiceConfig();
        string strElementConfig = C_Json.GetJsonKeyString(VoiceFactory.VoiceConfig, id.ToString());
        if (!string.IsNullOrEmpty(strElementConfig))
        {
            string elementPathConfig = C_Json.GetJsonPathString("Entity/Character/VoiceConfig/" + strElementConfig);
            JsonData items = C_Json.GetJsonKeyJsonData(elementPathConfig, "Config");
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    JsonData Before = C_Json.GetJsonKeyJsonData(items[i], "Before");
                    JsonData Later = C_Json.GetJsonKeyJsonData(items[i], "Later");
                    if (Before != null)
                    {
                        for (int j = 0; j < Before.Count; j++)
                        {
                            _voice.m_BeforeList.Add(Before[j].ToString());
                        }
                        // Re-sorting after each entry keeps the merged list ordered even though
                        // later entries append to it.
                        MapperList(_voice.m_BeforeList);
                    }

                    if (Later != null)
                    {
                        for (int m = 0; m < Later.Count; m++)
                        {
                            _voice.m_LaterList.Add(Later[m].ToString());
                        }
                        MapperList(_voice.m_LaterList);
                    }
                }
            }
        }
        return _voice;
    }
    public static void MapperList(List<string> _list)
    {
        if(_list!= null)
        {
            for(int i = 0; i < _list.Count; i++)
            {
                for(int j = 0; j < _list.Count; j++)
                {
                    // Swaps when the entry at i is longer than the one at j; over all pairs this
                    // leaves the longest strings first. Example: ["ab","abcd","abc"] ends as
                    // ["abcd","abc","ab"].
                    if (_list[i].Length > _list[j].Length)
                    {
                        string str = _list[i];
                        _list[i] = _list[j];
                        _list[j] = str;
                    }
                }
            }
        }
    }
}

/// <summary>
/// An id with no config returns this object with both lists empty.
/// </summary>
public class VoiceConfig
{
    /// <summary>
    /// Before
    /// </summary>
    public List<string> m_BeforeList = new List<string>();
    /// <summary>
    /// Later
    /// </summary>
    public List<string> m_LaterList = new List<string>();

}
