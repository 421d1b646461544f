/*
 * Turns a left-button press on the character into an interaction. Unless the identity-check or
 * information-setting UI is open, it casts a ray from the main camera through the cursor and
 * branches on the tag of the nearest collider hit. Each body-part tag asks the player's
 * PlayerController to lock into a matching MovementState, mostly only from Idle, and most also
 * report an analytics click event. Each recognised tag then clears the Player singleton's
 * ActiveTime flag; other tags change nothing.
 */
using C_Framework;
using UnityEngine;

public class ClickEvent : C_MonoSingleton<ClickEvent>
{

    // Update is called once per frame
    void Update()
    {
        // GetMouseButtonDown is true only on the frame the button goes down, so holding the button
        // fires once. The two UI checks keep taps on those panels from reaching the character.
        if (Input.GetMouseButtonDown(0) && !C_MonoSingleton<C_UIMgr>.Instance().IsOpenedUI("UI_VerifyIdentity") && !C_MonoSingleton<C_UIMgr>.Instance().IsOpenedUI("UI_InfomationSetting"))
        {//当屏幕被点击时
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//摄像机位置发送一条射线到鼠标点击位置
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))//如果射线碰到了碰撞体
            {
                //点击动作
                switch (hit.collider.tag)
                {                    
                    case ("Pocket"):
                        // Only Idle accepts the tap. The analytics call depends only on this state
                        // check, not on the return value of LockAndChangeStates, so it is also
                        // sent when the lock request is declined because of Rest/Sleep or a held
                        // lock.
                        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle)
                        {
                            C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.Pocket, "Pocket");
                            C_MonoSingleton<UmengSDKController>.Instance().ClickEvent(UmengSDKClickEvent.TouchTummy);
                        }
                        // Cleared for every tap on this tag, whether or not the state changed.
                        C_MonoSingleton<Player>.Instance().ActiveTime = false;
                        break;
                    // The mouth has three steps. From Idle a tap locks into Mouth, and a second
                    // tap while in Mouth releases the "Mouth" lock and locks into OpenMouth. A tap
                    // during Talk sends AIFinishSpeaking instead of changing the state here.
                    case ("Mouth"):
                        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Talk)
                        {
                            C_EventHandler.SendEvent(C_EventChannel.Helper, EventData.AIFinishSpeaking);
                        }
                        else if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Mouth)
                        {
                            // UnlockStates succeeds only if the held lock is exactly "Mouth";
                            // otherwise nothing happens and no event is reported.
                            if (C_MonoSingleton<Game>.Instance().Player.PlayerController.UnlockStates("Mouth"))
                            {
                                C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.OpenMouth, ("OpenMouth"));
                                C_MonoSingleton<UmengSDKController>.Instance().ClickEvent(UmengSDKClickEvent.TouchMouth);
                            }
                        }
                        else if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle)
                        {
                            C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.Mouth, "Mouth");
                            C_MonoSingleton<UmengSDKController>.Instance().ClickEvent(UmengSDKClickEvent.TouchMouth);
                        }
                        C_MonoSingleton<Player>.Instance().ActiveTime = false;
                        break;
                    // Hand is the only body part that sends no analytics event.
                    case ("Hand"):
                        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle)
                        {
                            C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.Hand, "Hand");
                        }
                        C_MonoSingleton<Player>.Instance().ActiveTime = false;
                        break;
                    case ("Ear"):
                        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle)
                        {
                            C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.Ear, "Ear");
                            C_MonoSingleton<UmengSDKController>.Instance().ClickEvent(UmengSDKClickEvent.TouchEar);
                        }
                        C_MonoSingleton<Player>.Instance().ActiveTime = false;
                        break;
                    case ("Leg"):
                        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle)
                        {
                            C_MonoSingleton<Game>.Instance().Player.PlayerController.LockAndChangeStates(MovementState.Leg, ("Leg"));
                            C_MonoSingleton<UmengSDKController>.Instance().ClickEvent(UmengSDKClickEvent.TouchFoot);
                        }
                        C_MonoSingleton<Player>.Instance().ActiveTime = false;
                        break;
                }
            }
        }
    }
}
