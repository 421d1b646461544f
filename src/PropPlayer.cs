/*
 * Plays the character's prop animations. CreatePlayerProp reads a JSON config chosen by the
 * player's Pid into PropAnimation entries and binds each item to the Animation component of the
 * child node named by its SkinName. PlayerAnimation starts every item of one named entry on its
 * first clip, and OnPlayOver, hooked into C_App's onUpdate, steps each item through its clip list
 * by elapsed time. When every item has finished and the entry hides on completion, HideAllProp
 * deactivates the props and unhooks the update.
 */
using System.Collections.Generic;
using UnityEngine;
using C_Framework;
using LitJson;

/// <summary>
/// 角色道具动效配置
/// </summary>
public class PropAnimation
{
    //动效名称
    public string Name = string.Empty;
    //播放完成是否隐藏(true->隐藏)
    public bool IsHide = true;

    //动效数据
    public List<PropAnimationItem> Props = new List<PropAnimationItem>();
}
/// <summary>
/// 角色道具动效节点
/// </summary>
public class PropAnimationItem
{
    //动画节点
    public Animation AnimationObj;

    //皮肤名
    public string SkinName = string.Empty;

    //播放列表
    public List<string> Animations = new List<string>();

    //获取指定动画的时长
    public float GetAnimationLenght(string _animationName)
    {

        // A null or empty name returns 0, as does a name the Animation does not contain.
        if (string.IsNullOrEmpty(_animationName))
        {
            return 0f;
        }
        // The name-to-length table is rebuilt from the Animation's states on every call.
        Dictionary<string, float> allAnimationLenth = new Dictionary<string, float>();
        foreach (AnimationState item in AnimationObj)
        {
            allAnimationLenth.Add(item.name, item.length);
        }
        if (!allAnimationLenth.ContainsKey(_animationName))
        {
            return 0f;
        }
        return allAnimationLenth[_animationName];
    }
}

public class PlayerPropItem
{
    //动画节点
    public PropAnimationItem Anima;

    //动画序号
    public int index;
    //当前动画开始时间
    public float startTime = 0f;
    //动画长度
    private float _lenght = 0;
    private int _lenghtIndex = 0;
    public float lenght
    {
        get
        {
            // Caches the length for the current index and looks it up again whenever index moves
            // or the cached value is 0, so a zero-length or unknown clip is queried on each read.
            if (_lenght == 0 || _lenghtIndex != index)
            {
                _lenghtIndex = index;
                _lenght = Anima.GetAnimationLenght(Anima.Animations[index]);
            }
            return _lenght;
        }
    }
}

public class PropPlayer
{
    private Player m_Player;
    //当前播放的Prop;
    private PropAnimation m_PlayerProp;

    //当前时间计时
    private float m_timer = 0f;

    //所有部位的Prop
    private List<PropAnimation> m_PropList = new List<PropAnimation>();
    // 玩家需要播放的动效
    private List<PlayerPropItem> PlayList = new List<PlayerPropItem>();
    /// <summary>
    /// Items whose last clip has finished with IsHide set; OnPlayOver skips them and stops once
    /// this list is as long as PlayList.
    /// </summary>
    private List<PropAnimationItem> deletePlayList = new List<PropAnimationItem>();

    public void Init(Player player)
    {
        m_Player = player;
        CreatePlayerProp(player.Pid);
    }

    //读取角色片头动画
    public void CreatePlayerProp(int id)
    {
        // The Pid is looked up in PropFactory.PropConfig to get a file name; with no file name no
        // props are loaded.
        string fileName = C_Json.GetJsonKeyString(PropFactory.PropConfig, id.ToString());

        if (!string.IsNullOrEmpty(fileName))
        {
            string dataStr = C_Json.GetJsonPathString("Entity/Character/PropConfig/" + fileName);
            JsonData dataJson = C_Json.GetJsonKeyJsonData(dataStr, "Config");
            if (dataJson != null)
            {
                for (int i = 0; i < dataJson.Count; i++)
                {
                    PropAnimation anima = JsonMapper.ToObject<PropAnimation>(dataJson[i].ToJson());
                    for (int j = 0; j < anima.Props.Count; j++)
                    {
                        // FindNode searches depth-first and returns the first descendant with that
                        // name, or null.
                        Transform _t = FindNode(anima.Props[j].SkinName, m_Player.transform);
                        Animation _ani = _t.GetComponent<Animation>();
                        if (_ani != null)
                        {
                            // An item whose node has no Animation component keeps AnimationObj
                            // unset.
                            anima.Props[j].AnimationObj = _ani;
                        }
                    }
                    m_PropList.Add(anima);
                }
            }
        }
    }

    private Transform FindNode(string _nodeName, Transform _parent)
    {
        foreach (Transform _trans in _parent)
        {
            if (_trans.name == _nodeName)
                return _trans;
            Transform _t = FindNode(_nodeName, _trans);
            if (_t != null) return _t;
        }
        return null;
    }

    //播放角色动画
    public void PlayerAnimation(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        m_PlayerProp = m_PropList.Find(ret => { return ret.Name.Equals(name); });
        if (m_PlayerProp == null)
        {
            Debug.LogError("Animation does not exist " + name);
            return;
        }
        // Starting an entry drops the progress of any previous one and restarts the shared timer
        // at 0, with each item's startTime at 0.
        PlayList.Clear();
        deletePlayList.Clear();
        m_timer = 0;
        for (int i = 0; i < m_PlayerProp.Props.Count; i++)
        {
            PlayerPropItem _item = new PlayerPropItem();
            _item.Anima = m_PlayerProp.Props[i];
            _item.index = 0;
            PlayList.Add(_item);
            PlayerProp(PlayList[i].Anima, PlayList[i].index, m_PlayerProp.IsHide);
        }

    }

    private void PlayerProp(PropAnimationItem _data, int _index, bool _isHide = true)
    {
        _data.AnimationObj.gameObject.SetActive(true);
        // ClampForever on the last clip when IsHide is false holds the final pose; any other clip
        // plays once.
        _data.AnimationObj.wrapMode = (!_isHide && _index == _data.Animations.Count - 1) ? WrapMode.ClampForever : WrapMode.Once;
        _data.AnimationObj.CrossFade(_data.Animations[_index]);
        //注册监听动作
        if (C_App.Instance().onUpdate != null)
        {
            var list = C_App.Instance().onUpdate.GetInvocationList();
            // A new delegate for the same instance and method compares equal to the registered
            // one, so this check adds OnPlayOver to onUpdate only once when several items start.
            int index = System.Array.IndexOf(list, new C_App.LifeCircleCallback(OnPlayOver));
            if (index < 0)
            {
                C_App.Instance().onUpdate += OnPlayOver;
            }
        }
        else
        {
            C_App.Instance().onUpdate += OnPlayOver;
        }

    }

    private void OnPlayOver()
    {
        m_timer += Time.deltaTime;
        for (int i = 0; i < PlayList.Count; i++)
        {
            // An item advances once its current clip's length has elapsed since its startTime. For
            // clips of 1.0 s and 0.5 s, the second clip starts when m_timer reaches 1.0 with
            // startTime 1.0, and finishes at 1.5.
            if (PlayList[i].lenght <= m_timer - PlayList[i].startTime && PlayList[i].Anima.AnimationObj.gameObject.activeInHierarchy && !deletePlayList.Contains(PlayList[i].Anima))
            {
                int index = PlayList[i].index + 1;
                if (index < PlayList[i].Anima.Animations.Count)
                {
                    PlayList[i].index++;
                    PlayList[i].startTime = m_timer;
                    PlayerProp(PlayList[i].Anima, PlayList[i].index, m_PlayerProp.IsHide);
                }
                else
                {
                    // With IsHide false a finished item is never added to deletePlayList, so its
                    // last clip stays on screen and OnPlayOver keeps running.
                    if (m_PlayerProp.IsHide)
                    {
                        deletePlayList.Add(PlayList[i].Anima);
                        PlayList[i].Anima.AnimationObj.gameObject.SetActive(false);
                    }
                }

            }
        }
        // Also true when PlayList is empty, which hides everything and unhooks the update.
        if (deletePlayList.Count == PlayList.Count)
        {
            HideAllProp();
            deletePlayList.Clear();
            PlayList.Clear();
        }
    }

    //隐藏所有道具
    public void HideAllProp()
    {
        // Deactivates the props of every loaded entry, not only the one last played.
        for (int i = 0; i < m_PropList.Count; i++)
        {
            for (int j = 0; j < m_PropList[i].Props.Count; j++)
            {
                m_PropList[i].Props[j].AnimationObj.gameObject.SetActive(false);
            }
        }
        if (C_App.Instance().onUpdate != null)
        {
            var list = C_App.Instance().onUpdate.GetInvocationList();
            int index = System.Array.IndexOf(list, new C_App.LifeCircleCallback(OnPlayOver));
            if (index >= 0)
            {
                C_App.Instance().onUpdate -= OnPlayOver;
            }
        }
        else
        {
            C_App.Instance().onUpdate -= OnPlayOver;
        }
    }
}
