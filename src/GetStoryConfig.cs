/*
 * Expands the story config's "Before", "keyword" and "Later" arrays into the phrases to listen
 * for. For each Before prefix and keyword, it adds prefix plus keyword, the keyword alone, and
 * prefix plus keyword plus each Later suffix. Duplicates are dropped and first-seen order is kept.
 */
using System.Collections.Generic;
using C_Framework;
using LitJson;
using System.Text;

public class GetStoryConfig
{
    public static List<string> GetStoryConfigData()
    {
        List<string> _List = new List<string>();
        string strElementConfig = C_Json.GetJsonPathString("Entity/Character/StoryConfig/StoryConfig");
        if (!string.IsNullOrEmpty(strElementConfig))
        {
            JsonData items = JsonMapper.ToObject(strElementConfig)["Config"];
            if (items != null)
            {
                JsonData keyword_arr = C_Json.GetJsonKeyJsonData(items, "keyword");
                JsonData Before = C_Json.GetJsonKeyJsonData(items, "Before");
                JsonData Later = C_Json.GetJsonKeyJsonData(items, "Later");
                StringBuilder sb = new StringBuilder();
                // Example: Before ["tell"], keyword ["fox"] and Later ["story"] give "tellfox",
                // "fox" and "tellfoxstory". With an empty Before array nothing is added, not even
                // the bare keywords.
                for (int b = 0; b < Before.Count; b++) {
                    for (int i = 0; i < keyword_arr.Count; i++) {

                        sb.Append(Before[b].ToString() + keyword_arr[i].ToString());
                        if (!_List.Contains(sb.ToString()))
                        {
                            _List.Add(sb.ToString());
                        }
                        // The builder is cleared after each phrase so it can serve as a scratch
                        // buffer for the next one.
                        sb.Remove(0,sb.Length);

                        sb.Append(keyword_arr[i].ToString());
                        if (!_List.Contains(sb.ToString()))
                        {
                            _List.Add(sb.ToString());
                        }
                        sb.Remove(0, sb.Length);

                        for (int l = 0; l < Later.Count; l++)
                        {
                            sb.Append(Before[b].ToString() + keyword_arr[i].ToString() + Later[l].ToString());
                            if (!_List.Contains(sb.ToString()))
                            {
                                _List.Add(sb.ToString());
                            }
                            sb.Remove(0, sb.Length);
                        }

                    }
                }
                
            }
        }
        return _List;
    }
    public static void MapperList(List<string> _list)
    {
        if (_list != null)
        {
            for(int i = 0;i < _list.Count;i++)
            {
                for(int j = 0;j < _list.Count;j++)
                {
                    // Uses the same longest-first in-place ordering as GetSongConfig.MapperList;
                    // GetStoryConfigData does not call it.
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
