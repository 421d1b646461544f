/*
 * Describes a skin's animation sequence and works out its total duration from the clip lengths on
 * AnimationObj.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimationItem
{
    /// <summary>
    /// Skin名字
    /// </summary>
    public string SkinName = string.Empty;
    /// <summary>
    /// 动画列表名字
    /// </summary>
    public List<string> Animations;
    /// <summary>
    /// 是否在动画完成之后，隐藏挂载对象
    /// </summary>
    public bool IsHide = false;
    /// <summary>
    /// 时长
    /// </summary>
    public float _lenght;

    /// <summary>
    /// 获取动画对象
    /// </summary>
    public Animation AnimationObj;

    public float lenght
    {
        get
        {
            // Without IsHide the stored _lenght is returned unchanged, even when it is zero. With
            // IsHide, a zero value is replaced by the summed clip lengths and cached.
            if (IsHide == false)
                return _lenght;
            if (_lenght == 0)
                _lenght = GetAllAnimationLenght();
            return _lenght;
        }
    }

    public float GetAnimationLenght(string _animationName)
    {
        if (string.IsNullOrEmpty(_animationName))
        {
            return 0;
        }
        // Rebuilds a map of clip name to length on every call; unknown or empty names give 0.
        Dictionary<string, float> dic = new Dictionary<string, float>();
        foreach (AnimationState clip in AnimationObj)
        {
            dic.Add(clip.name, clip.length);
        }
        if (!dic.ContainsKey(_animationName))
        {
            return 0;
        }
        return dic[_animationName];
    }
    public float GetAllAnimationLenght()
    {
        float Alllenght = 0;
        // Example: clips of 1.5 and 2 seconds plus one unknown name sum to 3.5.
        for (int i = 0; i < Animations.Count; i++)
        {
            Alllenght += GetAnimationLenght(Animations[i]);
        }
        return Alllenght;
    }
}
