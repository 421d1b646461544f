/*
 * Toggles a pair of open and close buttons. On the open click it also asks Helper to stop audio
 * and then to stop AI speech.
 */
using UnityEngine;
using C_Framework;
using UnityEngine.UI;
public class BtnState : C_MonoSingleton<BtnState> {

    //打开按钮
    public Button lightOpenBtn = null;
    //关闭按钮
    public Button lightCloseBtn = null;
    //开启按钮初使状态
    //当前已关闭的话 不再停止 
    public void OpenOnclick()
    {
        //关闭开启按钮
        lightOpenBtn.gameObject.SetActive(false) ;

        //打开关闭按钮
        lightCloseBtn.gameObject.SetActive(true) ;

        //AI处于关闭状态 则停止发送
        C_MonoSingleton<Helper>.Instance().SendStopAudio();
        //语音接口
        C_MonoSingleton<Helper>.Instance().SendAIStopSpeaking();
    }

    //设置按钮状态 true开启状态
    public void SetButtonState(bool _b)
    {
        // The true branch uses both buttons without null checks, so both must be assigned; the
        // false branch skips any button that is missing.
        if (_b)
        {

            lightOpenBtn.gameObject.SetActive(true);

            //打开关闭按钮
            lightCloseBtn.gameObject.SetActive(false);
        }
        else
        {
            if (lightOpenBtn != null)
            {
                //关闭开启按钮
                lightOpenBtn.gameObject.SetActive(false);
            }
            if (lightCloseBtn != null)
            {
                //打开关闭按钮
                lightCloseBtn.gameObject.SetActive(true);
            }
           
        }
    }
}
