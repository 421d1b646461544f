/*
 * Loads a character's effect definitions from JSON into named SpecialEffectsItem entries. Each
 * entry is a list of effects with a delay, a duration and a parent Transform found by name under
 * the player. PlayerEffect later looks an entry up by name and passes its list to EffectsControl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EffectPlayer
{
    private Player m_Player = null;
    private SpecialEffectsItem m_PlayerEffect = null;

    List<SpecialEffectsItem> m_effectList = new List<SpecialEffectsItem>();

    /// <summary>
    /// Sets m_Player first because CreatePlayerEffect searches m_Player.transform for parent nodes.
    /// </summary>
    public void Init(Player player)
    {
        m_Player = player;
        CreatePlayerEffect(player.Pid);
    }

    /// <summary>
    /// Reads the file named for this id in EffectFactory.EffectConfig. Each Config item needs a
    /// Name and an EffectsList whose items carry all four keys, and DelayTime and ContinueTime must
    /// parse as floats. Parents are resolved once, here.
    /// </summary>
    public void CreatePlayerEffect(int id)
    {
        string JsonPath = C_Framework.C_Json.GetJsonKeyString(EffectFactory.EffectConfig, id.ToString());
        if (!string.IsNullOrEmpty(JsonPath))
        {
            string configPath = C_Framework.C_Json.GetJsonPathString("Entity/Character/EffectConfig/" + JsonPath);
            LitJson.JsonData data = C_Framework.C_Json.GetJsonKeyJsonData(configPath, "Config");
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    SpecialEffectsItem item = new SpecialEffectsItem();
                    item.Name = data[i]["Name"].ToString();
                    List<SpecialEffectsData> list = new List<SpecialEffectsData>();
                    for (int j = 0; j < data[i]["EffectsList"].Count; j++)
                    {
                        SpecialEffectsData data2 = new SpecialEffectsData();
                        data2.SpecialEffectsName = data[i]["EffectsList"][j]["SpecialEffectsName"].ToString();
                        data2.DelayTime = float.Parse(data[i]["EffectsList"][j]["DelayTime"].ToString());
                        data2.ContinueTime = float.Parse(data[i]["EffectsList"][j]["ContinueTime"].ToString());
                        data2.ParentName = data[i]["EffectsList"][j]["ParentName"].ToString();
                        data2.Parent = FindNode(data2.ParentName, m_Player.transform);
                        list.Add(data2);
                    }
                    item.EffectsList = list;
                    m_effectList.Add(item);
                }
            }
        }
    }

    /// <summary>
    /// Depth-first search: each child is compared before its own subtree is searched, so the first
    /// match in that order wins. The starting node itself is never matched, and null means no
    /// match.
    /// </summary>
    Transform FindNode(string _nodeName, Transform _parent)
    {
        foreach (Transform child in _parent)
        {
            if (child.name == _nodeName)
            {
                return child;
            }
            Transform _findNode = FindNode(_nodeName, child);
            if (_findNode != null)
            {
                return _findNode;
            }
        }

        return null;
    }

    public void PlayerEffect(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        // If names repeat, the first entry wins. An unknown name logs an error and plays nothing.
        SpecialEffectsItem item = m_effectList.Find(ret => ret.Name.Equals(name));
        if (item == null)
        {
            Debug.LogError("Effect does not exist " + name);
            return;
        }
        C_Framework.C_MonoSingleton<EffectsControl>.Instance().PlayEffects(item.EffectsList);
    }
}
