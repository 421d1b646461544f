/// <summary>
/// 场景物体挂在哪个根节点下。
/// </summary>
public enum SceneObjType
{
    HomeSprite,
}
