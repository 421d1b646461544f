/*
 * Owns two loading displays: a LoadingView created in Init and a progress-bar form opened
 * separately. Init subscribes UpdateProgress to LOADING_UPDATE_PROGRESS, which copies each float
 * into the bar image's fillAmount. CloseLoadingForm closes whichever of the two exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingSystem : Singleton<LoadingSystem>
{
    public static string LOADING_PATH = "UGUI/Form/System/LoadingSystem/LoadingUIForm";

    public const string LOADING_BAR_PATH = "UGUI/Form/System/LoadingSystem/LoadingBar";

    //加载界面
    private LoadingView m_loadingView = null;
    private UIFormScript m_barUIForm = null;

    private Image m_barImage = null;

    public override void Init()
    {
        base.Init();

        m_loadingView = new LoadingView();

        Singleton<EventRouter>.GetInstance().AddEventHandler<float>("LOADING_UPDATE_PROGRESS", UpdateProgress);
    }

    public override void UnInit()
    {
        base.UnInit();

        Singleton<EventRouter>.GetInstance().RemoveEventHandler<float>("LOADING_UPDATE_PROGRESS", UpdateProgress);
    }

    //打开加载界面
    public void OpenLoadingFom()
    {
        m_loadingView.Open();
    }

    public void OpenLoadingBarForm()
    {
        m_barUIForm = Singleton<UIManager>.GetInstance().OpenForm(LoadingSystem.LOADING_BAR_PATH, false, true);

        // The image must sit at Bar/sloder in the bar prefab. Until it is found, UpdateProgress
        // ignores progress events.
        m_barImage = m_barUIForm.transform.Find("Bar/sloder").gameObject.GetComponent<Image>();
    }

    //关闭加载界面
    public void CloseLoadingForm()
    {
        if (m_loadingView != null)
        {
            m_loadingView.Close();
        }

        if (m_barUIForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_barUIForm);
        }
    }

    private void UpdateProgress(float progress)
    {
        if(m_barImage == null)
        {
            return;
        }

        // Unity clamps fillAmount to 0–1, so 0.25 fills a quarter of the bar.
        m_barImage.fillAmount = progress;
    }
}
