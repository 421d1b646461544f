/*
 * Edits the rest settings: get-up and sleep times, plus two durations in minutes, a used time of
 * 15, 25, 45 or 60 and an avatar rest time of 3, 5, 8 or 15. Each time the UI is shown, it fetches
 * the saved settings over HTTP GET into Game.PlayerData and from there into the texts and toggles.
 * The time pickers and toggle handlers change only the texts on screen and the m_i fields. Nothing
 * reaches Game.PlayerData until Save posts the values and the server answers with code "0";
 * PlayerData is then overwritten from the reply.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using LitJson;

public class UI_Rest : C_BaseUI
{
    /// <summary>
    /// Minutes chosen with the used-time toggles; sent as runDuration by Save.
    /// </summary>
    private int m_iUsedTime;
    /// <summary>
    /// Minutes chosen with the avatar-rest toggles; sent as stopDuration by Save.
    /// </summary>
    private int m_iAvatarRestTime;

    #region Unity Inspector Component

    [UnityEngine.SerializeField]
    private UnityEngine.UI.Text[] m_LocalTextVector;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_UsedTime_15min;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_UsedTime_25min;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_UsedTime_45min;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_UsedTime_60min;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_AvatarRestTime_3min;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_AvatarRestTime_5min;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_AvatarRestTime_8min;
    [UnityEngine.SerializeField]
    private Toggle m_Toggle_AvatarRestTime_15min;
    [UnityEngine.SerializeField]
    private Text m_Text_GetUpTime;
    [UnityEngine.SerializeField]
    private Text m_Text_SleepTime;
    #endregion

    #region C_BaseUI override
    protected override void OnStart()
    {
        // Each label's current text is passed as the argument to the localized format string, so
        // running this a second time would format text that is already formatted.
        foreach(Text text in m_LocalTextVector)
        {
            text.text = string.Format(C_Localization.GetLocalization("LOACAL_REST_MIN"), text.text);
        }
    }

    protected override void OnShow()
    {
        RequestRestTime();
    }

    #endregion

    #region Request And Refresh
    private void RequestRestTime()
    {
        string url = HttpRequestConfig.Host + "/api/eyeshieldSets";

        Dictionary<string, string> param = new Dictionary<string, string>();
        param.Add("accountId", Game.PlayerData.AccountID);
        param.Add("babyId", Game.PlayerData.BabyID);
        string paramStr = C_HttpGet.GetData("params", param);
        url += paramStr;
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpGet(url, delegate (string result)
        {
            try
            {
                JsonData jdData = JsonMapper.ToObject(result);
                // A total of "0" means there are no saved settings, and PlayerData and the UI stay
                // as they were; otherwise only rows[0] is read.
                if (jdData["total"].ToString() != "0")
                {
                    Game.PlayerData.EyeshieldSetId = jdData["rows"][0]["eyeshieldSetId"].ToString();
                    Game.PlayerData.GetUpTime = jdData["rows"][0]["beginTime"].ToString();
                    Game.PlayerData.SleepTime = jdData["rows"][0]["endTime"].ToString();
                    // If a duration is not numeric, int.Parse throws; the catch logs it, the
                    // fields assigned above keep their new values, and RefreshUI is skipped.
                    Game.PlayerData.UsedTime = int.Parse(jdData["rows"][0]["runDuration"].ToString());
                    Game.PlayerData.AvatarRestTime = int.Parse(jdData["rows"][0]["stopDuration"].ToString());

                    RefreshUI();
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
        });
    }

    /// <summary>
    /// Copies Game.PlayerData into the texts, the toggles and both m_i fields, so a Save with no
    /// edits sends the fetched values back.
    /// </summary>
    private void RefreshUI()
    {
        m_Text_GetUpTime.text = Game.PlayerData.GetUpTime;
        m_Text_SleepTime.text = Game.PlayerData.SleepTime;

        m_iUsedTime = Game.PlayerData.UsedTime;
        UpdateUsedTimeToggle(m_iUsedTime);
        m_iAvatarRestTime = Game.PlayerData.AvatarRestTime;
        UpdateAvatarRestTimeToggle(m_iAvatarRestTime);
    }

    /// <summary>
    /// Any value other than 15, 25 or 45 falls through to the last branch; for example, a stored 30
    /// turns on the 60-minute toggle.
    /// </summary>
    private void UpdateUsedTimeToggle(int time)
    {
        if (time == 15)
        {
            m_Toggle_UsedTime_15min.isOn = true;
        }
        else if (time == 25)
        {
            m_Toggle_UsedTime_25min.isOn = true;
        }
        else if (time == 45)
        {
            m_Toggle_UsedTime_45min.isOn = true;
        }
        else
        {
            m_Toggle_UsedTime_60min.isOn = true;
        }
    }

    /// <summary>
    /// Likewise, any value other than 3, 5 or 8 turns on the 15-minute toggle.
    /// </summary>
    private void UpdateAvatarRestTimeToggle(int time)
    {
        if (time == 3)
        {
            m_Toggle_AvatarRestTime_3min.isOn = true;
        }
        else if (time == 5)
        {
            m_Toggle_AvatarRestTime_5min.isOn = true;
        }
        else if (time == 8)
        {
            m_Toggle_AvatarRestTime_8min.isOn = true;
        }
        else
        {
            m_Toggle_AvatarRestTime_15min.isOn = true;
        }
    }
    #endregion

    #region Timepicker
    public void ChangeGetUpTime()
    {
        // Keeps only the time of day of the picked value, and accepts it only if it is strictly
        // earlier than the shown sleep time. With a sleep time of 21:00:00, a pick of 07:30:00 is
        // kept, while 21:00:00 or 22:00:00 is ignored. The cancel callback does nothing.
        C_MonoSingleton<NativePicker>.Instance().ShowTimePicker(m_Text_GetUpTime.gameObject, (long val) => {
            string timeStr = C_DateTime.ConvertToDateTime(val).ToString("HH:mm:ss");
            DateTime a = DateTime.ParseExact(timeStr, "HH:mm:ss", null);
            // Both texts must hold exactly HH:mm:ss, or ParseExact throws inside the callback.
            DateTime b = DateTime.ParseExact(m_Text_SleepTime.text, "HH:mm:ss", null);
            if (DateTime.Compare(a, b) >= 0)
            {
                return;
            }
            m_Text_GetUpTime.text = timeStr;
        }, () => { });
    }

    public void ChangeSleepTime()
    {
        // Mirrors ChangeGetUpTime: the new sleep time must be strictly later than the shown get-up
        // time, so with a get-up time of 07:00:00 a pick of 06:00:00 is ignored.
        C_MonoSingleton<NativePicker>.Instance().ShowTimePicker(m_Text_SleepTime.gameObject, (long val) => {
            string timeStr = C_DateTime.ConvertToDateTime(val).ToString("HH:mm:ss");
            DateTime a = DateTime.ParseExact(m_Text_GetUpTime.text, "HH:mm:ss", null);
            DateTime b = DateTime.ParseExact(timeStr, "HH:mm:ss", null);
            if (DateTime.Compare(a, b) >= 0)
            {
                return;
            }
            m_Text_SleepTime.text = timeStr;
        }, () => { });
    }
    #endregion

    #region Toggle
    /// <summary>
    /// Checks the toggles in order and takes the first that is on; if none is on, m_iUsedTime keeps
    /// its previous value.
    /// </summary>
    public void UpdateUsedTime()
    {
        if (m_Toggle_UsedTime_15min.isOn)
        {
            m_iUsedTime = 15;
        }
        else if (m_Toggle_UsedTime_25min.isOn)
        {
            m_iUsedTime = 25;
        }
        else if (m_Toggle_UsedTime_45min.isOn)
        {
            m_iUsedTime = 45;
        }
        else if (m_Toggle_UsedTime_60min.isOn)
        {
            m_iUsedTime = 60;
        }
    }

    public void UpdateAvatarRestTime()
    {
        if (m_Toggle_AvatarRestTime_3min.isOn)
        {
            m_iAvatarRestTime = 3;
        }
        else if (m_Toggle_AvatarRestTime_5min.isOn)
        {
            m_iAvatarRestTime = 5;
        }
        else if (m_Toggle_AvatarRestTime_8min.isOn)
        {
            m_iAvatarRestTime = 8;
        }
        else if (m_Toggle_AvatarRestTime_15min.isOn)
        {
            m_iAvatarRestTime = 15;
        }
    }
    #endregion

    #region Save to server
    public void Save()
    {
        // The body reuses the field names read in RequestRestTime; the times come straight from
        // the labels, and eyeshieldSetId comes from the last fetch or save.
        JsonData joUsedTime = new JsonData();
        joUsedTime["beginTime"] = m_Text_GetUpTime.text;
        joUsedTime["endTime"] = m_Text_SleepTime.text;
        joUsedTime["runDuration"] = m_iUsedTime;
        joUsedTime["stopDuration"] = m_iAvatarRestTime;
        joUsedTime["eyeshieldSetId"] = Game.PlayerData.EyeshieldSetId;

        string url = HttpRequestConfig.Host + "/api/eyeshieldSets";
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(url, joUsedTime.ToJson(), delegate (string result)
        {
            try
            {
                // Only a code of "0" counts as success; PlayerData is then filled from the reply's
                // data object, not from the values that were sent.
                if (C_Framework.C_Json.GetJsonKeyString(result, "code") == "0")
                {
                    JsonData data = C_Framework.C_Json.GetJsonKeyJsonData(result, "data");
                    Game.PlayerData.EyeshieldSetId = C_Framework.C_Json.GetJsonKeyString(data, "eyeshieldSetId");
                    Game.PlayerData.GetUpTime = C_Framework.C_Json.GetJsonKeyString(data, "beginTime");
                    Game.PlayerData.SleepTime = C_Framework.C_Json.GetJsonKeyString(data, "endTime");
                    Game.PlayerData.UsedTime = C_Framework.C_Json.GetJsonKeyInt(data, "runDuration");
                    Game.PlayerData.AvatarRestTime = C_Framework.C_Json.GetJsonKeyInt(data, "stopDuration");
                    Tips.Create("LOACAL_SETTING_SAVE_SUCCESSFUL");
                }
                else
                {
                    Tips.Create("LOACAL_SETTING_SAVE_FAILURE");
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                Tips.Create("LOACAL_SETTING_SAVE_FAILURE");
            }
        });
    }
    #endregion
}
