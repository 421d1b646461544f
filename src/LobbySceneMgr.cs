/*
 * Drives the lobby 3D scene: Init caches scene objects and starts looping ambient animations, and
 * Update turns left clicks on scene colliders into GameDataCenter requests keyed by OperateCode.
 * Clicks are skipped while UI is under the pointer; otherwise a physics raycast picks an object
 * and its name selects the branch. A tuijinqi or tiankonghe click starts a 6.9 second boost
 * guarded by IsT, undone by Tok and ChangeNormal. Radish growth shares m_radishData between
 * RefreshRadish, the RadishGrowUp timer, the energy nodes and a clip tracking progress. Lamps
 * follow the OPEN_DENG and CLOSE_DENG events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using LitJson;

/// <summary>
/// Extends SceneMgr; the overridden Init, Awake and OnDestroy each call the base version first.
/// </summary>
public class LobbySceneMgr : SceneMgr{
    private Animation m_Control;
    private Animation m_eyeglasses;
    private  Animation m_Lgear;//左边齿轮
    private Animation m_Rgear;//右边齿轮
    private Animation m_lampAnimation;
    private Animation m_lampAnimationTwo;
    private Animation m_lampAnimationThree;
    private Animation m_radishAniamtion;

    private Animation m_robotArmAnimation;

    private GameObject m_tuijinqi;//动画发射塔
    /// <summary>
    /// Armature on tuijinqi; its animation switches between daiji, played at Start and by Tok, and
    /// qidong, played when a launch click is accepted.
    /// </summary>
    private DragonBones.UnityArmatureComponent tuijinqiArmature;

    private GameObject yuhangyuan;

    private GameObject lampOne;

    private GameObject lampTwo;

    private GameObject lampThree;

    /// <summary>
    /// Used by ChangeNormal as the right gear's resting speed, the same 0.1 that Init sets.
    /// </summary>
    private const float Halfspeed = 0.1f;

    private const float Normalspeed = 1.0f;

    private const float Upspeed = 2.0f;

    private GameObject mAnimationC;

    private GameObject mAnimationE;

    /// <summary>
    /// Energy node objects in Init order, shuidipian1 to shuidipian4; ShoweEnergyGo shows the first
    /// N by index, so this order sets which nodes appear first.
    /// </summary>
    private List<GameObject> m_energyGoList = new List<GameObject>();

    private GameObject m_radishGo;

    private GameObject m_robotRadishGo;

    /// <summary>
    /// Cached in Init while still active, because GameObject.Find skips inactive objects; Init then
    /// hides it and only EnableBoxcollider and DisEnableBoxcollider toggle it afterwards.
    /// </summary>
    private GameObject m_Resist;
    private float[] PosList = new float[] { 0.0f, 0.123f, 0.239f, 0.362f, 0.495f, 0.621f, 0.742f, 0.877f, 1.0f };
    private  bool IsY = true;
    private  bool IsT = true;

    /// <summary>
    /// Short three-point path for yuhangyuan on the plane z = 6.28; its first point equals the
    /// start position set in yuhangyuanAction, so the flight begins without a jump.
    /// </summary>
    private Vector3[] waypoints =
    {
        new Vector3(-3.8f,-0.97f,6.28f),
        new Vector3(-2.51f, 1.66f, 6.28f),
        new Vector3(-1.28f,-0.4f, 6.28f),
    };

    /// <summary>
    /// Longer six-point path, chosen with the same odds as the short one; it shares the same first
    /// point.
    /// </summary>
    private Vector3[] waypoints0 =
        {
            new Vector3(-3.8f,-0.97f,6.28f),
            new Vector3(-3.26f, 0.17f, 6.28f),
            new Vector3(-1.967f,1.582f, 6.28f),
            new Vector3(-0.38f,3.25f, 6.28f),
            new Vector3(1.51f,2.16f, 6.28f),
            new Vector3(2.45f,-0.43f, 6.28f),
        };

    /// <summary>
    /// Children of this object found in Init; any of them may be null, which is why
    /// xingkongAndSkybox checks each one before toggling it.
    /// </summary>
    private Transform xingkong_1;
    private Transform xingkong_2;
    private Transform xingkong_3;
    private Transform tiankonghe;

    /// <summary>
    /// Growth state set by RefreshRadish and changed in place by RadishGrowUp; the radish methods
    /// read it without null checks, so RefreshRadish must run before them.
    /// </summary>
    private Radish m_radishData;

    private GameObject telePanel;
    /// <summary>
    /// Every lookup here runs before anything is hidden, since GameObject.Find returns only active
    /// objects; later code relies on the references cached here after SetActive(false).
    /// </summary>
    protected override void Init()
    {
        base.Init();
        mAnimationC = GameObject.Find("scene_ControlCenter");
        m_Control = mAnimationC.GetComponent<Animation>();
        // Replays the control center clip 1 second after Init and then every 15 seconds; the
        // eyeglasses and yuhangyuan timers below use the same period.
        InvokeRepeating("LampAnimationPlay", 1, 15);

        mAnimationE = GameObject.Find("scene_eyeglasses");
        m_eyeglasses = mAnimationE.GetComponent<Animation>();
        InvokeRepeating("AnimationPlay", 1, 15);

        //获取左右齿轮节点
        GameObject gearL = GameObject.Find("scene_gear_L");
        m_Lgear = gearL.GetComponent<Animation>();
        // Gears start slow at 0.2 and 0.1; SpeedUp raises them and ChangeNormal restores exactly
        // these values.
        m_Lgear["Take 001"].speed = 0.2f;
        m_Lgear.Play();
        GameObject gearR = GameObject.Find("scene_gear_R01");
        m_Rgear = gearR.GetComponent<Animation>();
        m_Rgear["Take 001"].speed = 0.1f;
        m_Rgear.Play();
        

        m_tuijinqi = GameObject.Find("tuijinqi");
        tuijinqiArmature = m_tuijinqi.GetComponent<DragonBones.UnityArmatureComponent>();


        yuhangyuan = GameObject.Find("yuhangyuan");
        InvokeRepeating("yuhangyuanAction", 1, 15);


        lampOne = GameObject.Find("scene_lamp_One");
        m_lampAnimation = lampOne.GetComponent<Animation>();
        lampTwo = GameObject.Find("scene_lamp_Two");
        m_lampAnimationTwo = lampTwo.GetComponent<Animation>();
        lampThree = GameObject.Find("scene_lamp_Three");
        m_lampAnimationThree = lampThree.GetComponent<Animation>();
        // The same delegates are removed in OnDestroy, keeping registration and removal paired.
        EventRouter.GetInstance().AddEventHandler("OPEN_DENG", OpenLamp);
        EventRouter.GetInstance().AddEventHandler("CLOSE_DENG", CloseLamp);

        m_robotArmAnimation = GameObject.Find("scene_takeradish").GetComponent<Animation>();
        m_radishGo = GameObject.Find("scene_radishgrowup");
        m_radishAniamtion = m_radishGo.GetComponent<Animation>();

        m_robotRadishGo = GameObject.Find("robothuluobo");
        // Hidden until RobotChangeRdish shows it during the robot arm sequence.
        m_robotRadishGo.SetActive(false);


        // Cleared first so the list holds only the four nodes added below, whatever it held
        // before.
        m_energyGoList.Clear();
        GameObject go1 = GameObject.Find("shuidipian1");
        go1.SetActive(false);
        m_energyGoList.Add(go1);

        GameObject go2 = GameObject.Find("shuidipian2");
        go2.SetActive(false);
        m_energyGoList.Add(go2);

        GameObject go3 = GameObject.Find("shuidipian3");
        go3.SetActive(false);
        m_energyGoList.Add(go3);

        GameObject go4 = GameObject.Find("shuidipian4");
        go4.SetActive(false);
        m_energyGoList.Add(go4);

        m_Resist = GameObject.Find("Resist");
        m_Resist.SetActive(false);

        // transform.Find searches only this object's children by name, unlike the scene-wide
        // GameObject.Find used above.
        xingkong_1 = transform.Find("tiankonghe1");
        xingkong_2 = transform.Find("tiankonghe2");
        xingkong_3 = transform.Find("tiankonghe3");
        tiankonghe = transform.Find("TuiEffect");


    }

    /// <summary>
    /// Unregisters the lamp handlers and asks TimerManager to remove all timers, so radish
    /// callbacks that touch this object's fields stop with the scene.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventRouter.GetInstance().RemoveEventHandler("OPEN_DENG", OpenLamp);
        EventRouter.GetInstance().RemoveEventHandler("CLOSE_DENG", CloseLamp);
        TimerManager.GetInstance().RemoveAllTimer();
    }

     protected override  void Awake()
     {
         base.Awake();
     }

    /// <summary>
    /// Puts tuijinqi into daiji once the armature's animation exists; later clicks switch it to
    /// qidong and Tok switches it back.
    /// </summary>
    protected  void Start()
    {
        if (tuijinqiArmature.animation != null)
        {
            tuijinqiArmature.animation.Play("daiji");
        }
    }
    public void  LampAnimationPlay()
    {
        m_Control.Play();

    }

    public  void  AnimationPlay()
    {
        m_eyeglasses.Play();
    }

   

    /// <summary>
    /// Builds a pointer event at the mouse position and runs each open form's GraphicRaycaster into
    /// one shared list; any hit at all means the pointer is over UI.
    /// </summary>
    private bool CheckGuiRaycastObjects()
    {
        PointerEventData eventData = new PointerEventData(UIManager.GetInstance().GetEventSystem())
        {
            pressPosition = Input.mousePosition,
            position = Input.mousePosition
        };
        List<RaycastResult> list = new List<RaycastResult>();
        List<UIFormScript> lists = UIManager.GetInstance().GetForms();
        for (int i = 0; i < lists.Count; ++i)
        {
            lists[i].GetComponent<GraphicRaycaster>().Raycast(eventData, list);
        }
        return list.Count > 0;
    }

    /// <summary>
    /// Scene clicks are ignored whenever UI is under the pointer, so clicking a form never also
    /// triggers the scene object behind it; the UI check runs every frame, before the button is
    /// read.
    /// </summary>
    void Update()
    {
        if (CheckGuiRaycastObjects())
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // Only the nearest collider on the ray counts, and the branch is chosen by that
            // object's exact name, so renaming a scene object disconnects its click.
            if (Physics.Raycast(ray, out hit))
            {
                GameObject gameObj = hit.collider.gameObject;
               
                if (gameObj.name == "tuijinqi")
                {
                    // IsT blocks a second launch while one runs: it is cleared here and set back
                    // by Tok after 6.9 s, the same delay SpeedUp uses for ChangeNormal. The use
                    // event below is sent on every click, whether or not a launch starts.
                    if (IsT)
                    {
                         Debug.LogError("gameObj.name == tuijinqi");
                       
                        tuijinqiArmature.animation.Play("qidong");
                        IsT = false;
                        Invoke("Tok", 6.9f);
                        SpeedUp();
                    }
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.TuiJinQi);

                }
                else if (gameObj.name == "scene_radishenergy")
                {
                    // Both radish branches send nothing unless GameDataCenter's isClickRadish flag
                    // is set.
                    if(GameDataCenter.instance.isClickRadish)
                    {
                        GameDataCenter.GetInstance().RequestLookUpRadishGrowUp();
                        GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.RadishEnergyStateClick);
                    }


                }
                else if(gameObj.name == "scene_radishgrowup" || gameObj.name == "scene_radishgrowup0")
                {
                    if (GameDataCenter.instance.isClickRadish)
                    {
                        GameDataCenter.GetInstance().RequestLookUpRadishGrowUp();
                        GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.RadishGrowUpClick);
                    }
                }
                else if (gameObj.name == "scene_takeradish")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.RadishClick);
                }
                else if (gameObj.name == "yuhangyuan")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.YuHangYuanOn);
                }
                else if(gameObj.name == "scene_gear_L" || gameObj.name == "scene_gear_R01")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.GearClick);
                }
                else if (gameObj.name == "tiankonghe1" || gameObj.name == "tiankonghe2" || gameObj.name == "tiankonghe3")
                {
                    // Same launch as the tuijinqi branch and the same IsT flag, so clicking either
                    // object starts at most one run at a time.
                    if(IsT)
                    {
                        tuijinqiArmature.animation.Play("qidong");
                        IsT = false;
                        Invoke("Tok", 6.9f);
                        SpeedUp();
                    }
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.TianKongHeClick);
                }
                else if(gameObj.name == "pingmu")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.PingMuClick);
                }
                else if(gameObj.name == "anniu0 (2)" || gameObj.name == "anniu0 (1)" || gameObj.name == "anniu0" || gameObj.name == "anniu0 (3)")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.AnNiu00);
                }
                else if (gameObj.name == "RedControl")
                {
                     GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.RedControl);
                }
                else if(gameObj.name == "scene_lamp_One")
                {
                    // Lamp clicks, like Pocket clicks and ClickDuoDuoEvent, do nothing while
                    // m_isShutUp or m_isCommonActorState is set.
                    if (GameDataCenter.GetInstance().m_isShutUp)
                    {
                        return;
                    }
                     if (GameDataCenter.GetInstance().m_isCommonActorState)
                        return;
                    RandomDance((int)OperateCode.Lamp);
                }
                else if (gameObj.name == "Center")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.CenterClick);
                }
                else if (gameObj.name == "luosiding1" || gameObj.name == "luosiding2" || gameObj.name == "luosiding3" || gameObj.name == "luosiding4")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.RobotLuoObo);
                }
                else if (gameObj.name == "scene_ControlCenter")
                {
                    LampAnimationPlay();
                }
                else if (gameObj.name == "scene_eyeglasses")
                {
                    // An existing TelescopeMainForm1 is destroyed immediately before the form is
                    // opened again, so only one copy stays in the scene.
                    telePanel = GameObject.Find("TelescopeMainForm1");
                    if (telePanel != null)
                    {
                        GameObject.DestroyImmediate(telePanel.gameObject);
                    }
                    LobbySystem.GetInstance().TelescopeMainFormOpen();
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.TeleScope);
                }
                else if(gameObj.name =="LeftEar")
                {
                    ClickDuoDuoEvent((int)OperateCode.LeftEar,(int)XiaoDuoActionId.LeftEar);
                }
                else if (gameObj.name =="RightEar")
                {
                    ClickDuoDuoEvent((int)OperateCode.RightEar, (int)XiaoDuoActionId.LeftEar);
                }
                else if (gameObj.name == "Hair")
                {
                    ClickDuoDuoEvent((int)OperateCode.Hair);
                }
                else if (gameObj.name == "LeftHand")
                {
                    // Hand clicks go through ClickHandEvent, which picks one of two actions at
                    // random.
                    ClickHandEvent((int)OperateCode.LeftHand);
                }
                else if (gameObj.name == "RightHand")
                {
                    ClickHandEvent((int)OperateCode.RightHand);
                }
                else if(gameObj.name =="LeftFoot")
                {
                    ClickDuoDuoEvent((int)OperateCode.LeftFoot, (int)XiaoDuoActionId.LeftFoot);
                }
                else if (gameObj.name == "RightFoot")
                {
                    ClickDuoDuoEvent((int)OperateCode.RightFoot, (int)XiaoDuoActionId.LeftFoot);
                }
                else if (gameObj.name == "Face")
                {
                  
                    // The Shutup event is sent on every Face click. If the shut-up state is set
                    // and its animation is not playing, OPEN_MOUTH is broadcast. Otherwise, when
                    // m_isCheckShutUp is set, the actor goes to the Shutup action, m_isShutUp is
                    // set and the pending knowledge request is cancelled.
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.Shutup);
                    if( !GameDataCenter.GetInstance().m_isShutUpPlayAnima
                        &&  GameDataCenter.GetInstance().m_isShutUp)
                    {
                        EventRouter.GetInstance().BroadCastEvent("OPEN_MOUTH");
                    }
                    else if(GameDataCenter.GetInstance().m_isCheckShutUp)
                    {
                        GameDataCenter.GetInstance().GoIdelState((int)XiaoDuoActionId.Shutup);
                       GameDataCenter.GetInstance().m_isShutUp = true;
                        HttpsLite.GetInstance().CancelHttpRequest(GameDataCenter.GetInstance().ReponseKnowledge);
                    }
                   
                }
                else if (gameObj.name == "Pocket")
                {
                    if (GameDataCenter.GetInstance().m_isShutUp)
                    {
                        return;
                    }
                     if (GameDataCenter.GetInstance().m_isCommonActorState)
                        return;
                    // All sound is stopped before the random pocket action starts.
                    SoundManager.GetInstance().StopAllSound();
                    RandomPocketEvent(); 
                }
                else if (gameObj.name == "duoduodiban")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.CenterClick);
                }
                else if(gameObj.name =="IronNail_1" || gameObj.name == "IronNail_2" || gameObj.name == "IronNail_3" || gameObj.name == "IronNail_4")
                {
                    GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.RobotLuoObo);
                }
            }
        }
    }

    /// <summary>
    /// Random.Range(0, 2) with ints returns 0 or 1, so Hand01 and Hand02 are equally likely.
    /// </summary>
    public void  ClickHandEvent(int eventCode)
    {
        int randomnumber = UnityEngine.Random.Range(0, 2);
        switch (randomnumber)
        {
            case 0:
                ClickDuoDuoEvent(eventCode, (int)XiaoDuoActionId.Hand01);
                break;
            case 1:
               
                ClickDuoDuoEvent(eventCode, (int)XiaoDuoActionId.Hand02);
                break;
        }
    }

    /// <summary>
    /// Drops the click while shut up or in the common actor state. Otherwise it stops all sound and
    /// sends eventCode with the animationId JSON. Only a nonzero actionID also moves the actor to
    /// that action. With the default 0, as for Hair, only the event is sent, still carrying
    /// animationId "0".
    /// </summary>
    public void  ClickDuoDuoEvent(int eventCode,int actionID = 0)
    {
        if (GameDataCenter.GetInstance().m_isShutUp)
        {
            return;
        }
         if (GameDataCenter.GetInstance().m_isCommonActorState)
            return;
        SoundManager.GetInstance().StopAllSound();
     
        string actionString = CreateJson(actionID);
        GameDataCenter.GetInstance().ResquestUseEvent(eventCode, actionString);
        if (actionID != 0)
        {
            GameDataCenter.GetInstance().GoIdelState(actionID);
        }
    }

    public void RandomPocketEvent()
    {
        // Four equally likely outcomes: two trouser pocket actions, the radish energy action or a
        // dance. RandomDance then picks again among three, so each dance has a 1 in 12 chance.
        int randomnumber = UnityEngine.Random.Range(0, 4);
        switch (randomnumber)
        {
            case 0:
                int actionid = (int)XiaoDuoActionId.TrousersPocket01;
                // Unlike ClickDuoDuoEvent, these branches set the actor state before sending the
                // request.
                GameDataCenter.GetInstance().GoIdelState(actionid);
                GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.Pocket, CreateJson(actionid));
                break;
            case 1:
                actionid = (int)XiaoDuoActionId.TrousersPocket02;
                GameDataCenter.GetInstance().GoIdelState(actionid);
                GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.Pocket, CreateJson(actionid));
                break;
            case 2:
                actionid = (int)XiaoDuoActionId.RadishEnergyState;
                GameDataCenter.GetInstance().GoIdelState(actionid);
                GameDataCenter.GetInstance().ResquestUseEvent((int)OperateCode.Pocket, CreateJson(actionid));
                break;
            case 3:
                RandomDance((int)OperateCode.Pocket);
                break;
        }
    }

    /// <summary>
    /// Picks DoDo01, DoDo02 or DoDo03 with equal odds, sets the actor to it and reports it under
    /// the caller's event code, either Lamp or Pocket.
    /// </summary>
    public void RandomDance(int eventCode)
    {
        int randomnumber = UnityEngine.Random.Range(0, 3);
        switch (randomnumber)
        {
            case 0:
                int actionid = (int)XiaoDuoActionId.DoDo01;
                GameDataCenter.GetInstance().GoIdelState(actionid);
                GameDataCenter.GetInstance().ResquestUseEvent(eventCode, CreateJson(actionid));
                break;
            case 1:
                actionid = (int)XiaoDuoActionId.DoDo02;
                GameDataCenter.GetInstance().GoIdelState(actionid);
                GameDataCenter.GetInstance().ResquestUseEvent(eventCode, CreateJson(actionid));
                break;
            case 2:
                actionid = (int)XiaoDuoActionId.DoDo03;
                GameDataCenter.GetInstance().GoIdelState(actionid);
                GameDataCenter.GetInstance().ResquestUseEvent(eventCode, CreateJson(actionid));
                break;
        }  
    }

    
    /// <summary>
    /// Stores the id as a string value, so 7 becomes {"animationId":"7"}; the receiver gets a
    /// string, not a number.
    /// </summary>
    public string CreateJson(int actionID)
    {
        JsonData actionjson = new JsonData();
        actionjson["animationId"] = actionID.ToString();
        string actionString = actionjson.ToJson();
        return actionString;
    }

    /// <summary>
    /// Needs Init to have run, as m_Resist is set only there.
    /// </summary>
    public void EnableBoxcollider()
    {
        m_Resist.SetActive(true);
    }

    public void DisEnableBoxcollider()
    {
        m_Resist.SetActive(false);
    }

    /// <summary>
    /// Starts the boost look: tiankonghe is shown, the xingkong objects are hidden and the gears
    /// run at 2.0 and 1.0, ten times their resting 0.2 and 0.1. ChangeNormal undoes this after 6.9
    /// s, matching the Tok delay the callers schedule.
    /// </summary>
    public void SpeedUp()
    {
        xingkongAndSkybox(true);
        m_Lgear["Take 001"].speed = 2.0f;
        m_Rgear["Take 001"].speed = 1.0f;
        Invoke("ChangeNormal", 6.9f);

        
    }
    /// <summary>
    /// true shows tiankonghe and hides all three xingkong objects; false hides tiankonghe and shows
    /// exactly one xingkong picked at random, so the visible one can change after every boost.
    /// </summary>
    public void xingkongAndSkybox(bool isOpen)
    {
        if (isOpen)
        {
            if (tiankonghe != null)
                tiankonghe.gameObject.SetActive(true);
            if (xingkong_1 != null)
                xingkong_1.gameObject.SetActive(false);
            if (xingkong_2 != null)
                xingkong_2.gameObject.SetActive(false);
            if (xingkong_3 != null)
                xingkong_3.gameObject.SetActive(false);
        }
        else
        {
            if (tiankonghe != null)
                tiankonghe.gameObject.SetActive(false);
            // The int Random.Range(0, 3) yields 0, 1 or 2, one case each.
            int m_ResNum = UnityEngine.Random.Range(0, 3);
            switch (m_ResNum)
            {
                case 0:
                    if (xingkong_1 != null)
                        xingkong_1.gameObject.SetActive(true);
                    if (xingkong_2 != null)
                        xingkong_2.gameObject.SetActive(false);
                    if (xingkong_3 != null)
                        xingkong_3.gameObject.SetActive(false);
                    break;
                case 1:
                    if (xingkong_1 != null)
                        xingkong_1.gameObject.SetActive(false);
                    if (xingkong_2 != null)
                        xingkong_2.gameObject.SetActive(true);
                    if (xingkong_3 != null)
                        xingkong_3.gameObject.SetActive(false);
                    break;
                case 2:
                    if (xingkong_1 != null)
                        xingkong_1.gameObject.SetActive(false);
                    if (xingkong_2 != null)
                        xingkong_2.gameObject.SetActive(false);
                    if (xingkong_3 != null)
                        xingkong_3.gameObject.SetActive(true);
                    break;
            }
        }
    }
    /// <summary>
    /// Invoked by name from SpeedUp; it restores a random xingkong and the Init gear speeds 0.2 and
    /// Halfspeed.
    /// </summary>
    public void ChangeNormal()
    {
        xingkongAndSkybox(false);
        m_Lgear["Take 001"].speed = 0.2f;
        m_Rgear["Take 001"].speed = Halfspeed;
    }
    /// <summary>
    /// Invoked by name 6.9 s after a launch; returns tuijinqi to daiji and resets IsT so the next
    /// click can launch again. Renaming it breaks the string-based Invoke.
    /// </summary>
    public void Tok()
    {
        tuijinqiArmature.animation.Play("daiji");
        IsT = true;
    }


    /// <summary>
    /// Called every 15 s by InvokeRepeating. It resets yuhangyuan to the shared first waypoint and
    /// tweens it along one of two paths. Flights last 6 s or 8 s, both shorter than the 15 s
    /// period, so they do not overlap.
    /// </summary>
    public void yuhangyuanAction()
    {
        if (yuhangyuan == null)
        {
            yuhangyuan = ResourceManager.GetInstance().GetResource("Character/yuhangyuan", typeof(GameObject), enResourceType.ScenePrefab, false, false)
                .content as GameObject;
        }
        yuhangyuan.transform.position = new Vector3(-3.8f, -0.97f, 6.28f);
        // 0 or 1 from the int overload, stored in a float but compared exactly, so each path has
        // even odds.
        float ResNum = UnityEngine.Random.Range(0, 2);
        if(ResNum == 0)
        {
             t = yuhangyuan.transform.DOPath(waypoints, 6.0f, PathType.Linear, PathMode.Full3D, 10).SetLoops(0);
        }
        else
        {
            t = yuhangyuan.transform.DOPath(waypoints0, 8.0f, PathType.Linear, PathMode.Full3D, 10).SetLoops(0);
        }
        // SetAutoKill(true) lets the tween be released when it ends; t holds the most recent
        // tween, and its completion sets IsY.
        t.SetEase(Ease.OutSine);
        t.SetAutoKill(true);
        t.OnComplete(() => IsY = true);
    }

    private DG.Tweening.Tweener t;

    /// <summary>
    /// Plays the three lamp clips forward at speed 1 and turns the light children on 0.7 s later;
    /// CancelInvoke first means repeated OPEN_DENG events leave only one pending openLight.
    /// </summary>
    public void OpenLamp()
    {
        m_lampAnimation.Play();
        m_lampAnimationTwo.Play();
        m_lampAnimationThree.Play();
        m_lampAnimation["Take 001"].speed = 1f;
        m_lampAnimationTwo["Take 001"].speed = 1f;
        m_lampAnimationThree["Take 001"].speed = 1f;
        CancelInvoke("openLight");
        Invoke("openLight", 0.7f);
    }

    /// <summary>
    /// The predicate always returns false, so Any never stops early and every child named
    /// dengguang_one, two or three is switched on. The true argument includes inactive children.
    /// </summary>
    public void openLight()
    {
        lampOne.GetComponentsInChildren<Transform>(true).Any(lightTransform =>
        {
            if (lightTransform.name == "dengguang_one")
            {
                lightTransform.gameObject.SetActive(true);
                return false;
            }
            return false;
        });

        lampThree.GetComponentsInChildren<Transform>(true).Any(lightTransform =>
        {
            if (lightTransform.name == "dengguang_three")
            {
                lightTransform.gameObject.SetActive(true);
                return false;
            }
            return false;
        });

        lampTwo.GetComponentsInChildren<Transform>(true).Any(lightTransform =>
        {
            if (lightTransform.name == "dengguang_two")
            {
                lightTransform.gameObject.SetActive(true);
                return false;
            }
            return false;
        });
    }

    /// <summary>
    /// Cancels a pending openLight first so the lights cannot turn on after the close, then turns
    /// them off and plays the lamp clips backwards.
    /// </summary>
    public void CloseLamp()
    {
        CancelInvoke("openLight");

        lampOne.GetComponentsInChildren<Transform>(true).Any(lightTransform =>
        {
            if (lightTransform.name == "dengguang_one")
            {
                lightTransform.gameObject.SetActive(false);
                return false;
            }
            return false;
        });

        lampTwo.GetComponentsInChildren<Transform>(true).Any(lightTransform =>
        {
            if (lightTransform.name == "dengguang_two")
            {
                lightTransform.gameObject.SetActive(false);
                return false;
            }
            return false;
        });

        lampThree.GetComponentsInChildren<Transform>(true).Any(lightTransform =>
        {
            if (lightTransform.name == "dengguang_three")
            {
                lightTransform.gameObject.SetActive(false);
                return false;
            }
            return false;
        });
        m_lampAnimation.Play();
        m_lampAnimationTwo.Play();
        m_lampAnimationThree.Play();
        m_lampAnimation["Take 001"].speed = -1f;
        m_lampAnimationTwo["Take 001"].speed = -1f;
        m_lampAnimationThree["Take 001"].speed = -1f;
        // Speed -1 with time set to the clip length starts each clip on its last frame and runs it
        // back to the first, reversing the open animation.
        m_lampAnimation["Take 001"].time = m_lampAnimation["Take 001"].clip.length;
        m_lampAnimationTwo["Take 001"].time = m_lampAnimationTwo["Take 001"].clip.length;
        m_lampAnimationThree["Take 001"].time = m_lampAnimationThree["Take 001"].clip.length;
    }

    /// <summary>
    /// 胡萝卜静止
    /// </summary>
    public void PauseRadish()
    {
        // Speed 0 freezes the clip on its current frame; with the growth timer removed,
        // processTime stays put until RefreshRadish starts it again.
        m_radishAniamtion["Take 001"].speed = 0.0f;
        TimerManager.GetInstance().RemoveTimer(RadishGrowUp);
    }

    /// <summary>
    /// 胡萝卜任务完成
    /// </summary>
    public void FinishRadishTask()
    {
        // Hides the radish, the robot radish and every energy node, and stops the swap and growth
        // timers.
        m_radishGo.SetActive(false);
        m_robotRadishGo.SetActive(false);
        for(int i= 0;i< m_energyGoList.Count;i++)
        {
            m_energyGoList[i].SetActive(false);
        }
        TimerManager.GetInstance().RemoveTimer(RobotChangeRdish);
        TimerManager.GetInstance().RemoveTimer(RadishGrowUp);
    }

    /// <summary>
    /// 刷新胡萝卜
    /// </summary>
    /// <param name="radishData"></param>
    public void RefreshRadish(Radish radishData)
    {
        // A null argument leaves everything unchanged, including m_radishData and any running
        // growth timer.
        if(radishData == null)
        {
            return;
        }
        m_radishData = radishData;
        m_radishGo.SetActive(true);
        m_robotRadishGo.SetActive(false);
        // Remaining ticks: growUp 100 and processTime 40 give 60 ticks at interval 1000. A
        // remainder of 0 becomes 1, so a finished radish still gets one tick, which redraws it at
        // full growth.
        int timeS = m_radishData.carrotGrowUpTime - m_radishData.processTime;
        int repeatTime = (timeS == 0) ? 1 : timeS;
        // Removing before adding keeps a single RadishGrowUp timer even when RefreshRadish is
        // called repeatedly.
        TimerManager.GetInstance().RemoveTimer(RadishGrowUp);
        TimerManager.GetInstance().AddTimer(1000, repeatTime, RadishGrowUp);
        // Draws the current state at once instead of waiting for the first tick.
        ShoweEnergyGo();
        PlayRadishAnimation();
    }

    /// <summary>
    /// 胡萝卜生长回调
    /// </summary>
    public void RadishGrowUp(int sequence)
    {
        // Advances growth by one per tick and clamps at carrotGrowUpTime; for example, at 100 of
        // 100 a further tick goes to 101 and is set back to 100, so extra ticks redraw the
        // finished state.
        m_radishData.processTime++;
        if(m_radishData.processTime >= m_radishData.carrotGrowUpTime)
        {// 生长完成
            m_radishData.processTime = m_radishData.carrotGrowUpTime;
        }
        // 胡萝卜
        AnimationState state = m_radishAniamtion["Take 001"];

        // 节点
        ShoweEnergyGo();

        // 播放动画
        PlayRadishAnimation();
       

    }
    /// <summary>
    ///// 显示能量节点
    /// </summary>
    public void ShoweEnergyGo()
    {
        // Nodes shown = stateCount × progress, truncated: stateCount 4, processTime 30 and growUp
        // 100 give 4 × 0.3 = 1.2, so one node; at full growth all four show.
        int showEnergyNumber = (int)(m_radishData.carrotGrowUpStateCount * ((float)m_radishData.processTime / (float)m_radishData.carrotGrowUpTime));
        for (int i = 0; i < m_energyGoList.Count; i++)
        {
            if (i < showEnergyNumber)
            {
                m_energyGoList[i].SetActive(true);
            }
            else
            {
                m_energyGoList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    public void PlayRadishAnimation()
    {
        // 胡萝卜
        float RadishclipTime = m_radishAniamtion["Take 001"].length;// 单位 秒
        // The speed makes one clip length span the whole growth time, and time jumps to the
        // matching point. A 5 s clip with growUp 100 gives speed 0.05 and, at processTime 40, a
        // time of 2 s. Setting time on every tick keeps the clip in step with processTime.
        float multiple = RadishclipTime / (float)m_radishData.carrotGrowUpTime;
        float turnTime = RadishclipTime * ((float)m_radishData.processTime / (float)m_radishData.carrotGrowUpTime);

        AnimationState state = m_radishAniamtion["Take 001"];
        state.speed = multiple;
        state.time = turnTime;
        m_radishAniamtion.Play();
    }

    /// <summary>
    /// 胡萝卜移动
    /// </summary>
    public void RobotRdishMove()
    {
        // Starts the arm clip and schedules two steps. After 500 the radish is swapped for the
        // robot's copy. At half the clip length times 1000 (a 4 s clip gives 2000), EatRdish hides
        // it and broadcasts duo_duo_eat_radish.
        m_robotRadishGo.SetActive(false);
        float RobotclipTime = m_robotArmAnimation["Take 001"].length;
        TimerManager.GetInstance().RemoveTimer(RobotChangeRdish);
        TimerManager.GetInstance().AddTimer(500, 1, RobotChangeRdish);

        TimerManager.GetInstance().RemoveTimer(EatRdish);
        TimerManager.GetInstance().AddTimer((int)(RobotclipTime * 1000 / 2), 1, EatRdish);
       
        m_robotArmAnimation.Play();
    }


    /// <summary>
    /// 胡萝卜吃下去
    /// </summary>
    public void RobotChangeRdish(int sequence)
    {
        m_radishGo.gameObject.SetActive(false);
        m_robotRadishGo.SetActive(true);
        // Removes its own timer so the swap runs only once.
        TimerManager.GetInstance().RemoveTimer(RobotChangeRdish);
        
    }

    /// <summary>
    /// 吃胡萝卜
    /// </summary>
    public void EatRdish(int sequence)
    {
        // Stops the swap and growth timers, so neither can show the radish again after it is
        // eaten.
        m_robotRadishGo.SetActive(false);
        TimerManager.GetInstance().RemoveTimer(RobotChangeRdish);
        TimerManager.GetInstance().RemoveTimer(RadishGrowUp);
        TimerManager.GetInstance().RemoveTimer(RadishGrowUp);
        EventRouter.GetInstance().BroadCastEvent("duo_duo_eat_radish");
    }


    /// <summary>
    /// Unity calls this both when focus is gained and when it is lost; the flag is ignored, so
    /// every change requests that radish growth begin again.
    /// </summary>
    void OnApplicationFocus(bool focus)
    {
        GameDataCenter.GetInstance().RequestBegionRadishGrowUp();
    }
}
