/*
 * Opens the start form at HomeStartSys.PREFAB_PATH through UIManager and caches it so repeated
 * Open calls reuse it. Close hands the form back to UIManager.
 */
using UnityEngine;
using Framework.Data;


//开始安全界面
public class HomeStartView
{
    private UIFormScript mForm = null;

    //----------------------------------------开始界面

    //开始界面 对象
    private GameObject mOjbStart = null;

    //-------------章节系统 控制

    //章节 对象
    private GameObject mObjChapter = null;

    private Animation mUIAnim = null;


    public HomeStartView()
    {
    }

    public void Open()
    {
        if(mForm == null)
        {
            mForm = Singleton<UIManager>.GetInstance().OpenForm(HomeStartSys.PREFAB_PATH, false, true);
        }

        if(mForm != null)
        {
        }

        // Reported on every Open, even when the cached form is reused.
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(enEventDefine.OpenHomeSafeMainUI);
    }

    public void Close()
    {
        Singleton<UIManager>.GetInstance().CloseForm(mForm);
    }
}
