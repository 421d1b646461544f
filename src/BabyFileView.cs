/*
 * Builds and drives the baby profile form: OpenUIForm finds every widget by path and ties each
 * button to a click event ID, so it must run before any other method here. Sex is chosen in two
 * steps: the toggles write a pending value, the confirm button commits it to m_CurSex and the
 * label, and cancel puts back the value remembered at the last save. Age comes from an SDK
 * calendar via OnAge, and SetAge receives the picked date. OnSave and OnModificationBabyInfo turn
 * m_CurSex into a numeric code and send it through GameDataCenter when bound, otherwise they raise
 * a prompt. OnRefreshBaby fills the widgets from a BabyInfo and chooses between the Save and
 * Modification buttons.
 */
using UnityEngine;
using UnityEngine.UI;


public class BabyFileView
{
    private string name;
    private string age;
    /// <summary>
    /// Holds the sex text as of the last OnSave; OnBabySexCanel restores the label from it.
    /// </summary>
    private string sex;

    private UIFormScript m_uiForm;
    GameObject m_SaveBtn;
    InputField m_InputName;


    GameObject m_AgeBtn;
    GameObject m_SexBtn;
    GameObject m_SexPanel;

    Toggle m_SexManToggle;
    Toggle m_SexWomanToggle;
    /// <summary>
    /// Committed sex choice, either "男", "女" or null/empty; it decides the code sent on save or
    /// modify (1, 2, otherwise 0).
    /// </summary>
    string m_CurSex;
    /// <summary>
    /// Pending choice written by the toggles while the sex panel is open; only OnBabySexAffirm
    /// copies it into m_CurSex.
    /// </summary>
    string m_tempSex;

    /// <summary>
    /// Birth text sent with save and modify requests; set from BabyInfo.birth in RestBabyInfo or
    /// from the picked date in SetAge.
    /// </summary>
    string m_CurAge;
    string m_tempAge;

    public GameObject m_SexCanelBtn;
    public GameObject m_SexAffirmBtn;


    public Text m_AgeText; 
    public Text m_SexText; 

    public GameObject m_Text_AgeDesc; 
    public GameObject m_Text_SexDesc;

    //提示
    public GameObject m_TitlePanel;
    public Text m_TitleText;
    public GameObject m_TitleExitBtn;


    //修改
    public GameObject m_ModificationBtn;



    /// <summary>
    /// Set when saving is refused for lack of binding, so that closing the prompt in OnTitleExit
    /// switches to the account tab; cleared on every exit.
    /// </summary>
    public bool isGotoAccountView = false;



    /// <summary>
    /// The paths below must match the form's hierarchy, since a failed Find returns null and the
    /// following .gameObject call throws.
    /// </summary>
    public void OpenUIForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(
            "UGUI/Form/System/Lobby/BabyFileUIForm", false, true);


        m_SexPanel = m_uiForm.transform.Find("SexPanel").gameObject;
        m_SexCanelBtn = m_uiForm.transform.Find("SexPanel/CancelButton").gameObject;
        m_SexAffirmBtn = m_uiForm.transform.Find("SexPanel/CompleteButton").gameObject;

        m_TitlePanel = m_uiForm.transform.Find("Panel").gameObject;
        m_TitleText = m_TitlePanel.transform.Find("TitleImage/Text").gameObject.GetComponent<Text>();
        m_TitleExitBtn = m_TitlePanel.transform.Find("TitleImage/Button").gameObject;

        m_SaveBtn = m_uiForm.transform.Find("Button_Save").gameObject;
        m_ModificationBtn = m_uiForm.transform.Find("Button_Modification").gameObject;
        m_AgeBtn = m_uiForm.transform.Find("Age/Button_Age").gameObject;
        m_SexBtn = m_uiForm.transform.Find("Sex/Button_Sex").gameObject;

        m_Text_AgeDesc = m_uiForm.transform.Find("Age/Text_AgeDesc").gameObject; 
        m_Text_SexDesc = m_uiForm.transform.Find("Sex/Text_SexDesc").gameObject;


        m_AgeText = m_uiForm.transform.Find("Age/AgeText").gameObject.GetComponent<Text>(); 
        m_SexText = m_uiForm.transform.Find("Sex/SexText").gameObject.GetComponent<Text>(); 

        m_SexManToggle = m_uiForm.transform.Find("SexPanel/ToggleGroup/ToggleMan").gameObject.GetComponent<Toggle>();
        m_SexWomanToggle = m_uiForm.transform.Find("SexPanel/ToggleGroup/ToggleWoman").gameObject.GetComponent<Toggle>();
        // The toggles only record a pending choice; nothing is committed until the confirm button
        // is clicked.
        m_SexManToggle.onValueChanged.AddListener(OnMan);
        m_SexWomanToggle.onValueChanged.AddListener(OnWoman);

        m_InputName = m_uiForm.transform.Find("Name/InputField_Name").gameObject.GetComponent<InputField>();

        UIEventScript SaveBtnListener = m_SaveBtn.GetComponent<UIEventScript>();
        UIEventScript AgeBtnListener = m_AgeBtn.GetComponent<UIEventScript>();
        // This listener is on m_SexBtn, the button that opens the sex panel (event
        // Lobby_Baby_Sex), not on the confirm button.
        UIEventScript SexAffirmListener = m_SexBtn.GetComponent<UIEventScript>();

        UIEventScript SexCanelListener = m_SexCanelBtn.GetComponent<UIEventScript>();
        UIEventScript SexAffirmatListener = m_SexAffirmBtn.GetComponent<UIEventScript>();

        UIEventScript TitleExitBtnListener = m_TitleExitBtn.GetComponent<UIEventScript>();

        UIEventScript ModificationBtnListener = m_ModificationBtn.GetComponent<UIEventScript>();
        


        //定义事件, 与事件监听器结合
        SaveBtnListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Baby_Save);
        AgeBtnListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Baby_Age);
        SexAffirmListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Baby_Sex);

        SexCanelListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_BabySexCanel);
        SexAffirmatListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_BabySexAffirm);

        TitleExitBtnListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_BabyTitleExit);
        ModificationBtnListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_ModificationBabyInfo);

       
    }

    /// <summary>
    /// Updates only the committed state, not the widgets; null returns early, and a sex code other
    /// than 1 or 2 leaves m_CurSex as it was.
    /// </summary>
    public void RestBabyInfo(BabyInfo babyInfo)
    {
        Debug.LogError("kkkkkkk  :" + babyInfo);
        if (babyInfo == null)
        {
            return;
        }

        if (babyInfo.sex == 1)
        {
            m_CurSex = "男";
        }
        else if (babyInfo.sex == 2)
        {
            m_CurSex = "女";
        }


        m_CurAge = babyInfo.birth;
    }

    public void CloseUIForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }

        m_uiForm = null;
    }
    /// <summary>
    /// Needs a form from OpenUIForm, since CloseUIForm sets m_uiForm to null.
    /// </summary>
    public void ShowUI(bool value)
    {
        m_uiForm.gameObject.SetActive(value);
    }

    public void OnAge()
    {
        // Only asks the SDK to show a calendar; the chosen date comes back through SetAge.
        Singleton<SDKManager>.GetInstance().SendCalendar();
    }

    /// <summary>
    /// Hides the placeholder and makes the chosen date both the label and m_CurAge, so the next
    /// save or modify request sends it.
    /// </summary>
    public void SetAge(string birth)
    {
        m_Text_AgeDesc.SetActive(false);
        m_AgeText.text = birth;
        m_CurAge = m_AgeText.text;
        Debug.LogError("//设置为选择的日期   :" + m_CurAge + "   2 " + m_AgeText.text +"  3  " + birth);
    }




    /// <summary>
    /// Pre-selects the toggle matching m_CurSex; setting isOn to a new value also fires that
    /// toggle's listener, which refills m_tempSex. With no committed choice the toggles keep their
    /// state.
    /// </summary>
    public void OnSex()
    {
        m_SexPanel.SetActive(true);

        if (!string.IsNullOrEmpty(m_CurSex) && m_CurSex.Equals("男"))
        {
            m_SexManToggle.isOn = true;
        }
        else if (!string.IsNullOrEmpty(m_CurSex) && m_CurSex.Equals("女"))
        {
            m_SexWomanToggle.isOn = true;
        }
    }

    public void OnSave()
    {
        //保存信息

        if (GameDataCenter.GetInstance().m_isBinding)
        {
             // The request is refused only when name, sex and age are all empty; any one filled
             // field is enough to submit.
             if (string.IsNullOrEmpty(m_InputName.text) && string.IsNullOrEmpty(m_CurSex) && string.IsNullOrEmpty(m_AgeText.text))
            {
                OpenTitle("输入信息");
                return;
            }

             // "男" is sent as 1, "女" as 2, anything else, including no choice, as 0. Example:
             // after picking "女" the request carries 2 and the current m_CurAge.
             if (m_CurSex == "男")
             {
                GameDataCenter.GetInstance().ResquestSubmitBabyInfo(m_InputName.text, 1, m_CurAge);
             }
             else if (m_CurSex == "女")
             {
                GameDataCenter.GetInstance().ResquestSubmitBabyInfo(m_InputName.text, 2, m_CurAge);
             }
             else
             {
                GameDataCenter.GetInstance().ResquestSubmitBabyInfo(m_InputName.text, 0, m_CurAge);
             }


            // Remembered as the baseline that OnBabySexCanel puts back on the label.
            this.sex = m_CurSex;
        }
        else
        {

            OpenTitle("请先登录");
            isGotoAccountView = true;
           
        }

    }

    /// <summary>
    /// Same sex-to-code mapping as OnSave, but with no empty-field check and without updating the
    /// saved sex baseline.
    /// </summary>
    public void OnModificationBabyInfo()
    {
        if (GameDataCenter.GetInstance().m_isBinding)
        {
            
                Debug.LogError("GameDataCenter.GetInstance().RequestModificationBabyInfo();   2222222" + m_CurSex + "    :" + m_CurAge);
            

                if (m_CurSex == "男")
                {
                    Debug.LogError("GameDataCenter.GetInstance().RequestModificationBabyInfo(m_InputName.text, 1, m_CurAge);   11111111" + m_CurAge);
                    GameDataCenter.GetInstance().RequestModificationBabyInfo(m_InputName.text, 1, m_CurAge);
                }
                else if (m_CurSex == "女")
                {
                    GameDataCenter.GetInstance().RequestModificationBabyInfo(m_InputName.text, 2, m_CurAge);
                }
                else
                {
                    GameDataCenter.GetInstance().RequestModificationBabyInfo(m_InputName.text, 0, m_CurAge);
                }

        }
        else
        {
             OpenTitle("请先登录");
            
        }
    }




    /// <summary>
    /// Shared prompt panel; it stays visible until OnTitleExit hides it.
    /// </summary>
    public void OpenTitle(string strTitle)
    {
        m_TitlePanel.SetActive(true);
        m_TitleText.text = strTitle;
    }

    /// <summary>
    /// The argument is not used; after a save the form swaps the Save button for the Modification
    /// button.
    /// </summary>
    public void OnSaveBabyInfo(BabyInfo babyInfo)
    {
        OpenTitle("保存成功");
        m_SaveBtn.SetActive(false);
        m_ModificationBtn.SetActive(true);
    }


    /// <summary>
    /// Fills the widgets only; m_CurSex and m_CurAge are set separately by RestBabyInfo.
    /// </summary>
    public void OnRefreshBaby(BabyInfo babyInfo)
    {
        if (babyInfo == null)
        {
            return;
        }

        m_InputName.text = babyInfo.name;

        m_Text_AgeDesc.SetActive(false);
        if (string.IsNullOrEmpty(babyInfo.birth))
        {
            // An empty birth shows the placeholder instead of a date.
            m_AgeText.text = null;
            m_Text_AgeDesc.SetActive(true);
        }
        else
        {
            m_AgeText.text = babyInfo.birth;
            m_Text_AgeDesc.SetActive(false);
        }


        m_SexPanel.SetActive(false);
        if (babyInfo.sex == 1)
        {
            m_SexText.text = "男";
            m_Text_SexDesc.SetActive(false);
        }
        else if (babyInfo.sex == 2)
        {
            m_SexText.text = "女";
            m_Text_SexDesc.SetActive(false);
        }
        else
        {
            // Any sex code other than 1 or 2 clears the label and shows the placeholder.
            m_Text_SexDesc.SetActive(true);
            m_SexText.text = null;
        }


        // Save is offered only when all three shown fields are empty; otherwise Modification is.
        // Example: name empty, sex 2, birth empty fills the sex label, so Modification shows.
        if (string.IsNullOrEmpty(m_InputName.text) && string.IsNullOrEmpty(m_SexText.text) && string.IsNullOrEmpty(m_AgeText.text))
        {
            m_SaveBtn.SetActive(true);
            m_ModificationBtn.SetActive(false);
        }
        else
        {
            m_SaveBtn.SetActive(false);
            m_ModificationBtn.SetActive(true);
        }

    }


    public void OnTitleExit()
    {
        m_TitlePanel.SetActive(false);

        // Only a prompt raised by a refused save sets this flag; turning the account toggle on
        // makes FamilyCenterView.AccountManagerToggle show the account view.
        if (isGotoAccountView)
        {
            Singleton<LobbySystem>.GetInstance().m_FamilyCenterView.m_AccountManagerToggle.isOn = true;
        }

        isGotoAccountView = false;
    }

    public void OnMan(bool value)
    {
        m_tempSex = "男";
    }
    public void OnWoman(bool value)
    {
        m_tempSex = "女";
    }

    /// <summary>
    /// Discards the pending choice; the label goes back to the sex from the last save, or stays as
    /// it is if nothing has been saved.
    /// </summary>
    public void OnBabySexCanel()
    {
        m_SexPanel.SetActive(false);
        
        if (!string.IsNullOrEmpty(sex))
        {
            m_Text_SexDesc.SetActive(false);
            m_SexText.text = sex;
            m_SexText.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Commits the pending choice; when m_tempSex is empty the label is left unchanged.
    /// </summary>
    public void OnBabySexAffirm()
    {
        m_SexPanel.SetActive(false);
        m_CurSex = m_tempSex;

        if (!string.IsNullOrEmpty(m_CurSex))
        {
            m_Text_SexDesc.SetActive(false);
            m_SexText.text = m_CurSex;
            m_SexText.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Clears the shown fields and shows both placeholders, while m_CurSex, m_CurAge and the saved
    /// sex keep their values.
    /// </summary>
    public void ResetUIForm()
    {
        m_InputName.text = null;

        m_Text_AgeDesc.SetActive(true);
        m_AgeText.text = null;

        m_Text_SexDesc.SetActive(true);
        m_SexText.text = null;

        m_ModificationBtn.SetActive(true);
        m_SaveBtn.SetActive(true);
    }
}
