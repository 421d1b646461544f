/*
 * Drives a character's prop tricks. Each public trick method shows its prop objects, cross-fades
 * the character's Animation to a clip, and asks a PropPlayer to play its own named animation. The
 * PropPlayer is set up in Awake with id 50001. m_PropList is indexed by the integer value of the
 * Prop enum, so its order in the Inspector must match that enum.
 */
using System.Collections.Generic;
using UnityEngine;

public class PropController : C_Framework.C_MonoSingleton<PropController>
{

    
    public Animation m_Animation;
    public List<GameObject> m_PropList = new List<GameObject>();
    /// <summary>
    /// Created at field initialization, so it exists before Awake calls CreatePlayerProp on it.
    /// </summary>
    PropPlayer prop = new PropPlayer();
    void Awake()
    {
        prop.CreatePlayerProp(50001);
    }
    private void TOnGUI()
    {
        if(GUI.Button(new Rect(100, 100, 100, 100), "话筒"))
        {
            HuaTong();
        }
        if (GUI.Button(new Rect(100, 250, 100, 100), "皮球"))
        {
            Juggling();
        }
        if(GUI.Button(new Rect(100, 400, 100, 100), "鼻涕泡"))
        {
            bitipao();
        }
        if(GUI.Button(new Rect(250, 100, 100, 100), "放大镜"))
        {
            Fangdajing();
        }
        if (GUI.Button(new Rect(250, 250, 100, 100), "魔术"))
        {
            Magic();
        }
        if (GUI.Button(new Rect(250, 400, 100, 100), "七彩花"))
        {
            ColorFlower();
        }
        if (GUI.Button(new Rect(250, 500, 100, 100), "收音机开"))
        {
            ShouYinJIkai();
        }
        if (GUI.Button(new Rect(250,600,100,100), "收音机关"))
        {
            ShouYinJIguan();
        }
       
    }
    /// <summary>
    /// 鼻涕泡
    /// </summary>
    public void bitipao()
    {
        OnShowProp(Prop.BiTiPao);
        // Loop keeps this clip repeating. The other tricks use Once, so their clip plays a single
        // time.
        m_Animation.wrapMode = WrapMode.Loop;
        m_Animation.CrossFade("Rest");
        prop.PlayerAnimation("BiTiPao");
    }
    /// <summary>
    /// 放大镜
    /// </summary>
    public void Fangdajing()
    {
        OnShowProp(Prop.FangDaJing);
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("MagnifyingGlass");
        prop.PlayerAnimation("FangDaJing");
    }
    /// <summary>
    /// 话筒
    /// </summary>
    public void HuaTong()
    {
        OnShowProp(Prop.HuaTong);
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("SingStart");
        prop.PlayerAnimation("HuaTongStart");
    }
    /// <summary>
    /// 皮球
    /// </summary>
    public void Juggling()
    {
        OnShowProp(Prop.PiQiu);
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("Juggling");
        prop.PlayerAnimation("PiQiu");
    }
    /// <summary>
    /// 七彩花
    /// </summary>
    public void ColorFlower()
    {
        OnShowProp(Prop.QiCaiHua);
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("ColorFlower");
        prop.PlayerAnimation("QiCaiHua");
    }
    /// <summary>
    /// 收音机开
    /// </summary>
    public void ShouYinJIkai()
    {
        OnShowProp(Prop.ShouYinJi);
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("RadioStart");
        prop.PlayerAnimation("ShouYinJiStart");
    }
    /// <summary>
    /// 收音机关
    /// </summary>
    public void ShouYinJIguan()
    {
        // Uses the same prop as the radio-on trick; only the clips differ.
        OnShowProp(Prop.ShouYinJi);
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("RadioEnd");
        prop.PlayerAnimation("ShouYinJiEnd");
    }
    /// <summary>
    /// 魔术
    /// </summary>
    public void Magic()
    {
        // Only trick with two props, so it uses the two-argument overload.
        OnShowProp(Prop.MoFaBang,Prop.HuoJian);
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("Magic");
        prop.PlayerAnimation("moshu");
    }
  
    
     /// <summary>
     /// Deactivates every prop in the list. The two-argument OnShowProp calls this first, so only
     /// the requested props stay visible.
     /// </summary>
     void OnHideProp()
    {
        for(int i = 0; i < m_PropList.Count; i++)
        {
            m_PropList[i].SetActive(false);
        }
    }
    void OnShowProp(Prop state)
    {
         
    }
    void OnShowProp(Prop state,Prop prop)
    {
        OnHideProp();
        for (int i = 0; i < m_PropList.Count; i++)
        {
            // Enum values are used as list indices, so a value at or past m_PropList.Count throws.
            // An empty list skips the loop, leaving every prop hidden.
            int num = (int)state;
            int num1 = (int)prop;
           
            m_PropList[num1].SetActive(true);
            m_PropList[num].SetActive(true);
        }
    }
}
