/// <summary>
/// 网络请求结束的回调，失败时 data 为 null。
/// </summary>
public delegate void HttpDoneCallback(string data, HttpProc.HttpState state);
