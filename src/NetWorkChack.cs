/*
 * Polls network state: Start subscribes to both answers, checks once, then again every 5 seconds,
 * and shows a tip whenever an answer is "false".
 */
using C_Framework;
using UnityEngine;

public class NetWorkChack : C_MonoSingleton<NetWorkChack>{

    // Use this for initialization
    void Start () {
        EventManager.ReceiveEvent(C_EventID.IsNetWorkEnabled, CheckNetWorkEnabled);
        EventManager.ReceiveEvent(C_EventID.IsNetworkConnected, CheckIsNetworkConnected);

        CheckNetWork();
        InvokeRepeating("CheckNetWork", 5, 5);
    }

    void CheckNetWork()
    {
        // The phone answers each check through Helper's Response methods.
        C_MonoSingleton<Helper>.Instance().SendNetWorkCheck();
    }
    void CheckNetWorkEnabled(string _isNetWork)
    {
        // Only the exact string "false" counts as offline; "False" or an empty answer shows no
        // tip.
        if (_isNetWork == "false")
        {
            Tips.Create("网络未连接成功");
        }
    }
    void CheckIsNetworkConnected(string _isNetWork)
    {
        if (_isNetWork == "false")
        {
            Tips.Create("网络未连接成功");
        }
    }
}
