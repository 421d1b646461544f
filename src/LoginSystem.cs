/*
 * Closes the splash and login forms when m_form tests true, then clears m_form; Init and UnInit
 * only call the base.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginSystem : Singleton<LoginSystem>
{
    public static string s_splashFormPath = "UGUI/Form/System/Login/Form_Splash.prefab";
    public static string s_loginFormPath = "UGUI/Form/System/Login/Form_Login.prefab";

    protected UIFormScript m_form = null;

    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
    }

    //关闭登录界面
    public void CloseLogin()
    {
        // Both forms are closed by their paths, not through m_form itself.
        if(m_form)
        {
            Singleton<UIManager>.GetInstance().CloseForm(LoginSystem.s_splashFormPath);
            Singleton<UIManager>.GetInstance().CloseForm(LoginSystem.s_loginFormPath);

            m_form = null;
        }
    }

}
