/// <summary>
/// 对话请求类型，GameDataCenter.CreateJsonData 转成服务器的 reqType（0,1,2,3,4,5,7）。
/// </summary>
public enum RequestType
{
    DefaultText,
    Welcame,
    ShutUp,
    What,
    FirstNotOperate,
    LongTimeNotOperate,
    EatRadish,
}
