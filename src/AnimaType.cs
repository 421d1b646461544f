/// <summary>
/// 动画类型：actor_info.anima 为 "Animation"（旧版 Animation）或 "Animator"（Mecanim）
/// </summary>
public enum AnimaType
{
    animation,
    animator,
}
