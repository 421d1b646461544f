using UnityEngine;

/// <summary>
/// 订单基础数据
/// </summary>
public class OrderBaseData
{
    /// <summary>
    /// 文件类型 
    /// </summary>
    public string fileType;

    /// <summary>
    /// 资源地址 
    /// </summary>
    public string resUrl;

    /// <summary>
    /// 结果类型（成功 or 失败）
    /// </summary>
    public string resultType;

    /// <summary>
    /// 通用 ActionId
    /// </summary>
    public int actionId;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="resUrl">资源地址</param>
    /// <param name="actionId">action Id</param>
    /// <param name="type">成功失败类型</param>
    /// <param name="fType">文件类型[mp4 , png , jpg]</param>
    public OrderBaseData(string resUrl , int actionId, string type, string fType)
    {
        // Values are stored as given, with no checks; type and fType are kept as free strings.
        this.resUrl = resUrl;
        this.actionId = actionId;

        resultType = type;
        fileType = fType;
    }
}
