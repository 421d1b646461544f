/*
 * Opens the chapter canvas through UIManager and caches the form so later Open calls reuse it. It
 * also looks up the Button_Setting child, and Close hands the cached form back to UIManager.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 章节界面
/// </summary>
public class HomeChapterView
{
    private UIFormScript mForm = null;

    private GameObject mBtnSetting = null;

    public HomeChapterView()
    {
    }

    public void Open(HomeChapterUIType type)
    {
        if (mForm == null)
        {
            mForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/HomeSafe/ChapterCanvas", false, true);
        }

        if (mForm != null)
        {
            mBtnSetting = UITools.FindChild(mForm, "Button_Setting");
        }
    }

    public void Close()
    {
        Singleton<UIManager>.GetInstance().CloseForm(mForm);
    }
}
