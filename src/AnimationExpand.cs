/*
 * Waits for an Animation to stop playing and then runs a callback, polling once per C_App update.
 * The animation, callback and data sit in static fields, so only one wait is tracked at a time.
 */
using System;
using System.Collections.Generic;
using C_Framework;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 动画播放列表
/// </summary>
public static class AnimationExpand
{
    private static Animation m_anim;
    private static Action m_callback;
    private static List<string> m_data;
    private static bool m_isHide;

    /// <summary>
    /// LIST表
    /// </summary>
    /// <param name="_anim"></param>
    /// <param name="_data">数据</param>
    /// <param name="_isHide">是否需要隐藏</param>
    /// <param name="_callback">播放结束回调</param>
    public static void PlayList(this Animation _anim, List<string> _data, bool _isHide, Action _callback)
    {
        m_anim = _anim;
        m_callback = _callback;
        m_data = _data;
        // Removing first keeps PlayOver subscribed only once when PlayList is called repeatedly,
        // and a new call replaces the earlier animation and callback. PlayList itself starts no
        // clip.
        C_MonoSingleton<C_App>.Instance().onUpdate -= PlayOver;
        C_MonoSingleton<C_App>.Instance().onUpdate += PlayOver;
    }
    private static void PlayAnimation()
    {

        for (int i = 0; i < m_data.Count; i++)
        {

        }
    }
    private static void PlayOver()
    {
        if (m_anim != null)
        {
            if (!m_anim.isPlaying)
            {
                // Unsubscribing before the call back makes the callback fire once.
                C_MonoSingleton<C_App>.Instance().onUpdate -= PlayOver;
                if (m_callback != null)
                {
                    m_callback();
                }
            }
        }
    }
    public static void ClearPlayList(this Animation _anim, List<string> _data, bool _isHide, Action _callback)
    {
        // PlayOver stays on onUpdate but does nothing while m_anim is null.
        m_anim = null;
        m_callback = null;
        m_data = null;
    }
}
