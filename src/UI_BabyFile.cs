/*
 * Shows and edits the baby profile for the current account: name, birthday shown as an age, and
 * sex. Every start and show fetches the profile from the server into Game.PlayerData and, if one
 * exists, redraws the fields through RefreshUI. The birthday picker and RefreshUI both go through
 * UpdateAge, which stores the date in m_strBirthday and writes the age text. Save posts the name,
 * that stored date and the toggled sex, then copies the server's reply into Game.PlayerData.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using LitJson;

/// <summary>
/// 个人信息设置界面
/// </summary>
public class UI_BabyFile : C_BaseUI
{
    [SerializeField]
    private InputField m_InputField_Name;
    [SerializeField]
    private Text m_Text_Age;
    [SerializeField]
    private Button m_Button_Age;
    [SerializeField]
    private Toggle m_Toggle_Man;
    [SerializeField]
    private Toggle m_Toggle_Woman;

    /// <summary>
    /// Holds the birthday that Save sends. RefreshUI sets it from player data, the picker sets it
    /// through UpdateAge, and it is empty when no birthday is known.
    /// </summary>
    private string m_strBirthday = string.Empty;

    protected override void OnStart()
    {
        RequestPlayerInfo();
    }

    protected override void OnShow()
    {
        RequestPlayerInfo();
    }

    /// <summary>
    /// C_HttpGet.GetData turns the account ID into a query suffix that is appended to the URL. The
    /// reply is a list with total and rows, not the code/data shape used by the POST calls.
    /// </summary>
    void RequestPlayerInfo()
    {
        //正式
        string _url = HttpRequestConfig.Host + "/api/babies";
        Dictionary<string, string> _paramters = new Dictionary<string, string>();
        _paramters.Add("accountId", Game.PlayerData.AccountID);
        string _data = C_HttpGet.GetData("params", _paramters);
        _url += _data;

        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpGet(_url, delegate(string result)
        {
            try
            {
                JsonData _jsonResultData = JsonMapper.ToObject(result);

                // 为0 ,没有创建这个宝贝
                if (_jsonResultData["total"].ToString() == "0")
                {
                    // With no profile on the server the fields are left untouched, so anything
                    // already on screen stays.
                    return;
                }
                else
                {
                    // 为 1，说明这个账户下已经创建 这个宝贝
                    Game.PlayerData.BabyID = _jsonResultData["rows"][0]["babyId"].ToString();
                    Game.PlayerData.Nickname = _jsonResultData["rows"][0]["name"].ToString();
                    // Only the first row is read. A sex value that is not an integer throws into
                    // the catch after the ID and name have already been stored.
                    Game.PlayerData.Sex = int.Parse(_jsonResultData["rows"][0]["sex"].ToString());
                    Game.PlayerData.Birthday = _jsonResultData["rows"][0]["birth"].ToString();

                    RefreshUI();
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message);
            }
        });
    }

    void RefreshUI()
    {
        string _nickname = Game.PlayerData.Nickname;
        // An empty stored name does not clear the input, so text typed earlier survives a refresh.
        if (!string.IsNullOrEmpty(_nickname))
        {
            m_InputField_Name.text = _nickname;
        }

        m_strBirthday = Game.PlayerData.Birthday;
        if (string.IsNullOrEmpty(m_strBirthday))
        {
            m_strBirthday = string.Empty;
            m_Text_Age.text = C_Localization.GetLocalization("LOACAL_NO_SETTING");
        }
        else
        {
            UpdateAge(m_strBirthday);
        }

        int _sex = Game.PlayerData.Sex;
        // Any value other than 1, including an unset 0, selects the woman toggle.
        if (_sex == 1)
        {
            m_Toggle_Man.isOn = true;
        }
        else
        {
            m_Toggle_Woman.isOn = true;
        }
    }
    /// <summary>
    /// 选择生日
    /// </summary>
    public void SelectBirthday()
    {
        // The picked value is reduced to a date-only string and compared with today. CompareTo
        // returns 1 for a later date, which is replaced by today, so picking tomorrow shows an age
        // of 0 days.
        C_MonoSingleton<NativePicker>.Instance().ShowDatePicker(m_Button_Age.gameObject, System.DateTime.Now, delegate (long val)
        {
            string currentTime = C_DateTime.ConvertToDateTime(val).ToString("yyyy-MM-dd");

            System.DateTime _dtNow = System.Convert.ToDateTime(currentTime);
            int _timeDiff = _dtNow.CompareTo(System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy/MM/dd")));

            // 超过了当前时间
            if (_timeDiff == 1)
            {
                UpdateAge(System.DateTime.Now.ToString("yyyy/MM/dd"));
            }
            else
            {
                UpdateAge(currentTime);
            }
        }, delegate ()
        {

        });
    }
    /// <summary>
    /// 保存
    /// </summary>
    public void Save()
    {
        // 检测昵称, string.Empty 等于 ""
        string _nickname = m_InputField_Name.text;
        // The name is the only required field; an empty birthday is sent as an empty string.
        if (string.IsNullOrEmpty(_nickname))
        {
            // 看来你还没有告诉我你的昵称哦～ 
            Tips.Create("LOACAL_INFOMATIONSETTING_NO_NICKNAME");
            return;
        }

        BabyInfo _babyInfo = new BabyInfo();
        _babyInfo.name = _nickname;
        _babyInfo.babyId = Game.PlayerData.BabyID;
        _babyInfo.birth = m_strBirthday;
        // Sex is sent as 1 for man and 2 otherwise, which RefreshUI reads back through its test
        // for 1.
        if (m_Toggle_Man.isOn)
        {
            _babyInfo.sex = 1;
        }
        else
        {
            _babyInfo.sex = 2;
        }

        string _url = HttpRequestConfig.Host + "/api/babies";
        byte[] _bytes = System.Text.Encoding.UTF8.GetBytes(_babyInfo.ToJson());
        // The body goes out as UTF-8 bytes. On code "0" the reply, not the local input, becomes
        // the stored profile, including the account ID; the visible fields are not redrawn here.
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(_url, _bytes, delegate (string result)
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
    }

    /// <summary>
    /// Works on the absolute gap between birthday and now, so the direction of the difference does
    /// not matter.
    /// </summary>
    private void UpdateAge(string birthday)
    {
        // An empty date leaves both the stored birthday and the label unchanged.
        if (string.IsNullOrEmpty(birthday))
        {
            return;
        }

        m_strBirthday = birthday;

        System.TimeSpan dataTimeBirthday = new System.TimeSpan(C_DateTime.ConvertToDateTime(birthday).Ticks);  //生日
        System.TimeSpan dataTimeNow = new System.TimeSpan(System.DateTime.Now.Ticks);                        //当前时间

        //dtBirthday 减去 dtNow 所得到的差值   
        System.TimeSpan age = dataTimeBirthday.Subtract(dataTimeNow).Duration();
        //几年
        int year = age.Days / 365;
        //几个月
        int month = age.Days % 365;

        // From one year on, over half a year beyond the whole years shows the half-year text; e.g. 1.6 years = 584
        // days, 219 left, shows "1 and a half".
        if (year > 0 && month > 182)
        {
            m_Text_Age.text = string.Format(C_Localization.GetLocalization("LOACAL_BABYFILE_AGE_HALF"), year);
        }
        else if (year > 0)
        {
            // For example, 400 days gives year 1 with 35 days over. That is not past 182, so the
            // whole-year text shows 1.
            m_Text_Age.text = string.Format(C_Localization.GetLocalization("LOACAL_BABYFILE_AGE"), year);
        }
        else
        {
            // Under a year, month holds the leftover days. For 75 days mouth is 2, so the month
            // text shows 2; for 20 days mouth is 0, so the day text shows 20.
            int mouth = month / 30;
            if (mouth > 0)
            {
                m_Text_Age.text = string.Format(C_Localization.GetLocalization("LOACAL_BABYFILE_AGE_MONTH"), mouth);
            }
            else
            {
                m_Text_Age.text = string.Format(C_Localization.GetLocalization("LOACAL_BABYFILE_AGE_DAY"), month);
            }
        }
    }
}
