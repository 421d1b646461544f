/*
 * Holds shared client state and runs the HTTP exchanges with the backend. Each Request method
 * builds a URL from the HttpsConfig host, serializes a LitJson body to UTF-8 bytes, and posts it
 * through HttpsLite with a matching Response callback. Each callback checks whether the download
 * finished, parses the reply, and copies fields into UseInfo, BabyInfo or Radish objects. Most
 * callbacks also replace the token pair in HttpsConfig and notify LobbySystem, LobbySceneMgr,
 * SDKManager or EventRouter. A knowledge reply becomes an ordered OrderBaseData list, which
 * ExecuteOrder, GetNextUrl and ShowRadioNextAndBack walk through the shared index field. Update
 * must be called every frame to drive the heartbeat.
 */
using UnityEngine;

using LitJson;
using System.Collections.Generic;
using System.Text;
using System;
using DG.Tweening;
using AlnoDex;

#region GameDataCenter

/// <summary>
/// There is one shared instance, and this class also reaches itself through
/// Singleton&lt;GameDataCenter&gt;.GetInstance(). Its public fields therefore act as process-wide
/// state that the HTTP callbacks write and other systems read.
/// </summary>
public class GameDataCenter : Singleton<GameDataCenter>
{
    // 宝宝个人信息
    public BabyInfo m_BabyInfo;

    // 手机用户
    public UseInfo m_PhoneUseInfo;
   
    // QQ用户
    public UseInfo m_QQUseInfo;

    // 微信用户
    public UseInfo m_WeChatUseInfo;


    // 手机绑定
    public UseInfo m_PhoneBindingInfo;

    // WeChat绑定
    public UseInfo m_WeChatBindingInfo;


    // 心跳时间
    private float m_heartBeatTimeElapsed;

    // Request类型
    public RequestType mRequestType;

    /// <summary>
    /// Created in Init, then overwritten key by key by both carrot-task responses, which do not
    /// check it for null. Init must therefore run before any carrot reply arrives.
    /// </summary>
    public Radish radish;
    //是否首次种萝卜
    public int isNewTradishGrowUp = 1;

    /// <summary>
    /// Gate for the lookup response. A start reply or any failed carrot download sets it to true. A
    /// lookup that reports the current stage done sets it back to false, so the eat-carrot dialogue
    /// is requested once per arming.
    /// </summary>
    public bool isClickRadish = false;
    //账户ID
    private string m_accountId;

    // 获取验证码 
    public string m_GetVerificationCode;

    // 手机登录返回码
    public string m_LoginVerificationCode; 


    // 获取手机bindingcode
    public string m_GetBindingVerificationCode;
    // 微信code
    public string m_WeChatCode;
    // 微信绑定code
    public string m_BindingWeChatCode;
    // 保存宝宝信息
    public string m_SubmitBabyCode;
    // 当前宝宝信息
    public string m_CurBabyCode;

    //微信绑定按钮
    public bool isBindingWeChat = false;

    // 是否有指令
    public bool m_isOrder = false;

    // 修改宝宝信息
    public string m_ModificationBabyInfoCode;
   
   
    // 唱儿歌还是表演舞蹈随机一下
   public bool m_isSingOrDance = false;

    // 闲置状态注册计时事件
    public int m_notOperateTime;
    //首次注册闲置事件  需要reset
    public bool m_isFirstNotOperate = true;

    //当前的actionId 测试用
    public string m_actionID;

    // 账户是否存在？
    public bool m_isAccountExit;

    // 平台手机账号
    public string m_usePhone;

    // 平台微信账号
    public string m_useWeChat;

    // 绑定手机账号
    public string m_phoneBinding;

    // 绑定微信账号
    public string m_weChatBinding;

    // 是否有绑定宝宝名字录音
    public bool m_isBinding = false;


    //当前闲置动作
    public int m_HomeSafeIndex = 0;

    //当前头戴小礼帽动作
    public int m_RedHatIndex = 0;

  
    // 是否在思考
    public bool m_IsThink = false;

    //开启闭嘴
    public bool m_isShutUp = false;

    //开启闭嘴  AI Listening要播放动画
    public bool m_isShutUpPlayAnima = false;

    //是否开启闭嘴检测
    public bool m_isCheckShutUp = false;
   
    //是否赌赎进入闲置状态
    public bool m_isCommonActorState = false;

    //是否长时间没有操作 为了让服务器发送请求 让铃不露不操作
    public bool m_isNotOperate = false;

    //铃 不露 对话初始化对话  和进入界面要请求可爱的话
    public bool isEnterEnptyState = false;

    // 修改宝宝信息成功后的回调
    private OnChanageDataDelegate onChanageDataDelegate;

    // 修改宝宝信息的数据
    private JsonData m_jsonData;

    // 当前指令索引
    public int index = -1;

    // 指令列表
    private List<OrderBaseData> OrderList = new List<OrderBaseData>();

    public bool m_isRest = true;

    /// <summary>
    /// Nothing is set up here. The Radish and the default request type are created in Init.
    /// </summary>
    public GameDataCenter()
    {
    }

    // 账户ID
    public string accoundID
    {
        // Read-only view of the account id. Only a successful tourist login assigns it. The WeChat
        // and phone logins keep their ids in their UseInfo objects instead.
        get { return m_accountId; }
    }

    /// <summary>
    /// The base setup runs before the Radish is created and the request type is reset to
    /// DefaultText.
    /// </summary>
    public override void Init()
    {
        base.Init();
        radish = new Radish();
        mRequestType = RequestType.DefaultText;
    }

    // 客户端ID：刷新Token；refreshToken
    public void RequestRefreshToken()
    {
        // The token-refresh request has no auth payload of its own. The refresh token from
        // HttpsConfig is its only body content.
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/refreshtoken";
        HttpDoneCallback doneHandler = new HttpDoneCallback( ResponseRefreshToken );
        byte[]           jsonData    = CreateRefreshTokenJsonData(Singleton<HttpsConfig>.GetInstance().refreshToken);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }


    /// <summary>
    /// Wraps the token in a one-key object and encodes it as UTF-8 bytes. For example, refresh
    /// token "abc" becomes {"refreshToken":"abc"}.
    /// </summary>
    private byte[] CreateRefreshTokenJsonData(string refreshToken)
    {
        // {"refreshToken":"test"}
        JsonData jd = new JsonData();
        jd["refreshToken"] = refreshToken;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }


    /// <summary>
    /// Broadcasts REFRESH_SERVER_TOKEN_FINISH once per call. It sends true when code parses to 0,
    /// and false when the code is not 0 or the download did not finish. Each token is replaced only
    /// if the data object contains it, so a reply that carries just a new token keeps the old
    /// refresh token.
    /// </summary>
    public void ResponseRefreshToken(string data, HttpProc.HttpState state)
    {
        if( state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED ) {
            JsonData jsonData = JsonMapper.ToObject( data );
            // int.Parse throws on a code that is not numeric. In that case the method exits before
            // broadcasting anything.
            bool isSucceed = int.Parse( jsonData["code"].ToString() ) == 0;
            if( isSucceed ) {
                if( jsonData["data"].Contains( "token" ) ) {
                    Singleton<HttpsConfig>.GetInstance().httpsToken = jsonData["data"]["token"].ToString();
                }
                if( jsonData["data"].Contains( "refreshToken" ) ) {
                    Singleton<HttpsConfig>.GetInstance().refreshToken = jsonData["data"]["refreshToken"].ToString();
                }
                // 发送Token刷新完成的事件
                Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>( "REFRESH_SERVER_TOKEN_FINISH", true );
            }
            else {
                Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>( "REFRESH_SERVER_TOKEN_FINISH", false );
            }
        }
        else {
            Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>( "REFRESH_SERVER_TOKEN_FINISH", false );
        }
    }


    // 账户模块请求游客登录
    public void RequestTouristLogin()
    {
        // URL
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/toursignin";

        // Http回调
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseTouristLogin);

        // The tourist sign-in needs no body, so null is posted. The reply alone supplies the
        // account and tokens.
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, null);
    }


    // 账户模块响应游客登录
    public void ResponseTouristLogin(string data, HttpProc.HttpState state)
    {
        // Unlike the other login callbacks, this one broadcasts LOBBYSTATE_REQUESTINIT whenever
        // the download finished, whether or not code was 0. A download that did not finish
        // broadcasts nothing and leaves the account id unchanged.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSucceed = false;
            if (int.Parse(jsonData["code"].ToString()) == 0)
            {
                isSucceed = true;
            }

            if (isSucceed)
            {
                // 账户ID
                m_accountId = jsonData["data"]["account"]["accountId"].ToString();

                // Token刷新串
                Singleton<HttpsConfig>.GetInstance().httpsToken = jsonData["data"]["auth"]["token"].ToString();
                // The token above is read without a presence check, but the refresh token is read
                // only when present. A reply without refreshToken keeps the previous one in
                // HttpsConfig.
                if (jsonData["data"]["auth"].Contains("refreshToken"))
                {
                    Singleton<HttpsConfig>.GetInstance().refreshToken = jsonData["data"]["auth"]["refreshToken"].ToString();
                }

                // 调用登录成功回调
                Singleton<SDKManager>.GetInstance().SendLoginSuccess(m_accountId);
              
            }
            //请求主城跳转标志
            Singleton<EventRouter>.GetInstance().BroadCastEvent("LOBBYSTATE_REQUESTINIT");
        }
    }


    /// <summary>
    /// The code argument is wrapped by CreateWeChatJsonData as {"code":...}. The same helper builds
    /// the body for WeChat binding, which goes to a different endpoint.
    /// </summary>
    public void RequestWeChatLogin(string code)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/wechatsignin";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseWeChatLogin);
        byte[] jsonData = CreateWeChatJsonData(code);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }

    /// <summary>
    /// Every finished download replaces m_WeChatUseInfo with a fresh object, so a failed sign-in
    /// leaves an empty UseInfo there. On success it fills the info, mirrors the nickname into
    /// m_useWeChat and the mobile into m_usePhone, and stores the tokens. It then reports the
    /// account id to SDKManager, refreshes the lobby account view, and saves the uid, the nickname
    /// and a non-empty mobile to PlayerPrefs.
    /// </summary>
    public void ResponseWeChatLogin(string data, HttpProc.HttpState state)
    {
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            m_WeChatUseInfo = new UseInfo();
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSucceed = false;
            // A reply without code counts as a failure instead of reaching int.Parse.
            if (jsonData.Contains("code"))
            {
                if (int.Parse(jsonData["code"].ToString()) == 0)
                {
                    isSucceed = true;
                }
            }


            if (isSucceed)
            {
                // This field is written only on success. The check below uses this reply's result.
                m_WeChatCode = jsonData["code"].ToString();
                 // Each account field is optional. A key that is missing leaves that UseInfo field
                 // null, and null is what the lobby and PlayerPrefs calls below then receive.
                 if (jsonData["data"]["account"].Contains("accountId"))
                 {
                     m_WeChatUseInfo.accountId = jsonData["data"]["account"]["accountId"].ToString();
                 }
                if (jsonData["data"]["account"].Contains("nickname"))
                {
                    m_WeChatUseInfo.nickname = jsonData["data"]["account"]["nickname"].ToString();
                    m_useWeChat = jsonData["data"]["account"]["nickname"].ToString();
                } 
                if (jsonData["data"]["account"].Contains("wechatUid"))
                {
                    m_WeChatUseInfo.wechatUid = jsonData["data"]["account"]["wechatUid"].ToString();
                }
                if (jsonData["data"]["account"].Contains("mobile"))
                {
                    m_WeChatUseInfo.mobile = jsonData["data"]["account"]["mobile"].ToString();
                    m_usePhone = jsonData["data"]["account"]["mobile"].ToString();
                }
                if (jsonData["data"]["auth"].Contains("token"))
                {
                    Singleton<HttpsConfig>.GetInstance().httpsToken = jsonData["data"]["auth"]["token"].ToString();
                }
                if (jsonData["data"]["auth"].Contains("refreshToken"))
                {
                    Singleton<HttpsConfig>.GetInstance().refreshToken = jsonData["data"]["auth"]["refreshToken"].ToString();
                }
                // Runs before the lobby refresh. The id passed here is null if the reply carried
                // no accountId.
                Singleton<SDKManager>.GetInstance().SendLoginSuccess(m_WeChatUseInfo.accountId);
            }
            if (isSucceed) {
                Debug.LogError("ppppppppppppp  :" +m_WeChatUseInfo.wechatUid+"  2:"+ m_WeChatUseInfo.nickname + "  3:" + m_WeChatUseInfo.mobile);
                Singleton<LobbySystem>.GetInstance().OnRefreshAccount(m_WeChatUseInfo.wechatUid, m_WeChatUseInfo.nickname, m_WeChatUseInfo.mobile);

                // PlayerPrefs keeps these values across sessions. The mobile is written only when
                // it is not empty, so an earlier PhoneAccount value survives a WeChat login that
                // has no phone.
                PlayerPrefs.SetString("WeChatUid",m_WeChatUseInfo.wechatUid);
                PlayerPrefs.SetString("WeChatnickName", m_WeChatUseInfo.nickname);
                if (!string.IsNullOrEmpty(m_WeChatUseInfo.mobile))
                {
                    PlayerPrefs.SetString("PhoneAccount", m_WeChatUseInfo.mobile);
                }
            }
        }
    }

    /// <summary>
    /// The token argument goes into the body under openKey, next to openId and pf. See
    /// CreateQQJsonData.
    /// </summary>
    public void RequestQQLogin(string openId, string token, string pf)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/tencetsignin";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseQQLogin);
        byte[] jsonData = CreateQQJsonData(openId, token,pf);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }
    /// <summary>
    /// This callback returns at once unless the download finished. It then parses data directly,
    /// so a finished reply must be JSON.
    /// </summary>
    public void ResponseQQLogin(string data, HttpProc.HttpState state)
    {
        if (state != HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            return;
        }
        // The QQ account data stays in this local object. Only the code string and the tokens
        // outlive the call.
        UseInfo useInfo = new UseInfo();
        JsonData jsonData = JsonMapper.ToObject(data);
        bool isSucceed = false;
        if (jsonData.Contains("code"))
        {
          
            // The raw code string is also written into m_WeChatCode, the same field the WeChat
            // login uses. The lobby step at the end tests that field, not isSucceed.
            isSucceed = int.Parse(jsonData["code"].ToString()) == 0;
            Debug.LogError("PPPPPPPPPPPPPPPPPPPPPP   QQ  isSucced:" +isSucceed);
            m_WeChatCode = jsonData["code"].ToString();
        }


        if (isSucceed)
        {
            Debug.LogError("++++++++++++++++++  QQ :" );
            if (jsonData["data"]["account"].Contains("accountId"))
            {
                useInfo.accountId = jsonData["data"]["account"]["accountId"].ToString();
            }
            if (jsonData["data"]["account"].Contains("nickname"))
            {
                Debug.LogError("______________  QQ :" + jsonData["data"]["account"]["nickname"].ToString());
                useInfo.nickname = jsonData["data"]["account"]["nickname"].ToString();
            }
            if (jsonData["data"]["auth"].Contains("token"))
            {
                Singleton<HttpsConfig>.GetInstance().httpsToken = jsonData["data"]["auth"]["token"].ToString();
            }
            if (jsonData["data"]["auth"].Contains("refreshToken"))
            {
                Singleton<HttpsConfig>.GetInstance().refreshToken = jsonData["data"]["auth"]["refreshToken"].ToString();
            }
        }
        Debug.LogError("LobbySystem.GetInstance().OnRefreshQQ(useInfo.tencetUid);;  CCCC  :" + m_WeChatCode);
        // Only a stored code of exactly "0" refreshes the lobby with the QQ nickname. A reply
        // without code leaves the field as the last reply that had one set it.
        if (m_WeChatCode == "0")
        {
            Singleton<LobbySystem>.GetInstance().OnRefreshQQ(useInfo.nickname);
        }
    }

    /// <summary>
    /// The body is identical to the WeChat login; only the endpoint differs. The server sees the
    /// same {"code":...} shape on both endpoints.
    /// </summary>
    public void RequestBindingWeChat(string code)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/binding/wechat";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseBindingWeChat);
        byte[] jsonData = CreateWeChatJsonData(code);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }
    /// <summary>
    /// Binding counterpart of ResponseWeChatLogin. It fills m_WeChatBindingInfo, copies the
    /// nickname into m_weChatBinding and stores the tokens. On success it refreshes the binding
    /// view and saves the uid and nickname under the WeChatBinding keys. It does not report a login
    /// to SDKManager.
    /// </summary>
    public void ResponseBindingWeChat(string data, HttpProc.HttpState state)
    {
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            // Reset on every finished download, so a failed binding leaves an empty info object in
            // this field.
            m_WeChatBindingInfo = new UseInfo();
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSucceed = false;
            if (jsonData.Contains("code"))
            {
                if (int.Parse(jsonData["code"].ToString()) == 0)
                {
                    isSucceed = true;
                }
            }


            if (isSucceed)
            {
                // Written only on success. The check further down uses this reply's result.
                m_BindingWeChatCode = jsonData["code"].ToString();
                if (jsonData["data"]["account"].Contains("accountId"))
                {
                    m_WeChatBindingInfo.accountId = jsonData["data"]["account"]["accountId"].ToString();
                }
                if (jsonData["data"]["account"].Contains("nickname"))
                {
                    m_WeChatBindingInfo.nickname = jsonData["data"]["account"]["nickname"].ToString();
                    m_weChatBinding = jsonData["data"]["account"]["nickname"].ToString();
                }
                if (jsonData["data"]["account"].Contains("wechatUid"))
                {
                    m_WeChatBindingInfo.wechatUid = jsonData["data"]["account"]["wechatUid"].ToString();
                }
                if (jsonData["data"]["account"].Contains("mobile"))
                {
                    m_WeChatBindingInfo.mobile = jsonData["data"]["account"]["mobile"].ToString();
                }
                if (jsonData["data"]["auth"].Contains("token"))
                {
                    Singleton<HttpsConfig>.GetInstance().httpsToken = jsonData["data"]["auth"]["token"].ToString();
                }
                if (jsonData["data"]["auth"].Contains("refreshToken"))
                {
                    Singleton<HttpsConfig>.GetInstance().refreshToken = jsonData["data"]["auth"]["refreshToken"].ToString();
                }
            }
            if (isSucceed)
            {
                Singleton<LobbySystem>.GetInstance().OnRefreshBindingWeChat(m_WeChatBindingInfo.wechatUid, m_WeChatBindingInfo.nickname);
                PlayerPrefs.SetString("WeChatBindingUid", m_WeChatBindingInfo.wechatUid);
                PlayerPrefs.SetString("WeChatBindingnickName", m_WeChatBindingInfo.nickname);
            }
        }
    }




    /// <summary>
    /// Sends the mobile number together with the captcha the user typed. The reply handler records
    /// the bound number.
    /// </summary>
    public void RequestBindingPhone(string mobile, string captcha)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/binding/mobile";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseBindingPhone);
        byte[] jsonData = CreateBindingPonheJsonData(mobile, captcha);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
       
    }

    /// <summary>
    /// Builds a two-key body. For example, mobile "123" with captcha "456" gives
    /// {"mobile":"123","captcha":"456"} as UTF-8 bytes.
    /// </summary>
    public byte[] CreateBindingPonheJsonData(string mobile, string captcha)
    {
        JsonData jd = new JsonData();
        jd["mobile"] = mobile;
        jd["captcha"] = captcha;
        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }

    /// <summary>
    /// Same pattern as the WeChat binding handler, but for a phone. A finished download recreates
    /// m_PhoneBindingInfo. On success the mobile is copied into m_phoneBinding, shown in the lobby,
    /// and saved under the PhoneBinding key.
    /// </summary>
    public void ResponseBindingPhone(string data, HttpProc.HttpState state)
    {
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            m_PhoneBindingInfo = new UseInfo();
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSucceed = false;
            if (jsonData.Contains("code"))
            {
                if (int.Parse(jsonData["code"].ToString()) == 0)
                {
                    isSucceed = true;
                }
            }


            if (isSucceed)
            {
                // Assigned only when the parsed code is 0. A failed binding leaves whatever value
                // the field held before.
                m_GetBindingVerificationCode = jsonData["code"].ToString();
                if (jsonData["data"]["account"].Contains("accountId"))
                {
                    m_PhoneBindingInfo.accountId = jsonData["data"]["account"]["accountId"].ToString();
                }
                if (jsonData["data"]["account"].Contains("nickname"))
                {
                    m_PhoneBindingInfo.nickname = jsonData["data"]["account"]["nickname"].ToString();
                }
                if (jsonData["data"]["account"].Contains("mobile"))
                {
                    m_PhoneBindingInfo.mobile = jsonData["data"]["account"]["mobile"].ToString();
                    m_phoneBinding = jsonData["data"]["account"]["mobile"].ToString();
                }
                if (jsonData["data"]["auth"].Contains("token"))
                {
                    Singleton<HttpsConfig>.GetInstance().httpsToken = jsonData["data"]["auth"]["token"].ToString();
                }
                if (jsonData["data"]["auth"].Contains("refreshToken"))
                {
                    Singleton<HttpsConfig>.GetInstance().refreshToken = jsonData["data"]["auth"]["refreshToken"].ToString();
                }
            }
            if (isSucceed)
            {
                // The lobby receives the mobile from the reply, which may be null if the reply's
                // account object had no mobile key.
                Singleton<LobbySystem>.GetInstance().OnRefreshBindingPhone(m_PhoneBindingInfo.mobile);
                PlayerPrefs.SetString("PhoneBinding", m_PhoneBindingInfo.mobile);
            }
        }
        
    }

    // 知识库接口
    public void ResquestKnowledge(RequestType requestType, string InputText, string beforeAnimation, int periodicity)
    {
        Debug.LogError("XXXXXXXXXXXXXXXXXX   InputText  :" + InputText);

        // Posts a dialogue search. The body comes from the RequestType overload of CreateJsonData,
        // and ReponseKnowledge turns the reply into orders.
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/dialogue/search";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ReponseKnowledge);
        byte[] jsonData = CreateJsonData(requestType, InputText, beforeAnimation, periodicity);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }

    // 知识库响应
    public void ReponseKnowledge(string data, HttpProc.HttpState state)
    {
        // Only a finished download with a non-empty body rebuilds the order list. A failed
        // download or an empty body sends the hero to action 50 and leaves OrderList and index as
        // they were.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
          
            if (string.IsNullOrEmpty(data))
            {
                GoIdelState(50);
                return;
            }

            // While the idle flag is set, the raw reply text is reported as user event 3001 before
            // parsing. The flag is then cleared, so later replies are not reported until something
            // sets it again.
            if (m_isNotOperate)
            {
                ResquestUseEvent(3001, data);
                m_isNotOperate = false;
            }
            // Reset to -1 so that the ExecuteOrder(true) call at the end advances to index 0, the
            // first new order.
            index = -1;
            OrderList.Clear();
            JsonData jsonData = JsonMapper.ToObject(data);
          
            // results is walked once. Its entries are grouped by the integer in groupType, keeping
            // their arrival order inside each group.
            JsonData results = jsonData["results"];
            bool isOrder = false;
            //0—查询数据为空，1—指令，3—对话
            if (jsonData.Contains("type"))
            {
                // Only type 1 marks the reply as an instruction. A missing or different type
                // leaves m_isOrder false.
                isOrder = int.Parse(jsonData["type"].ToString()) == 1;
            }
            m_isOrder = isOrder;

            // Grouping example: entries a, b, c with groupType 2, 5, 2 give {2:[a,c], 5:[b]}. The
            // int.Parse calls throw if groupType is absent or not numeric.
            Dictionary<int, List<JsonData>> groupDic = new Dictionary<int, List<JsonData>>();
            foreach( JsonData jd in results ) { // jd jsonData中的元素
                if( groupDic.ContainsKey( int.Parse( jd["groupType"].ToString() ) ) ) {
                    groupDic[ int.Parse( jd["groupType"].ToString() ) ].Add( jd );
                }
                else {
                    var list = new List<JsonData>();
                    list.Add( jd );
                    groupDic.Add( int.Parse( jd["groupType"].ToString() ), list );
                } 
            }

            // 根据字段分组解析 一个指令和多个指令
            foreach( KeyValuePair<int, List<JsonData>> kv in groupDic ) {
                // A group of one goes to AnalysisOneData and larger groups go to AnalysisTwoData.
                // Orders are appended group by group in the dictionary's enumeration order.
                List<JsonData> oneAction = kv.Value;
                if( oneAction.Count == 1 ) {
                    // 一个指令 解析为
                    AnalysisOneData( oneAction[ 0 ] );
                }
                else { // 多个指令Count>1
                    for( int j = 0; j < oneAction.Count; j++ ) {
                        AnalysisTwoData( oneAction[ j ] );
                    }
                }
            }
            // Starts playback at order 0. If no entry produced an order, the list is empty and
            // ExecuteOrder plays action 50.
            ExecuteOrder(true);
        }
        else {
            // 网络异常播放闲置动作
            GoIdelState(50);
        }
    }

    #region 萝卜成长

    //开始萝卜成长
    public void RequestBegionRadishGrowUp()
    {
        // The current isNewTradishGrowUp value becomes the last path segment, giving
        // /api/usercarrottask/1 on the first call. The field is then set to 0, so later calls use
        // /0 until ClearGameData restores 1.
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + string.Format("/api/usercarrottask/{0}", isNewTradishGrowUp);
        isNewTradishGrowUp = 0;
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseBegionRadishGrowUp);
        // The start request has no body. All parameters travel in the path.
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, null);
        
    }

    //开始萝卜成长
    public void ResponseBegionRadishGrowUp(string data, HttpProc.HttpState state)
    {
        // The carrot endpoints signal success with a boolean success key instead of the numeric
        // code the account endpoints use. A missing key counts as failure.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSuccess = false;

            if (jsonData.Contains("success"))
            {
                isSuccess = bool.Parse(jsonData["success"].ToString());
            }
            // Re-armed for every finished reply, successful or not, so the next lookup response
            // can act on the click.
            isClickRadish = true;
            
            if (isSuccess)
            {
                // Each Radish field is overwritten only when its key is present. Missing keys keep
                // the values from earlier start or lookup replies.
                JsonData data1 = jsonData["data"];
                if (data1.Contains("processLevel"))
                {
                    radish.processLevel = int.Parse(data1["processLevel"].ToString());
                }
                if (data1.Contains("processTime"))
                {
                    radish.processTime = int.Parse(data1["processTime"].ToString());
                }
                if (data1.Contains("carrotGrowUpTime"))
                {
                    radish.carrotGrowUpTime = int.Parse(data1["carrotGrowUpTime"].ToString());
                }
                if (data1.Contains("carrotGrowUpCompletedPrompt"))
                {
                    radish.carrotGrowUpCompletedPrompt = data1["carrotGrowUpCompletedPrompt"].ToString();
                }
                if (data1.Contains("taskCompleted"))
                {
                    radish.taskCompleted = bool.Parse(data1["taskCompleted"].ToString());
                }
                if (data1.Contains("currentCompleted"))
                {
                    radish.currentCompleted = bool.Parse(data1["currentCompleted"].ToString());
                }
                if (data1.Contains("carrotGrowUpStateCount"))
                {
                    radish.carrotGrowUpStateCount = int.Parse(data1["carrotGrowUpStateCount"].ToString());
                }
                if (data1.Contains("oneDayEatCarrotCount"))
                {
                    radish.oneDayEatCarrotCount = int.Parse(data1["oneDayEatCarrotCount"].ToString());
                }
                // A completed task goes to FinishRadishTask. Otherwise the scene redraws the
                // carrot from the updated Radish.
                if (radish.taskCompleted)
                {
                    MonoSingleton<LobbySceneMgr>.GetInstance().FinishRadishTask();
                }
                else {
                    MonoSingleton<LobbySceneMgr>.GetInstance().RefreshRadish(radish);
                }
               
            }
        }
        else
        {
            isClickRadish = true;
        }
    }

    //暂停萝卜成长
    public void RequestPauseRadishGrowUp()
    {

    }
    //暂停萝卜成长
    public void ResponsePauseRadishGrowUp(string data, HttpProc.HttpState state)
    {
        // Reads only the success flag. No Radish fields change, and the scene is paused only when
        // success is true.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSuccess = false;

            if (jsonData.Contains("success"))
            {
                isSuccess = bool.Parse(jsonData["success"].ToString());
            }

            if (isSuccess)
            {
                MonoSingleton<LobbySceneMgr>.GetInstance().PauseRadish();
            }
        }
    }

    //查询萝卜成长

    public void RequestLookUpRadishGrowUp()
    {
        // Polls the carrot task state with an empty POST. The reply may stop the AI, play a sound
        // and start a timer.
        string url =  Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/usercarrottask/getTasks";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseLookUpRadishGrowUp);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, null);
    }

    //查询萝卜成长
    public void ResponseLookUpRadishGrowUp(string data, HttpProc.HttpState state)
    {

        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSuccess = false;

            if (jsonData.Contains("success"))
            {
                isSuccess = bool.Parse(jsonData["success"].ToString());
            }
        
            // Parses the same keys into the same Radish as the start response, so either reply
            // leaves the object holding the latest server values.
            if (isSuccess)
            {
                JsonData data1 = jsonData["data"];
                if (data1.Contains("processLevel"))
                {
                    radish.processLevel = int.Parse(data1["processLevel"].ToString());
                }
                if (data1.Contains("processTime"))
                {
                    radish.processTime = int.Parse(data1["processTime"].ToString());
                }
                if (data1.Contains("carrotGrowUpTime"))
                {
                    radish.carrotGrowUpTime = int.Parse(data1["carrotGrowUpTime"].ToString());
                }
                if (data1.Contains("carrotGrowUpCompletedPrompt"))
                {
                    radish.carrotGrowUpCompletedPrompt = data1["carrotGrowUpCompletedPrompt"].ToString();
                }
                if (data1.Contains("taskCompleted"))
                {
                    radish.taskCompleted = bool.Parse(data1["taskCompleted"].ToString());
                }
                if (data1.Contains("currentCompleted"))
                {
                    radish.currentCompleted = bool.Parse(data1["currentCompleted"].ToString());
                }
                if (data1.Contains("carrotGrowUpStateCount"))
                {
                    radish.carrotGrowUpStateCount = int.Parse(data1["carrotGrowUpStateCount"].ToString());
                }
                if (data1.Contains("oneDayEatCarrotCount"))
                {
                    radish.oneDayEatCarrotCount = int.Parse(data1["oneDayEatCarrotCount"].ToString());
                }
                // Three outcomes are checked in order: the whole task is done, the current stage
                // is done, or the carrot is still growing. Only the first branch runs regardless
                // of isClickRadish.
                if (radish.taskCompleted)
                {
                    // Stops AI speech and listening around the idle switch, plays lobby sound 29,
                    // and schedules ResetStartRecord once after that sound's length.
                    isClickRadish = true;
                   
                    Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
                    GoIdelState(50);
                    Singleton<SDKManager>.GetInstance().SendStopAIListening();

                    float lenghth = Singleton<SoundManager>.GetInstance().GetLobbyLength(29);
                    Singleton<SoundManager>.GetInstance().PlayLobbySE(29);
                    // Any pending ResetStartRecord timer is removed first, so repeated lookups
                    // while the sound plays leave only one scheduled restart.
                    Singleton<TimerManager>.GetInstance().RemoveTimer(ResetStartRecord);
                    // The length is multiplied by 1000 and truncated to int. A length of 2.5 gives
                    // a 2500 delay passed to AddTimer with a repeat count of 1.
                    Singleton<TimerManager>.GetInstance().AddTimer((int)(lenghth * 1000), 1, ResetStartRecord);
                }
                else if (radish.currentCompleted)
                {
                    // The flag is cleared before the request, so repeated lookups during the same
                    // completed stage send only one EatRadish dialogue request.
                    if (isClickRadish)
                    {
                        isClickRadish = false;
                        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
                        Singleton<SDKManager>.GetInstance().SendStopAIListening();
                        // Goes through the shared instance, which is this same object. It sends
                        // reqType 7 with null input text, and the reply is handled by
                        // ReponseKnowledge.
                        Singleton<GameDataCenter>.GetInstance().ResquestKnowledge(RequestType.EatRadish, null, null, 0);
                    }
                        
                }
                else
                {
                    if (isClickRadish)
                    {
                        MonoSingleton<LobbySceneMgr>.GetInstance().RefreshRadish(radish);

                        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
                        GoIdelState(50);

                        Singleton<SDKManager>.GetInstance().SendStopAIListening();

                        float lenghth = 0;
                        // processLevel picks the sound: 1 plays 26, 2 plays 27, and 3 or 4 play
                        // 28. Any other level plays nothing and leaves lenghth at 0, so
                        // ResetStartRecord is scheduled with a delay of 0.
                        switch (radish.processLevel)
                        {
                            case 1:
                                lenghth = Singleton<SoundManager>.GetInstance().GetLobbyLength(26);
                                Singleton<SoundManager>.GetInstance().PlayLobbySE(26);
                                break;
                            case 2:
                                lenghth = Singleton<SoundManager>.GetInstance().GetLobbyLength(27);
                                Singleton<SoundManager>.GetInstance().PlayLobbySE(27);
                                break;
                            case 3:
                                lenghth = Singleton<SoundManager>.GetInstance().GetLobbyLength(28);
                                Singleton<SoundManager>.GetInstance().PlayLobbySE(28);
                                break;
                            case 4:
                                lenghth = Singleton<SoundManager>.GetInstance().GetLobbyLength(28);
                                Singleton<SoundManager>.GetInstance().PlayLobbySE(28);
                                break;
                        }
                        
                        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetStartRecord);
                        Singleton<TimerManager>.GetInstance().AddTimer((int)(lenghth * 1000), 1, ResetStartRecord);
                    }
                    
                }
            }
        }
        else {
            // A failed lookup download re-arms the click gate, like the start response does.
            isClickRadish = true;
        }
    }
    #endregion

    // 客户端上报
    public void RequestClientInfo()
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/client/clientInfo";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseClientInfo);
        // The body describes this device and build. See CreatClientInfo.
        byte[] jsonData = CreatClientInfo();
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }


    /// <summary>
    /// Reads the reply's code into a local variable. No field, UI or event depends on the result.
    /// </summary>
    public void ResponseClientInfo(string data, HttpProc.HttpState state)
    {
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            string code = string.Empty;
            JsonData jsonData = JsonMapper.ToObject(data);
            if (jsonData.Contains("code"))
            {
                 code = jsonData["code"].ToString();                 
            }
        }
    }

    /// <summary>
    /// Timer callback with the TimerManager signature. The sequence argument is not used; the
    /// method only broadcasts RESET_START_SPEAK_RECORD.
    /// </summary>
    public void ResetStartRecord(int sequence)
    {
        Singleton<EventRouter>.GetInstance().BroadCastEvent("RESET_START_SPEAK_RECORD");
    }

    #region 获取验证码
    /// <summary>
    /// type and mobile go straight into the body. The existing note on
    /// CreateVerificationCodeJsonData lists the type values.
    /// </summary>
    public void ResquestVerificationCode(int type, string mobile)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/captchas";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ReponseVerificationCode);
        byte[] jsonData = CreateVerificationCodeJsonData(type, mobile);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }

    // 手机#微信发送验证码
    public void ReponseVerificationCode(string data, HttpProc.HttpState state)
    {
        Debug.LogError("1111111111111");
        // The title below depends only on m_GetVerificationCode, which must be exactly "0" to show
        // success and start the countdown. A finished reply without a code key leaves the field as
        // it was.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            Debug.LogError("22222222222");
            JsonData jsonData = JsonMapper.ToObject(data);
            Debug.LogError("33333333333333");
            if (jsonData.Contains("code"))
            {
                // Set from this reply. A failed download clears it instead, so the check below then
                // reports failure.
                m_GetVerificationCode = jsonData["code"].ToString();
            }
        }
        else
        {
            m_GetVerificationCode = null;
        }
        Debug.LogError("LobbySystem.GetInstance().OnAccountOpenTitle(发送);    :"+ m_GetVerificationCode);
        if (m_GetVerificationCode == "0")
        {
            Singleton<LobbySystem>.GetInstance().OnAccountOpenTitle("发送成功");
            Singleton<LobbySystem>.GetInstance().StartGetCodeTextDown();
        }
        else
        {
            Singleton<LobbySystem>.GetInstance().OnAccountOpenTitle("发送失败");
        }
    }
    #endregion
   
    #region 手机#微信登录
    /// <summary>
    /// The captcha travels in the password field of the body. type selects the account kind, as the
    /// note on CreatePhoneLoginJsonData says.
    /// </summary>
    public void ResquestPhoneLogin(string mobile, string captcha, int type)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/signin";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ReponsePhoneLogin);
        byte[] jsonData = CreatePhoneLoginJsonData(mobile, captcha, type);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }

    // 手机#微信登录
    public void ReponsePhoneLogin(string data, HttpProc.HttpState state)
    {
      // Same shape as the WeChat login, but the mobile becomes m_usePhone. A finished failure
      // shows the invalid-code title, while a download that did not finish shows nothing and keeps
      // the old m_PhoneUseInfo.
      if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            m_PhoneUseInfo = new UseInfo();
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSucceed = false;
            if (jsonData.Contains("code"))
            {
                if (int.Parse(jsonData["code"].ToString()) == 0)
                {
                    isSucceed = true;
                }
            }


            if (isSucceed)
            {
                // Written only on success. A failed reply sends the flow to the invalid-code
                // message.
                m_LoginVerificationCode = jsonData["code"].ToString();
                if (jsonData["data"]["account"].Contains("accountId"))
                {
                    m_PhoneUseInfo.accountId = jsonData["data"]["account"]["accountId"].ToString();
                }
                if (jsonData["data"]["account"].Contains("nickname"))
                {
                    Debug.LogError("______________   :" + jsonData["data"]["account"]["nickname"].ToString());
                    m_PhoneUseInfo.nickname = jsonData["data"]["account"]["nickname"].ToString();
                }
                if (jsonData["data"]["account"].Contains("mobile"))
                {
                    Debug.LogError("______________   :" + jsonData["data"]["account"]["mobile"].ToString());
                    m_PhoneUseInfo.mobile = jsonData["data"]["account"]["mobile"].ToString();
                    m_usePhone = jsonData["data"]["account"]["mobile"].ToString();
                }
                if (jsonData["data"]["account"].Contains("wechatUid"))
                {
                    Debug.LogError("______________   :" + jsonData["data"]["account"]["wechatUid"].ToString());
                    m_PhoneUseInfo.wechatUid = jsonData["data"]["account"]["wechatUid"].ToString();
                }
                if (jsonData["data"]["auth"].Contains("token"))
                {
                    Singleton<HttpsConfig>.GetInstance().httpsToken = jsonData["data"]["auth"]["token"].ToString();
                    Debug.LogError("AAAA    Singleton<HttpsConfig>.GetInstance().httpsToken updated");
                }
                if (jsonData["data"]["auth"].Contains("refreshToken"))
                {
                    Singleton<HttpsConfig>.GetInstance().refreshToken = jsonData["data"]["auth"]["refreshToken"].ToString();
                    Debug.LogError("BBBBB    Singleton<HttpsConfig>.GetInstance().refreshToken updated");
                }
                Singleton<SDKManager>.GetInstance().SendLoginSuccess(m_PhoneUseInfo.accountId);
            }
            if (isSucceed)
            {
                Debug.LogError("xxxxxxxxxx  :" + m_PhoneUseInfo.wechatUid+"  2:"+m_PhoneUseInfo.nickname+"  3:"+m_PhoneUseInfo.mobile);
                Singleton<LobbySystem>.GetInstance().OnRefreshAccount(m_PhoneUseInfo.wechatUid,m_PhoneUseInfo.nickname,m_PhoneUseInfo.mobile);
                PlayerPrefs.SetString("PhoneAccount", m_PhoneUseInfo.mobile);
                // A wechatUid on the phone account means WeChat is linked. Its nickname becomes
                // m_useWeChat and is saved under the same keys ResponseWeChatLogin uses.
                if (!string.IsNullOrEmpty(m_PhoneUseInfo.wechatUid))
                {
                    m_useWeChat = m_PhoneUseInfo.nickname;
                    PlayerPrefs.SetString("WeChatUid", m_PhoneUseInfo.wechatUid);
                    PlayerPrefs.SetString("WeChatnickName", m_PhoneUseInfo.nickname);
                }
            }
            else
            {
                Singleton<LobbySystem>.GetInstance().OnAccountOpenTitle("验证码失效，请重新获取");
            }
        }
    }
    #endregion

    #region 宝宝信息

    //保存宝宝信息

    public void ResquestSubmitBabyInfo(string name, int sex, string birth)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/babies";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseSubmitBabyInfo);
        // name, sex and birth are sent as given. The server's reply supplies babyId and
        // nameVoiceUrl.
        byte[] jsonData = CreateBabyInfoJsonData(name, sex, birth);
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, doneHandler, jsonData);
    }

    //保存宝宝信息

    public void ResponseSubmitBabyInfo(string data, HttpProc.HttpState state)
    {

        // m_BabyInfo is replaced before parsing on every finished download. A failed save
        // therefore leaves an empty BabyInfo in the shared field while the lobby shows 保存失败.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            m_BabyInfo = new BabyInfo();
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSucceed = false;
            if (jsonData.Contains("code"))
            {
                if (int.Parse(jsonData["code"].ToString()) == 0)
                {
                    isSucceed = true;
                }
                //返回状态码
                m_SubmitBabyCode = jsonData["code"].ToString();
            }


            if (isSucceed)
            {
                // Locals default to null or 0 and are copied all together. A missing key clears
                // that field instead of keeping an earlier value.
                JsonData data1 = jsonData["data"];
                string babyId = null;
                string name = null;
                int sex = 0;
                string birth = null;
                string nameVoiceUrl = null;
                if (data1.Contains("babyId"))
                {
                    babyId = data1["babyId"].ToString();
                }
                if (data1.Contains("name"))
                {
                    name = data1["name"].ToString();
                }
                if (data1.Contains("sex"))
                {
                    sex = int.Parse(data1["sex"].ToString());
                }
                if (data1.Contains("birth"))
                {
                    birth = data1["birth"].ToString();
                }
                if (data1.Contains("nameVoiceUrl"))
                {
                    nameVoiceUrl = data1["nameVoiceUrl"].ToString();
                }
                if (m_BabyInfo != null)
                {
                    m_BabyInfo.babyId = babyId;
                    m_BabyInfo.birth = birth;
                    m_BabyInfo.name = name;
                    m_BabyInfo.sex = sex;
                    m_BabyInfo.nameVoiceUrl = nameVoiceUrl;
                }
            }
        }
        else
        {
            m_SubmitBabyCode = null;
        }
        // Runs even when the download failed. In that case the stored code is cleared first.
        if (m_SubmitBabyCode == "0")
        {
            Singleton<LobbySystem>.GetInstance().OnSaveBabyInfo(m_BabyInfo);
        }
        else {
            Singleton<LobbySystem>.GetInstance().OnOpenTitle("保存失败");
        }
        

    }
    //请求当前宝宝信息

    public void ResquestCurBabyInfo()
    {
        // Needs a non-null m_BabyInfo that holds the babyId from an earlier baby reply. For
        // example, id "42" gives /api/babies/42, sent as a GET.
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/babies/" + m_BabyInfo.babyId;
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseCurBabyInfo);
        Singleton<HttpsLite>.GetInstance().HttpGetRequest(url, doneHandler);
    }

    //请求当前宝宝信息

    public void ResponseCurBabyInfo(string data, HttpProc.HttpState state)
    {
        // Rebuilds m_BabyInfo from a finished reply as the save handler does. The lobby refresh
        // below sits outside the finished branch and reads m_CurBabyCode, which only a finished
        // reply with a code key updates.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            m_BabyInfo = new BabyInfo();
            JsonData jsonData = JsonMapper.ToObject(data);
            bool isSucceed = false;
            if (jsonData.Contains("code"))
            {
                if (int.Parse(jsonData["code"].ToString()) == 0)
                {
                    isSucceed = true;
                }

                //返回状态码
                m_CurBabyCode = jsonData["code"].ToString();
            }

            
            if (isSucceed)
            {
                JsonData data1 = null;
                if (jsonData.Contains("data"))
                {
                    data1 = jsonData["data"];
                }
                string babyId = null;
                string name = null;
                int sex = 0;
                string birth = null;
                string nameVoiceUrl = null;
                if (data1.Contains("babyId"))
                {
                    babyId = data1["babyId"].ToString();
                }
                if (data1.Contains("name"))
                {
                    name = data1["name"].ToString();
                }
                
                if (data1.Contains("sex"))
                {
                    sex = int.Parse(data1["sex"].ToString());
                }
                if (data1.Contains("birth"))
                {
                    birth = data1["birth"].ToString();
                }
               

                if (data1.Contains("nameVoiceUrl"))
                {
                    nameVoiceUrl = data1["nameVoiceUrl"].ToString();
                }
                if (m_BabyInfo != null)
                {
                    m_BabyInfo.babyId = babyId;
                    m_BabyInfo.birth = birth;
                    m_BabyInfo.name = name;
                    m_BabyInfo.sex = sex;
                    m_BabyInfo.nameVoiceUrl = nameVoiceUrl;
                }
            }
        }

        //当前宝宝信息
        if (m_CurBabyCode == "0")
        {
            Singleton<LobbySystem>.GetInstance().OnRefreshBaby(m_BabyInfo);
        }

    }



    /// <summary>
    /// Sends a PUT to the same /api/babies path used by the save. The current babyId goes into the
    /// body, so m_BabyInfo must already hold it.
    /// </summary>
    public void RequestModificationBabyInfo(string name, int sex, string birth)
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/babies";
        Debug.LogError("RequestModificationBabyInfo(string name,int sex,string birth)  2222" + birth);
      HttpDoneCallback doneHandler = new HttpDoneCallback(ResponeModificationBabyInfo);
        byte[] jsonData = CreateModificationBabyInfoJsonData(m_BabyInfo.babyId, name, sex, birth);
        Singleton<HttpsLite>.GetInstance().HttpPutRequest(url, doneHandler, jsonData);
    }

    /// <summary>
    /// Besides serializing, this keeps the object in m_jsonData and arms onChanageDataDelegate with
    /// SetBabyInfo. A later successful reply can then copy the same values into m_BabyInfo. Calling
    /// it again before that reply replaces both.
    /// </summary>
    private byte[] CreateModificationBabyInfoJsonData(string babyId, string name, int sex, string birth)
    {
        //{"babyId":"test","name":"修改后的宝宝名字","sex":2,"birth":"1980-08-22T09:29:25.550Z"}
        m_jsonData = new JsonData();
        m_jsonData["babyId"] = babyId;
        m_jsonData["name"] = name;
        m_jsonData["sex"] = sex;
        m_jsonData["birth"] = birth;
        onChanageDataDelegate = new OnChanageDataDelegate(SetBabyInfo);
        string postString = m_jsonData.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }

    /// <summary>
    /// Signature of the callback that applies the submitted JsonData once the server accepts a
    /// change.
    /// </summary>
    private delegate void OnChanageDataDelegate(JsonData data);
    //   随后才能修改信息返回数据

    public void ResponeModificationBabyInfo(string data, HttpProc.HttpState state)
    {
        // Starts false, so a download that did not finish, or a reply without code, ends in 修改失败.
        bool isSucceed = false;
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            JsonData jsonData = JsonMapper.ToObject(data);
            
            if (jsonData.Contains("code"))
            {
                isSucceed = int.Parse(jsonData["code"].ToString()) == 0;
            }

        }
        if (isSucceed)
        {
            Singleton<LobbySystem>.GetInstance().OnOpenTitle("修改成功");
            // The delegate is cleared after one use. A second success reply shows only the title
            // and does not apply the data again.
            if (onChanageDataDelegate != null)
            {
                onChanageDataDelegate(m_jsonData);
                onChanageDataDelegate = null;
            }
        }
        else
        {
            Singleton<LobbySystem>.GetInstance().OnOpenTitle("修改失败");
        }
    }
    //请求当前正在使用的宝宝
    public void RequestCurUseBabyInfo()
    {
        // Lists the caller's own babies with a GET and no body. The handler keeps the first entry.
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/babies?owner=self";
        HttpDoneCallback doneHandler = new HttpDoneCallback(ResponseCurUseBabyInfo);
       
        Singleton<HttpsLite>.GetInstance().HttpGetRequest(url, doneHandler);
    }

    //请求当前正在使用的宝宝
    public void ResponseCurUseBabyInfo(string data, HttpProc.HttpState state)
    {
        // Reset only for a finished download or when no profile exists yet, so a network failure
        // passes the known profile to the lobby below.
        if (m_BabyInfo == null || state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            m_BabyInfo = new BabyInfo();
        }
        // Both lobby calls after this block run for every reply, finished or not. They receive
        // whatever m_BabyInfo holds at that point.
        if (state == HttpProc.HttpState.E_HTTP_STATE_DOWNLOAD_FINISHED)
        {
            JsonData jsonData = JsonMapper.ToObject(data);
           
            // Treats the reply as an array and stops after the first element, so only the first
            // listed baby is used. An empty array leaves the freshly created, blank BabyInfo.
            foreach (JsonData jd in jsonData)
            {
              

                string babyId = null;
                string name = null;
                int sex = 0;
                string birth = null;
                string nameVoiceUrl = null;
                if (jd.Contains("babyId"))
                {
                    babyId = jd["babyId"].ToString();
                }
                if (jd.Contains("name"))
                {
                    name = jd["name"].ToString();
                }
                if (jd.Contains("sex"))
                {
                    sex = int.Parse(jd["sex"].ToString());
                }
                if (jd.Contains("birth"))
                {
                    birth = jd["birth"].ToString();
                }
                if (jd.Contains("nameVoiceUrl"))
                {
                    nameVoiceUrl = jd["nameVoiceUrl"].ToString();
                }
                if (m_BabyInfo != null)
                {
                    m_BabyInfo.babyId = babyId;
                    m_BabyInfo.birth = birth;
                    m_BabyInfo.name = name;
                    m_BabyInfo.sex = sex;
                    m_BabyInfo.nameVoiceUrl = nameVoiceUrl;
                }
                break;
            }
            
          
        }
        //刷新宝宝
        Singleton<LobbySystem>.GetInstance().OnRefreshBaby(m_BabyInfo);
        //刷新绑定宝宝信息
        Singleton<LobbySystem>.GetInstance().RestBabyInfo(Singleton<GameDataCenter>.GetInstance().m_BabyInfo);

    }
    #endregion

    #region 执行指令相关

    /// <summary>
    /// Plays the order at index on the hero, moving index forward first when isNext is true; for
    /// example, -1 becomes 0. Past the end of the list, action 50 plays. An action id the
    /// ActionManager lacks also falls back to 50, and no text is attached in that case.
    /// </summary>
    public void ExecuteOrder(bool isNext)
    {
        if (isNext)
        {
            index++;
        }

        HeroCharactor Hero = Singleton<ActorManager>.GetInstance().mHeroCharactor;
        ActionManager manager = Hero.actionManager;
        AlnoDex.Action action3;

        if (index < OrderList.Count)
        {
            if(OrderList[index].actionId == 0)
            {
                // An id of 0 is written back as 10 in the stored order, so revisiting this order
                // sees 10 as well.
                OrderList[index].actionId = 10;
            }
            int action2 = OrderList[index].actionId;
            m_actionID = action2.ToString();
            action3 = manager.GetAction(action2);
            if (action3 == null)
            {
                action3 = manager.GetAction(50);
            }
            else if (OrderList[index].resultType == "song" || OrderList[index].resultType == "text" || OrderList[index].resultType == "story")
            {
                // Only song, text and story orders attach their resUrl as speech text. Animation
                // orders play the action with its own type and text.
                action3.actionType = OrderList[index].resultType;
                action3.textSpeak = OrderList[index].resUrl;
                Debug.LogError("0000000000000000000  :" + action3.textSpeak+"    "+action3.actionID);
            }
        }
        else
        {
            action3 = manager.GetAction(50);
        }
        Hero.behaviorAction.GotoState(action3);
    }

    /// <summary>
    /// Sets the lobby's next and back buttons from the neighbours of index. A button shows only
    /// when the neighbouring order is a song or story. Example: for orders [song, text, story] at
    /// index 1, both buttons show. With one order or none, both are hidden.
    /// </summary>
    public void ShowRadioNextAndBack()
    {
        UnityEngine.Debug.LogError("ShowRadioNextAndBack()      +++++++++++:" + index);
        //按钮显示
        if (OrderList.Count <= 1)
        {
            //两个都不显示
            Singleton<LobbySystem>.GetInstance().ShowNext(false);
            Singleton<LobbySystem>.GetInstance().ShowBack(false);
        }
        else if (OrderList.Count > 1)
        {
            // index <= 0 covers both 0 and -1. Back is always hidden here, and next follows the
            // order at index + 1.
            if (index <= 0)
            {
                //back不显示
                Singleton<LobbySystem>.GetInstance().ShowBack(false);

                if (OrderList[index + 1].resultType == "story" || OrderList[index + 1].resultType == "song")
                {
                    Singleton<LobbySystem>.GetInstance().ShowNext(true);
                }
                else
                {
                    Singleton<LobbySystem>.GetInstance().ShowNext(false);
                }
            }
          else  if (index > 0 && index <= OrderList.Count - 2)
            {
                if (OrderList[index - 1].resultType == "song" || OrderList[index - 1].resultType == "story")
                {
                    Singleton<LobbySystem>.GetInstance().ShowBack(true);
                }
                else
                {
                    Singleton<LobbySystem>.GetInstance().ShowBack(false);
                }

                if (OrderList[index + 1].resultType == "song" || OrderList[index + 1].resultType == "story")
                {
                    Singleton<LobbySystem>.GetInstance().ShowNext(true);
                }
                else
                {
                    Singleton<LobbySystem>.GetInstance().ShowNext(false);
                }
            }
            else if (index == OrderList.Count - 1)
            {
                Singleton<LobbySystem>.GetInstance().ShowNext(false);
                if (OrderList[index - 1].resultType == "story" || OrderList[index - 1].resultType == "song")
                {
                    Singleton<LobbySystem>.GetInstance().ShowBack(true);
                }
                else
                {
                    Singleton<LobbySystem>.GetInstance().ShowBack(false);
                }
            }
            
        }
        UnityEngine.Debug.LogError("ShowRadioNextAndBack() 11111     +++++++++++:" + index);
    }

    //音乐上一条 下一条
    public string GetNextUrl(bool isNext)
    {
        // Moves index one step and returns that order's resUrl. Stepping back from 0 is clamped to
        // 0, so index 0 with isNext false returns order 0 again.
        if (isNext)
        {
            index++;
        }
        else {
            index--;
        }

        if (index < 0)
        {
            index = 0;
        }
        Debug.LogError("AAAAAAAAAAAAA    :" + OrderList[index].resultType + "       " + OrderList[index].resUrl);
        return OrderList[index].resUrl;
    }

    // 数据解析为一条指令
    public void AnalysisOneData(JsonData jsonData)
    {
        // Builds at most one order from a result entry. story, song and text read values.fileType
        // and the content under the key named like the type. animation reads values.text only when
        // values exists. Any other resultType adds nothing.
        OrderBaseData order = null;
        string fileType = null;
        string resultType = null;
        string responsContent = null;
        int actionId = 0;

        // resultType must be present. Its string value both selects the case below and is stored
        // on the order.
        resultType = jsonData["resultType"].ToString();
        switch (jsonData["resultType"].ToString())
        {
            case "story":
                if (jsonData["values"].Contains("fileType"))
                {
                    fileType = jsonData["values"]["fileType"].ToString();
                }
                if (jsonData["values"].Contains("story"))
                {
                    responsContent = jsonData["values"]["story"].ToString();
                }
                if (jsonData.Contains("animation"))
                {
                    // When animation is present it must parse as an int. Without it, actionId
                    // stays 0, which ExecuteOrder later turns into 10.
                    actionId = int.Parse( jsonData["animation"].ToString());
                }
                order = new OrderBaseData(responsContent, actionId, resultType, fileType);
                break;
            case "song":
                if (jsonData["values"].Contains("fileType"))
                {
                    fileType = jsonData["values"]["fileType"].ToString();
                }
                if (jsonData["values"].Contains("song"))
                {
                    responsContent = jsonData["values"]["song"].ToString();
                }
                if (jsonData.Contains("animation"))
                {
                    actionId = int.Parse(jsonData["animation"].ToString());
                }
                order = new OrderBaseData(responsContent, actionId, resultType, fileType);
                break;
            case "text":
                if (jsonData["values"].Contains("fileType"))
                {
                    fileType = jsonData["values"]["fileType"].ToString();
                }
                if (jsonData["values"].Contains("text"))
                {
                    responsContent = jsonData["values"]["text"].ToString();
                }
                if (jsonData.Contains("animation"))
                {
                    actionId = int.Parse(jsonData["animation"].ToString());
                }
                order = new OrderBaseData(responsContent, actionId, resultType, fileType);
                break;
            case "animation":
                if (jsonData.Contains("values"))
                {
                    if (jsonData["values"].Contains("fileType"))
                    {
                        fileType = jsonData["values"]["fileType"].ToString();
                    }
                    if (jsonData["values"].Contains("text"))
                    {
                        responsContent = jsonData["values"]["text"].ToString();
                    }
                }
                
                if (jsonData.Contains("animation"))
                {
                    actionId = int.Parse(jsonData["animation"].ToString());
                }
                order = new OrderBaseData(responsContent, actionId, resultType, fileType);
                break;
          
        }
        if (order != null)
        {
            OrderList.Add(order);
        }
    }

    // 多条指令时数据解析为多条指令
    public void AnalysisTwoData(JsonData jsonData)
    {
        // Same parsing as AnalysisOneData, but with no text case. A text entry inside a
        // multi-entry group produces no order.
        OrderBaseData order = null;
        string fileType = null;
        string resultType = null;
        string responsContent = null;
        int actionId = 0;
        resultType = jsonData["resultType"].ToString();
        switch (jsonData["resultType"].ToString())
        {
            case "story":
                if (jsonData["values"].Contains("fileType"))
                {
                    fileType = jsonData["values"]["fileType"].ToString();
                }
                if (jsonData["values"].Contains("story"))
                {
                    responsContent = jsonData["values"]["story"].ToString();
                }
                if (jsonData.Contains("animation"))
                {
                    actionId = int.Parse(jsonData["animation"].ToString());
                }
                order = new OrderBaseData(responsContent, actionId, resultType, fileType);
                break;
            case "song":
                if (jsonData["values"].Contains("fileType"))
                {
                    fileType = jsonData["values"]["fileType"].ToString();
                }
                if (jsonData["values"].Contains("song"))
                {
                    responsContent = jsonData["values"]["song"].ToString();
                }
                if (jsonData.Contains("animation"))
                {
                    actionId = int.Parse(jsonData["animation"].ToString());
                }
                order = new OrderBaseData(responsContent, actionId, resultType, fileType);
                break;
            case "animation":
                if (jsonData.Contains("values"))
                {
                    if (jsonData["values"].Contains("fileType"))
                    {
                        fileType = jsonData["values"]["fileType"].ToString();
                    }
                    if (jsonData["values"].Contains("text"))
                    {
                        responsContent = jsonData["values"]["text"].ToString();
                    }
                }
                
                if (jsonData.Contains("animation"))
                {
                    actionId = int.Parse(jsonData["animation"].ToString());
                }
                order = new OrderBaseData(responsContent, actionId, resultType, fileType);
                break;
           
        }
        if (order != null)
        {
            OrderList.Add(order);
        }
    }
    #endregion

    /// <summary>
    /// Resets session state. Orders are emptied and index returns to -1, so the next
    /// ExecuteOrder(true) starts at 0. isNewTradishGrowUp returns to 1, so the next carrot start
    /// uses /1 again. m_isSingOrDance is set to true here, while its field initializer is false.
    /// </summary>
    public void ClearGameData()
    {
        if(OrderList != null)
        {
            OrderList.Clear();
        }
        isNewTradishGrowUp = 1;
        index = -1;
        isBindingWeChat = false;
        m_isOrder = false;
        m_isSingOrDance = true;
        m_isFirstNotOperate = true;
    }

    #region 知识库argument

    //  0:默认  文字请求

    public byte[] CreateJsonData(RequestType requestType, string inputText, string beforeAnimation, int periodicity)
    {
        // Builds the dialogue-search body. reqType maps DefaultText to 0, Welcame 1, ShutUp 2,
        // What 3, FirstNotOperate 4, LongTimeNotOperate 5 and EatRadish 7. Any other RequestType
        // leaves reqType out. beforeAnimation and periodicity are added only for
        // LongTimeNotOperate.
        JsonData jd = new JsonData();
        jd["perception"] = new JsonData();
        jd["perception"]["inputText"] = new JsonData();
        jd["perception"]["selfInfo"] = new JsonData();
        switch (requestType)
        {
            case RequestType.DefaultText:
                jd["reqType"] = 0;
                break;
            case RequestType.Welcame:
                jd["reqType"] = 1;
                break;
            case RequestType.ShutUp:
                jd["reqType"] = 2;
                break;
            case RequestType.What:
                jd["reqType"] = 3;
                break;
            case RequestType.FirstNotOperate:
                jd["reqType"] = 4;
                break;
            case RequestType.LongTimeNotOperate:
                jd["reqType"] = 5;
                jd["perception"]["beforeAnimation"] = beforeAnimation;
                jd["perception"]["periodicity"] = periodicity;
                break;
            case RequestType.EatRadish:
                jd["reqType"] = 7;
                break;
        }


        // The input text goes in as given. The EatRadish request from the carrot lookup passes
        // null here.
        jd["perception"]["inputText"]["text"] = inputText;

        // The location object is always sent with city, province and street filled with
        // string.Empty.
        jd["perception"]["selfInfo"]["location"] = new JsonData();
        jd["perception"]["selfInfo"]["location"]["city"] =  string.Empty;
        jd["perception"]["selfInfo"]["location"]["province"] = string.Empty;
        jd["perception"]["selfInfo"]["location"]["street"] = string.Empty;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }
    #endregion

    #region 空对话给服务器发送的事件
    /// <summary>
    /// Looks up the given action id on the hero's ActionManager and switches the hero to it. Every
    /// call in this class passes 50.
    /// </summary>
    public void GoIdelState(int value)
    {
        HeroCharactor Hero = Singleton<ActorManager>.GetInstance().mHeroCharactor;
        ActionManager manager = Hero.actionManager;
        AlnoDex.Action action3 = manager.GetAction(value);
        Hero.behaviorAction.GotoState(action3);
    }
    #endregion



    /// <summary>
    /// A POST with no body and no callback, so nothing in this class looks at the reply.
    /// </summary>
    public void ResquestHeartbeat()
    {
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/polling";
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, null, null);
    }


    /// <summary>
    /// Codes listed in HttpsConfig.userEventDisabled return before anything else, including the SDK
    /// wake-up. Other codes send the wake-up, then post the event without a callback.
    /// </summary>
    public void ResquestUseEvent(int eventCode, string enentJsonData = null)
    {
        if (Singleton<HttpsConfig>.GetInstance().userEventDisabled.Contains(eventCode))
        {
            return;
        }
        //用户与铃露行为 -- 发送唤醒词
        Singleton<SDKManager>.GetInstance().SendWakeUp();
        string url = Singleton<HttpsConfig>.GetInstance().hostUrl + "/api/userevent/add";
        Singleton<HttpsLite>.GetInstance().HttpPostRequest(url, null, CreateJsonData(eventCode, enentJsonData));
    }

    #region 数据上报
    /// <summary>
    /// Body for user events. Code 3001 with content "x" gives userId as string.Empty, eventCode
    /// 3001 and content "x". A null content leaves the content key out.
    /// </summary>
    public byte[] CreateJsonData(int value, string enentJsonData)
    {
        JsonData jd = new JsonData();
        jd["userId"] = string.Empty;
        jd["eventCode"] = value;
        if (enentJsonData != null)
        {
            jd["content"] = enentJsonData;
        }


        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }
    #endregion

    #region 保存宝宝json
    public byte[] CreateBabyInfoJsonData(string name, int sex, string birth)
    {
        // sex is written as a JSON number and birth as the caller's string, with no format check
        // here.
        JsonData jd = new JsonData();
        jd["name"] = name;
        jd["sex"] = sex;
        jd["birth"] = birth;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }
    #endregion
    #region 获取验证码json数据

    //获取验证码json数据
    public byte[] CreateVerificationCodeJsonData(int type, string mobile)
    {
        //type	int	状态：3.录音用 4.绑定
        //mobile string 手机号
        JsonData jd = new JsonData();
        jd["type"] = type;
        jd["mobile"] = mobile;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }
    #endregion

    #region 登录接口josn数据
    //登录接口josn数据
    public byte[] CreatePhoneLoginJsonData( string mobile, string captcha, int type)
    {
        //type	int	状态：1.微信账号 2.手机账号
        //mobile 手机号
        JsonData jd = new JsonData();
        // The captcha is sent under the password key, and mail is always string.Empty.
        jd["mobile"] = mobile;
        jd["mail"] = string.Empty;
        jd["password"] = captcha;
        jd["type"] = type;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }

    /// <summary>
    /// Shared by the WeChat login and the WeChat binding requests. It produces {"code":...} in
    /// UTF-8.
    /// </summary>
    public byte[] CreateWeChatJsonData(string code)
    {
        JsonData jd = new JsonData();
        jd["code"] = code;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }


    public byte[] CreateQQJsonData(string openId, string token,string pf)
    {
        // The caller's token argument is written under openKey. openId and pf keep their own
        // names.
        JsonData jd = new JsonData();
        jd["openId"] = openId;
        jd["openKey"] = token;
        jd["pf"] = pf;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }
    #endregion

    #region 客户端上报

    public byte[] CreatClientInfo()
    {
        // Reports the channel, platform name, device model, network type and app version from
        // HttpsConfig and Unity's runtime queries.
        JsonData jd = new JsonData();
        //渠道号
        jd["channel"] = Singleton<HttpsConfig>.GetInstance().channel;
        //略
        jd["sysType"] = Application.platform.ToString();
        //略
        jd["model"] = SystemInfo.deviceModel;
        //上报
        switch (Application.internetReachability)
        {
            // NotReachable is reported as Other, carrier data as 4G and local-area networks as
            // wifi. Any other reachability value leaves netType out.
            case NetworkReachability.NotReachable:
                jd["netType"] = "Other";
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                jd["netType"] = "4G";
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                jd["netType"] = "wifi";
                break;
        }
        jd["versionCode"] = Singleton<HttpsConfig>.GetInstance().appVersion;

        string postString = jd.ToJson();
        byte[] jsonData = Encoding.UTF8.GetBytes(postString);
        return jsonData;
    }
    #endregion
    /// <summary>
    /// Runs only through onChanageDataDelegate with the modification body, where sex, name and
    /// birth are always set. babyId and nameVoiceUrl keep their current values, and m_BabyInfo must
    /// not be null.
    /// </summary>
    public void SetBabyInfo(JsonData data)
    {
        m_BabyInfo.sex = int.Parse(data["sex"].ToString());
        m_BabyInfo.name = data["name"].ToString();
        m_BabyInfo.birth = data["birth"].ToString();
    }
    #region 外部调用函数
    public void Update(float timeDelta)
    {
        // Accumulates frame time until it reaches HttpsConfig.heartbeatTime. With 30 and steady
        // 0.02 frames, the heartbeat goes out on the frame whose running total first reaches 30.
        m_heartBeatTimeElapsed += timeDelta;
		if (m_heartBeatTimeElapsed >= Singleton<HttpsConfig>.GetInstance().heartbeatTime)
		{
		    ResquestHeartbeat();
		    // The counter restarts from zero instead of keeping the overshoot, so each interval
		    // starts counting again from the frame that sent the heartbeat.
		    m_heartBeatTimeElapsed = 0.0f;
		}
    }

    #endregion
}
#endregion
