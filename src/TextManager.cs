/*
 * Looks up fixed interface strings by key. A key that is not in the table comes back unchanged,
 * e.g. GetText("Foo") returns "Foo".
 */
using System.Collections.Generic;

/// <summary>
/// 界面公用文字，按键取文字；没有的键原样返回。
/// </summary>
public class TextManager : Singleton<TextManager>
{
    private Dictionary<string, string> m_texts = new Dictionary<string, string>
    {
        { "Common_Confirm", "确定" },
        { "Common_Cancel", "取消" },
        { "Common_MsgBox_Title", "提示" },
    };

    public string GetText(string key)
    {
        string text;
        return m_texts.TryGetValue(key, out text) ? text : key;
    }
}
