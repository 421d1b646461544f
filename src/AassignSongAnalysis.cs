/*
 * Pulls the phrase that sits between a leading cue and a trailing cue in spoken text. Punctuation
 * and whitespace are removed first, then the Before and Later lists of voice config 50001 are
 * searched, and the slice between the two cues is returned through the out parameter.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;
using C_Framework;

public static class AassignSongAnalysis
{
    public static bool Analysis(string _str , out string _analysisStr)
    {
        string p ="\\p{P}|\\s";
        _analysisStr = string.Empty;
        string inputStr = Regex.Replace(_str, p, string.Empty, RegexOptions.IgnoreCase);
        VoiceConfig _voice = GetVoiceConfig.GetVoiceConfigData(50001);
        
        int _forwardIndex = -1;
        int _laterIndex = -1;

        // Before entries are ordered longest first, so the first hit is the longest matching cue,
        // and the slice starts right after it.
        int _startIndex = -1;
        for (int i = 0; i < _voice.m_BeforeList.Count; i++)
        {
            _forwardIndex = inputStr.IndexOf(_voice.m_BeforeList[i]);
            if(_forwardIndex > -1)
            {
                _startIndex = _forwardIndex + _voice.m_BeforeList[i].Length;
                break;
            }
        }

        List<int> getlastIndex = new List<int>();
        // Only the first Later entry that occurs in the text is kept, taken at its last position.
        for (int i = 0; i < _voice.m_LaterList.Count; i++)
        {
            _laterIndex = inputStr.LastIndexOf(_voice.m_LaterList[i]);            
            if (_laterIndex > -1)
            {
                getlastIndex.Add(_laterIndex);
                break;
            }
        }
        if (getlastIndex.Count > 0)
        {
            List<int> index = new List<int>();
            for (int j = 0; j < getlastIndex.Count; j++)
            {
                if (getlastIndex[j] > _startIndex)
                {
                    index.Add(getlastIndex[j]);
                }
            }
            _laterIndex = Mathf.Max(index.ToArray());
        }

        if (_forwardIndex > -1)
        {

            // Characters from the trailing cue to the end are cut off. If there is no trailing
            // cue, or it lies before the start, nothing is cut. Example: "playsunshineplease" with
            // Before "play" and Later "please" gives start 4, later 12, cut 6, length 8, and the
            // result "sunshine".
            int _lastIndex = inputStr.Length - _laterIndex;

            if (_laterIndex == -1 || _laterIndex < _startIndex)
            {
                _lastIndex = 0;
            }

            int lenght = inputStr.Length - _startIndex - _lastIndex;


            if (lenght > 0)
            {
                _analysisStr = inputStr.Substring(_startIndex, lenght);
                return true;
            }
        }
        return false;
    }
}
