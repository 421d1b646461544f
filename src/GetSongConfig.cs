/*
 * Reads the song config file's "Config" array as a list of trimmed strings, and offers a sort that
 * orders a string list by length, longest first.
 */
using System.Collections.Generic;
using C_Framework;
using LitJson;

public class GetSongConfig
{
    public static List<string> GetSongConfigData()
    {
        List<string> _List = new List<string>();
        string strElementConfig = C_Json.GetJsonPathString("Entity/Character/SongConfig/SongConfig");
        // A missing or empty file gives an empty list.
        if (!string.IsNullOrEmpty(strElementConfig))
        {
            JsonData items = JsonMapper.ToObject(strElementConfig)["Config"];
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    _List.Add(items[i].ToString().Trim());
                }
            }
        }
        return _List;
    }
    public static void MapperList(List<string> _list)
    {
        if (_list != null)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                for (int j = 0; j < _list.Count; j++)
                {
                    // Swaps whenever the entry at i is longer than the one at j; after all passes,
                    // the list runs from longest to shortest, in place.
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
