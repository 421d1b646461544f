/*
 * Collects a baby's name, birthday and sex and posts them as the profile for the current baby ID.
 * The birthday picker writes the date straight into the label, and Confirm sends that label text
 * as the birthday. On a successful reply the server's values are copied into Game.PlayerData. The
 * panel closes right after the request is sent, so the reply's tip appears after the panel is
 * gone.
 */
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using LitJson;

/// <summary>
/// 个人信息设置界面
/// </summary>
public class UI_InfomationSetting : C_BaseUI
{
    [SerializeField]
    private InputField m_InputField_Name;
    [SerializeField]
    private Text m_Text_Birthday;
    [SerializeField]
    private Button m_Button_Birthday;
    [SerializeField]
    private Toggle m_Toggle_Man;

    /// <summary>
    /// 选择生日
    /// </summary>
    public void SelectBirthday()
    {
        // A date after today, where CompareTo returns 1, is replaced by today's date in yyyy/MM/dd
        // form, while other picks show in yyyy-MM-dd form.
        C_MonoSingleton<NativePicker>.Instance().ShowDatePicker(m_Button_Birthday.gameObject, System.DateTime.Now, delegate (long val)
        {
            string currentTime = C_DateTime.ConvertToDateTime(val).ToString("yyyy-MM-dd");

            System.DateTime _dtNow = System.Convert.ToDateTime(currentTime);
            int _timeDiff = _dtNow.CompareTo(System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy/MM/dd")));

            // 超过了当前时间
            if (_timeDiff == 1)
            {
                m_Text_Birthday.text = System.DateTime.Now.ToString("yyyy/MM/dd");
            }
            else
            {
                m_Text_Birthday.text = currentTime;
            }
        }, delegate ()
        {

        });
    }
    /// <summary>
    /// 确认
    /// </summary>
    public void Confirm()
    {
        // 检测昵称
        string _nickname = m_InputField_Name.text;
        if (string.IsNullOrEmpty(_nickname))
        {
            Tips.Create("LOACAL_INFOMATIONSETTING_NO_NICKNAME");
            return;
        }

        BabyInfo _babyInfo = new BabyInfo();
        _babyInfo.name = _nickname;
        _babyInfo.babyId = Game.PlayerData.BabyID;
        // Whatever the label holds is sent, including its starting text if no date was picked.
        _babyInfo.birth = m_Text_Birthday.text;
        // Only the man toggle is read: on gives 1, off gives 2.
        if (m_Toggle_Man.isOn)
        {
            _babyInfo.sex = 1;
        }
        else
        {
            _babyInfo.sex = 2;
        }

        string _url = HttpRequestConfig.Host + "/api/babies";

        // Unlike UI_BabyFile.Save, the body is passed as a JSON string rather than as UTF-8 bytes.
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(_url, _babyInfo.ToJson(), delegate (string result)
        {
            try
            {
                string _code = C_Json.GetJsonKeyString(result, "code");
                if (_code == "0")
                {
                    JsonData _jsonResultData = C_Json.GetJsonKeyJsonData(result, "data");

                    // 赋值
                    Game.PlayerData.Nickname = C_Json.GetJsonKeyString(_jsonResultData, "name");
                    Game.PlayerData.Birthday = C_Json.GetJsonKeyString(_jsonResultData, "birth");
                    Game.PlayerData.Sex = C_Json.GetJsonKeyInt(_jsonResultData, "sex");
                    Game.PlayerData.BabyID = C_Json.GetJsonKeyString(_jsonResultData, "babyId");
                    Game.PlayerData.AccountID = C_Json.GetJsonKeyString(_jsonResultData, "accountId");

                    // 上传宝贝档案成功
                    Tips.Create("LOACAL_INFOMATIONSETTING_SUCCESSFUL");
                }
                else
                {
                    // 上传宝贝档案失败
                    Tips.Create("LOACAL_INFOMATIONSETTING_FAILURE");
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message);

                // 上传宝贝档案失败
                Tips.Create("LOACAL_INFOMATIONSETTING_FAILURE");
            }
        });

        // Runs immediately, without waiting for the reply handled above.
        CloseUI();
    }


}
