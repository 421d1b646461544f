using System;

/// <summary>
/// 标记需要自动注册的类（如 [GameState] 状态）。
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class AutoRegisterAttribute : Attribute
{
}
