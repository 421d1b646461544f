/// <summary>
/// UI 事件附带的参数，随 UIEvent.eventParams 交给监听者。
/// </summary>
public struct stUIEventParams
{
    public int tag;
    public int tag2;
    public string tagStr;
    public VersionUpdateInfo versionUpdateInfo;
}
