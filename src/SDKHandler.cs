/*
 * Receives string callbacks from platform code and routes them into the app's singletons.
 * Configuration callbacks write into HttpsConfig. Voice callbacks broadcast router events or call
 * GameDataCenter, and both are ignored while the hero is eating. Login and calendar callbacks
 * split or pass on their result to GameDataCenter or LobbySystem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class SDKHandler : MonoSingleton<SDKHandler>
{
    protected override void Init()
    {

    }

    #region Native Common Message

    /// <summary>
    /// 获取host地址
    /// </summary>
    public void ResponseGetHost(string result)
    {
        // A null or empty result leaves the stored host as it was. The version and channel
        // callbacks below follow the same rule.
        if(string.IsNullOrEmpty(result))
            return;
        Singleton<HttpsConfig>.GetInstance().hostUrl = result;
    }

    /// <summary>
    /// 权限
    /// </summary>
    public void ResponsePermission(string type)
    {

    }

    /// <summary>
    /// 获取版本号
    /// </summary>
    public void ResponseVersionName(string result)
    {
        if (string.IsNullOrEmpty(result))
            return;
        Singleton<HttpsConfig>.GetInstance().appVersion = result;
    }

    /// <summary>
    /// 获取渠道号
    /// </summary>
    public void ResponseChannel(string result)
    {
        if (string.IsNullOrEmpty(result))
            return;
        Singleton<HttpsConfig>.GetInstance().channel = result;
    }

    /// <summary>
    /// 获取参数
    /// </summary>
    public void ResponseGetParams(string result)
    {
        if (string.IsNullOrEmpty(result))
            return;
        // Each key is optional and applied only if present. Values are parsed from their text
        // form, so a value that is not a valid bool or int throws and the keys after it are not
        // applied.
        JsonData jsonResult = JsonMapper.ToObject(result);
        if (((IDictionary)jsonResult).Contains("uploadRecording"))
        {
            Singleton<HttpsConfig>.GetInstance().uploadRecording = bool.Parse(jsonResult["uploadRecording"].ToString());
        }
        if (((IDictionary)jsonResult).Contains("clientWaitUseTime"))
        {
            Singleton<HttpsConfig>.GetInstance().clientWaitUseTime = int.Parse(jsonResult["clientWaitUseTime"].ToString());
        }
        if (((IDictionary)jsonResult).Contains("pollingPeriod"))
        {
            // The pollingPeriod key is stored as heartbeatTime.
            Singleton<HttpsConfig>.GetInstance().heartbeatTime = int.Parse(jsonResult["pollingPeriod"].ToString());
        }
        if (((IDictionary)jsonResult).Contains("userEventDisabled"))
        {
            // Each array entry is parsed as an int and added to userEventDisabled. Nothing is
            // cleared first, so repeated calls keep adding.
            foreach (JsonData typeStr in jsonResult["userEventDisabled"])
            {
                Singleton<HttpsConfig>.GetInstance().userEventDisabled.Add(int.Parse(typeStr.ToString()));
            }
        }
        if(((IDictionary)jsonResult).Contains("hotupdateDescriptionFileUrl"))
        {
            Singleton<HttpsConfig>.GetInstance().HotUpdateUrl = jsonResult["hotupdateDescriptionFileUrl"].ToString() ;
        }

    }

    #endregion

    #region AIDes

    /// <summary>
    /// 开始说话
    /// </summary>
    public void ResponseStartAIListening()
    {
        Singleton<EventRouter>.GetInstance().BroadCastEvent("START_SPEAK_RECORD");
    }

    /// <summary>
    /// 结束说话
    /// </summary>
    public void ResponseStopAIListening()
    {
        Singleton<EventRouter>.GetInstance().BroadCastEvent("END_SPEARK_RECORD");
    }


    /// <summary>
    /// 传递识别结果
    /// </summary>
    public void ResponseRecognition(string result)
    {
        // While the hero's eat behaviour is active, recognition results are dropped before any
        // other check.
        if (Singleton<ActorManager>.GetInstance().mHeroCharactor.behaviorAction.isEat)
        {
            return;
        }
        // A null result sends GameDataCenter to idle with 50. An empty string is not caught here
        // and goes on to the knowledge request.
        if (result == null)
        {
            Singleton<GameDataCenter>.GetInstance().GoIdelState(50);
            return;
        }
        // While isEnterEnptyState is set, recognized text is dropped without a request.
        if (Singleton<GameDataCenter>.GetInstance().isEnterEnptyState)
            return;
        Singleton<GameDataCenter>.GetInstance().ResquestKnowledge(RequestType.DefaultText, result, null, 0);
    }

    /// <summary>
    /// AI输出错误
    /// </summary>
    public void ResponseError(string result)
    {
        if(Singleton<ActorManager>.GetInstance().mHeroCharactor.behaviorAction.isEat)
        {
            return;
        }
        // Errors go to idle with 10, unlike the 50 used for a null recognition result.
        Singleton<GameDataCenter>.GetInstance().GoIdelState(10);
    }

    /// <summary>
    /// 设置声音
    /// </summary>
    public void ResponseVolumeChanged(string result)
    {

    }

    /// <summary>
    /// 开始说话
    /// </summary>
    public void ResponseAIStartSpeaking(string result)
    {

        Singleton<EventRouter>.GetInstance().BroadCastEvent("START_TALKANIMA");
        Debug.LogError("1111ResponseAIStartSpeaking(string result) :");

    }

    /// <summary>
    /// AI结束说话
    /// </summary>
    public void ResponseAIFinishSpeaking(string result)
    {
        // Finishing AI speech and finishing audio playback both end in ExecuteOrder(true).
        Singleton<GameDataCenter>.GetInstance().ExecuteOrder(true);

    }

	/// <summary>
	/// 音频播放完成
	/// </summary>
	public void ResponseAudioStop(string result)
	{
		Singleton<GameDataCenter>.GetInstance().ExecuteOrder(true);
	} 



    #endregion

    #region ThirdLogin

    /// <summary>
    /// 第三方登陆微信回调
    /// </summary>
    public void ResponseThirdLoginWeChat(string result)
    {
        Debug.LogError("{{{{{{{{{{{{{{{{    ResponseThirdLoginWeChat(string result)");
        // Only the first comma-separated field is used. A string without commas is passed whole.
        string[] result1 = result.Split(',');

        Debug.LogError("ResponseThirdLoginWeChat(string result)    ::::::::::::::::" + result1.Length);
        // isBindingWeChat selects binding instead of login. It is reset after one binding request,
        // so the next callback logs in again.
        if (Singleton<GameDataCenter>.GetInstance().isBindingWeChat)
        {
            Singleton<GameDataCenter>.GetInstance().RequestBindingWeChat(result1[0]);
            Singleton<GameDataCenter>.GetInstance().isBindingWeChat = false;
        }
        else
        {

            Singleton<GameDataCenter>.GetInstance().RequestWeChatLogin(result1[0]);
        }


    }
    /// <summary>
    /// 第三方登陆qq回调
    /// </summary>
    public void ResponseThirdLoginQQ(string result)
    {

        Debug.LogError("}}}}}}}}}}}}}}}}}}}    ResponseThirdLoginQQ(string result)");
        // Needs at least three comma-separated fields, which are passed in order to
        // RequestQQLogin. Fewer fields throw an index exception.
        string[] result1 = result.Split(',');
        Debug.LogError("ResponseThirdLoginQQ(string result)    ::::::::::::::::" + result1.Length);
        Singleton<GameDataCenter>.GetInstance().RequestQQLogin(result1[0], result1[1], result1[2]);
    }
    #endregion
  
	#region calendar
	public void ResponseCalendar (string result)
	{
		Debug.LogError ("GGGGGGGGGGGGGGG    ResponseCalendar(string result)   :" + result);
		// The raw result string is handed to LobbySystem.OnSetAge without parsing.
		Singleton<LobbySystem>.GetInstance ().OnSetAge (result);
	}
	#endregion
}
