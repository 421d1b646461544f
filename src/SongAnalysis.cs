/*
 * Tells whether a phrase names a song. Punctuation and whitespace are removed and the rest is
 * upper-cased, so "Sing a song!" becomes "SINGASONG". The result is true if any configured song
 * keyword occurs in it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class SongAnalysis
{
    public static bool Analysis(string _str)
    {
        string replacePattern = @"\p{P}|\s"; //所有标点符号和空格，在计数头添加\p{p}
        string reStr = Regex.Replace(_str, replacePattern, string.Empty, RegexOptions.IgnoreCase);//从str中找到符合要求的并替换
        reStr = reStr.ToUpper();
        bool result = false;
        // Keywords are compared as stored, so one with lower-case letters, spaces or punctuation
        // never matches.
        List<string> data = GetSongConfig.GetSongConfigData();
        int startereach = -1;
        for (int i = 0; i < data.Count; i++)
        {
            startereach = reStr.IndexOf(data[i]);
            if (startereach >= 0)
            {
                result = true;
                break;
            }
        }
        return result;
    }
}
