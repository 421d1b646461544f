/*
 * Adds the stereo camera component to this camera object and builds its extra cameras at startup,
 * then copies the current eye separation, focus distance and quality into strings. While m_bDebug
 * is on, each GUI pass draws three text fields and sends any non-empty field back through the
 * component's static setters.
 */
using UnityEngine;

public class CAC_ExampleTest : MonoBehaviour {
	public bool m_bDebug = true;
    //先添加摄像机组件，在脚本里获取到必要值
    string m_strDOE = string.Empty;
    string m_strDOF = string.Empty;
    string m_strQuality = string.Empty;

    //add a camera always confirmed field of view
    private void Start()
    {
        gameObject.AddComponent<CAC_GlassesFree3D>().AddCamera();
        m_strDOE = CAC_GlassesFree3D.GetDistanceOfEyes().ToString();
        m_strDOF = CAC_GlassesFree3D.GetDistanceOfFocus().ToString();
        m_strQuality = CAC_GlassesFree3D.GetQuality().ToString();

    }
    private void OnGUI()
    {
        if (m_bDebug)
        {
            m_strDOE = GUI.TextField(new Rect(100, 100, 100, 50), m_strDOE);
            // This runs on every GUI event, not only after an edit; of the three values only
            // quality is clamped, to 0.1–1, by its setter.
            if(!string.IsNullOrEmpty(m_strDOE))
            {
                CAC_GlassesFree3D.SetDistanceOfEyes(float.Parse(m_strDOE));
            }
            m_strDOF = GUI.TextField(new Rect(100, 200, 100, 50), m_strDOF);
            if (!string.IsNullOrEmpty(m_strDOF))
            {
                CAC_GlassesFree3D.SetDistanceOfFocus(float.Parse(m_strDOF));
            }
            m_strQuality = GUI.TextField(new Rect(100, 300, 100, 50), m_strQuality);
            if (!string.IsNullOrEmpty(m_strQuality))
            {
                CAC_GlassesFree3D.SetQuality(float.Parse(m_strQuality));
            }
        }
    }

}
