/*
 * Loads the Main scene without activating it. It activates the scene only once both the load has
 * finished and five seconds have passed, whichever comes last.
 */
using C_Framework;
using UnityEngine;

public class StartScene : MonoBehaviour
{
    private bool m_bCheckEnabled;
    private bool m_bLoadSceneDone;

    void Start()
    {
        C_MonoSingleton<C_SceneMgr>.Instance().LoadScene(
           "Main",
           false,
           LoadSceneDone);

        // Invoke finds the method by name, so renaming BeginCheck stops this call without a
        // compile error.
        Invoke("BeginCheck", 5f);
    }

    void Update()
    {
        if (m_bCheckEnabled && m_bLoadSceneDone)
        {
            C_MonoSingleton<C_SceneMgr>.Instance().ActivationScene();
        }
    }

    void BeginCheck()
    {
        m_bCheckEnabled = true;
    }

    void LoadSceneDone(Object param, params object[] paramList)
    {
        m_bLoadSceneDone = true;
    }
}
