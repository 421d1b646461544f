/*
 * Shows a single scene picture that changes with the daily plan. OpenUIForm opens the form and
 * caches its Image_Scene component, which ChangeDailyPlan needs before it is called. Each plan
 * value maps to a sprite name. ChangeSceneImage looks that name up in a sprite atlas fetched from
 * the ResourceManager on every call.
 */
using UnityEngine;
using UnityEngine.UI;
public class RedHatOneView
{
    private UIFormScript m_uiForm;

    private GameObject m_DayBtn;
    private GameObject m_NightBtn;
    /// <summary>
    /// Set in OpenUIForm; ChangeSceneImage writes to it, so it needs the form to be open first.
    /// </summary>
    private Image m_SceneIma;

    private Sprite mTargetSprite;

    public RedHatOneView() { }

    public void OpenUIForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/RedHat/RedHatOneUIForm", true, true);
        m_SceneIma = m_uiForm.transform.Find("Image_Scene").gameObject.GetComponent<Image>();
        ClockControll.SetHourPosition();
    }
    public void CloseUIForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
        // Clearing the field makes a second CloseUIForm a no-op.
        m_uiForm = null;
    }

    public void ChangeDailyPlan(DailyPlan dailyPlan)
    {
        switch (dailyPlan)
        {
            // Breakfast and Lunch share one sprite. Plan values with no case leave the current
            // picture as it is.
            case DailyPlan.Breakfast:
                ChangeSceneImage("chiwufan");
                break;
            case DailyPlan.Lunch:
                ChangeSceneImage("chiwufan");
                break;
            case DailyPlan.AfterSchool:
                ChangeSceneImage("fangxue");
                break;
            case DailyPlan.ReadBook:
                ChangeSceneImage("kanshu");
                break;
            case DailyPlan.GetUp:
                ChangeSceneImage("qichuangheshuijiao");
                break;
            case DailyPlan.Sleep:
                ChangeSceneImage("yishuijiao");
                break;
            case DailyPlan.TakeClass:
                ChangeSceneImage("shangke");
                break;
            case DailyPlan.OutdoorActivity:
                ChangeSceneImage("shiwaihuodong");
                break;
            case DailyPlan.MiddayRest:
                ChangeSceneImage("wuxiu");
                break;
            case DailyPlan.AfternoonTea:
                ChangeSceneImage("xiawucha");
                break;
            case DailyPlan.Dinner:
                ChangeSceneImage("chifan");
                break;
        }
    }

    private void ChangeSceneImage(string path)
    {
        // The atlas is requested again on each change rather than kept in a field.
        UnityEngine.U2D.SpriteAtlas atlas = Singleton<ResourceManager>.GetInstance().GetResource("UGUI/Atlas/RedHat/RedHatAtlas_02", typeof(UnityEngine.U2D.SpriteAtlas), enResourceType.UISprite, false, false).content as UnityEngine.U2D.SpriteAtlas;
        // If the atlas or the named sprite is missing, the image keeps its previous sprite instead
        // of going blank.
        if (atlas != null)
        {
            Sprite sprite = atlas.GetSprite(path);
            if (sprite != null)
            {
                m_SceneIma.sprite = sprite;
            }
        }
    }
}
