/// <summary>
/// 账号信息（登录或绑定返回），字段可为 null。
/// </summary>
public class UseInfo
{
    public string accountId;
    public string mobile;
    public string nickname;
    public string wechatUid;
}
