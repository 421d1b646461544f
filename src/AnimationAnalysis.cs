/*
 * Matches normalized spoken text against the question phrases of config 50001. On the first hit it
 * sends a "TriggerAnimation" event carrying that config on the Helper channel and returns true;
 * otherwise it returns false.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using C_Framework;

public class AnimationAnalysis
{
    public static bool Analysis(string _str)
    {
        string p = "\\p{P}|\\s";//匹配标点符号 
        string inputStr = Regex.Replace(_str, p, string.Empty, RegexOptions.IgnoreCase);
        // The text is upper-cased, so Latin letters in configured phrases only match if they are
        // upper case too.
        inputStr = inputStr.ToUpper();//字符大写
        bool _isParse = false;

        List<QuestionConfig> _v_Config  = GetQuestionConfig.GetQuestionConfigData(50001);
        int k_index = -1;
        QuestionConfig _question_config = null;
        for(int i= 0; i < _v_Config.Count; i++)
        {
            for(int j = 0; j < _v_Config[i].m_QuestionList.Count; j++)
            {
                k_index = inputStr.IndexOf(_v_Config[i].m_QuestionList[j]);
                if (k_index >= 0) {
                    _question_config = _v_Config[i];
                    break;//先不管是什么类型，拿到第一个获取到的类型就直接播放动画
                }
            }
            // The inner break only leaves the phrase loop; this one stops scanning further
            // configs.
            if (k_index >= 0) { break; }
        }

        if (k_index >= 0) {
            if (_question_config != null) {
                inputStr = string.Empty;//清空questionStr内容
                C_EventHandler.SendEvent(C_EventChannel.Helper, "TriggerAnimation", _question_config);
                _isParse = true;
            }
        }



        return _isParse;
    }
}
