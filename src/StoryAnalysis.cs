/*
 * Tells whether a phrase asks for a story. After punctuation and whitespace are stripped and
 * letters upper-cased, so "Tell a story." becomes "TELLASTORY", any configured story keyword found
 * in it gives true.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class StoryAnalysis
{
    public static bool Analysis(string _str)
    {
        string replacepat = @"\p{P}|\s"; //所有标点符号和空格，在计数头添加\p{p}
        string restr = Regex.Replace(_str, replacepat, string.Empty, RegexOptions.IgnoreCase);//从str中找到符合要求的并替换
        restr = restr.ToUpper();
        bool result = false;
        // An empty keyword list always gives false; keywords must already be upper-case and free
        // of spaces and punctuation to match.
        List<string> data = GetStoryConfig.GetStoryConfigData();
        int startereach = -1;
        for (int i = 0; i < data.Count; i++)
        {
            startereach = restr.IndexOf(data[i]);
            if (startereach >= 0)
            {
                result = true;
                break;
            }
        }
        return result;
    }
}
