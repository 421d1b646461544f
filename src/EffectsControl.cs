/*
 * Spawns prefab effects described by SpecialEffectsData. Each one is instantiated from
 * "Prefab/Effect/" plus its name, attached to its Parent with a reset local transform and kept
 * inactive. A coroutine on this component then shows it after DelayTime seconds and destroys it
 * ContinueTime seconds later.
 */
using C_Framework;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectsControl : C_MonoSingleton<EffectsControl>
{
    /// <summary>
    /// 系统方法
    /// </summary>
    private void Start()
    {

    }


    //特效播放管理
    /// <summary>
    /// 播放特效集合重载
    /// </summary>
    /// <param name="_sed"></param>
    public void PlayEffects(List<SpecialEffectsData> _sed)
    {
        // Every entry gets its own coroutine, so the effects run concurrently rather than one
        // after another.
        for (int i = 0; i < _sed.Count; i++)
        {
            PlayEffects(_sed[i]);
        }
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="_sed"></param>
    public void PlayEffects(SpecialEffectsData _sed)
    {
        GameObject _effectsObj = LoadEccects(_sed.SpecialEffectsName, _sed.Parent);
        // For example, DelayTime 0.5 and ContinueTime 2 make the effect visible from 0.5 s to 2.5
        // s after this call.
        StartCoroutine(Play(_effectsObj, _sed.DelayTime, _sed.ContinueTime));
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="_pathStr"></param>
    /// <param name="_parent"></param>
    /// <returns></returns>
    private GameObject LoadEccects(string _pathStr, Transform _parent)
    {
        GameObject _effectsObj = Instantiate(C_MonoSingleton<C_ResMgr>.Instance().LoadRes("Prefab/Effect/" + _pathStr)
            as GameObject) as GameObject;
        if (_effectsObj != null)
        {
            _effectsObj.transform.SetParent(_parent);
            _effectsObj.transform.localPosition = Vector3.zero;
            _effectsObj.transform.localRotation = Quaternion.identity;
            _effectsObj.transform.localScale = Vector3.one;
            // Kept inactive so nothing renders before the delay in Play has passed.
            _effectsObj.SetActive(false);
        }
        return _effectsObj;
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="effectObj"></param>
    /// <param name="delayTimer"></param>
    /// <param name="contineTimer"></param>
    /// <returns></returns>
    IEnumerator Play(GameObject effectObj, float delayTimer, float contineTimer)
    {
        yield return new WaitForSeconds(delayTimer);
        if (effectObj != null)
        {
            effectObj.SetActive(true);
        }
        yield return new WaitForSeconds(contineTimer);
        // Hide checks for null, so an effect destroyed elsewhere during the waits is simply
        // skipped.
        Hide(effectObj);
    }

    /// <summary>
    /// 隐藏特效
    /// </summary>
    /// <param name="effectObj"></param>
    private void Hide(GameObject effectObj)
    {
        if (effectObj != null)
        {
            effectObj.SetActive(false);
            Destroy(effectObj);
        }
    }
}
