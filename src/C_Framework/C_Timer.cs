/*
 * Runs a callback after a delay by starting a coroutine on the C_App singleton. Each
 * ExecuteAfterSeconds overload passes its callback and argument to a matching private Execute
 * iterator, which waits with WaitForSeconds and then invokes the callback if it is not null. The
 * returned Coroutine handle is what StopExecute needs to cancel one pending call, while
 * StopAllExecute cancels everything running on C_App. Because all timers live on that one
 * MonoBehaviour, they end if it is destroyed or its GameObject is deactivated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace C_Framework
{
    /// <summary>
    /// Holds no state; the overloads differ only in callback signature and in the argument they
    /// forward.
    /// </summary>
    public class C_Timer
    {
        /// <summary>
        /// 执行函数的最简形式.
        /// </summary>
        /// <param name="seconds">需要延迟的时间(秒)</param>
        /// <param name="callfuncVoid">执行回调的函数名</param>
        /// <returns>延迟Coroutine</returns>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithVoid callfuncVoid)
        {
            // The iterator runs synchronously up to its first yield, so the callback never fires
            // inside this call, even for zero seconds.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncVoid));
            return coroutine;
        }

        /// <summary>
        /// 执行函数的含有Int参数的形式.
        /// </summary>
        /// <param name="seconds">需要延迟的时间(秒)</param>
        /// <param name="callfuncInt">执行回调的函数名</param>
        /// <param name="param">参数</param>
        /// <returns>延迟Coroutine</returns>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithInt callfuncInt, int param)
        {
            // The int is captured when the call is made; later changes to the caller's variable
            // are not seen.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncInt, param));
            return coroutine;
        }

        /// <summary>
        /// 执行函数的含有Double参数的形式.
        /// </summary>
        /// <param name="seconds">需要延迟的时间(秒)</param>
        /// <param name="callfuncDouble">执行回调的函数名</param>
        /// <param name="param">参数</param>
        /// <returns>延迟Coroutine</returns>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithDouble callfuncDouble, double param)
        {
            // Works like the int form, with the double captured at call time.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncDouble, param));
            return coroutine;
        }

        /// <summary>
        /// 执行函数的含有Float参数的形式.
        /// </summary>
        /// <param name="seconds">需要延迟的时间(秒)</param>
        /// <param name="callfuncFloat">执行回调的函数名</param>
        /// <param name="param">参数</param>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithFloat callfuncFloat, float param)
        {
            // Works like the int form, with the float captured at call time.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncFloat, param));
            return coroutine;
        }

        /// <summary>
        /// 执行函数的含有String参数的形式
        /// </summary>
        /// <param name="seconds">需要延迟的时间(秒)</param>
        /// <param name="callfuncString">执行回调的函数名</param>
        /// <param name="param">参数</param>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithString callfuncString, string param)
        {
            // The string reference is captured now and passed on as is, so null is allowed and
            // handed to the callback.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncString, param));
            return coroutine;
        }

        /// <summary>
        /// 执行函数的含有Bool参数的形式
        /// </summary>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithBool callfuncBool, bool param)
        {
            // Works like the int form, with the bool captured at call time.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncBool, param));
            return coroutine;
        }

        /// <summary>
        /// 执行函数的含有Object参数的形式
        /// </summary>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithObject callfuncObject, Object param)
        {
            // Object here is UnityEngine.Object, since System is not imported. The callback
            // receives the reference even if that object was destroyed during the wait.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncObject, param));
            return coroutine;
        }


        /// <summary>
        /// 执行函数的含有Object数组参数的形式
        /// </summary>
        public static Coroutine ExecuteAfterSeconds(float seconds, C_VoidDelegate.WithParamList callfuncParamList, params object[] paramList)
        {
            // The params array itself is stored, not its elements. An array the caller passes
            // explicitly and edits before the delay ends is seen with those edits.
            Coroutine coroutine = C_MonoSingleton<C_App>.Instance().StartCoroutine(Execute(seconds, callfuncParamList, paramList));
            return coroutine;
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithVoid callfuncVoid)
        {
            // WaitForSeconds uses scaled time, so a Time.timeScale of 0 holds the callback until
            // time runs again.
            yield return new WaitForSeconds(seconds);
            // A null callback still waits the full delay and then does nothing.
            if (callfuncVoid != null)
                callfuncVoid();
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithInt callfuncInt, int param)
        {
            yield return new WaitForSeconds(seconds);
            if (callfuncInt != null)
                callfuncInt(param);
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithDouble callfuncDouble, double param)
        {
            yield return new WaitForSeconds(seconds);
            if (callfuncDouble != null)
                callfuncDouble(param);
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithFloat callfuncFloat, float param)
        {
            yield return new WaitForSeconds(seconds);
            if (callfuncFloat != null)
                callfuncFloat(param);
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithString callfuncString, string param)
        {
            yield return new WaitForSeconds(seconds);
            if (callfuncString != null)
                callfuncString(param);
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithBool callfuncBool, bool param)
        {
            yield return new WaitForSeconds(seconds);
            if (callfuncBool != null)
                callfuncBool(param);
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithObject callfuncObject, Object param)
        {
            yield return new WaitForSeconds(seconds);
            if (callfuncObject != null)
                callfuncObject(param);
        }

        private static IEnumerator Execute(float seconds, C_VoidDelegate.WithParamList callfuncParamList, params object[] paramList)
        {
            yield return new WaitForSeconds(seconds);
            if (callfuncParamList != null)
                callfuncParamList(paramList);
        }

        /// <summary>
        /// 立即删除所有计时器.
        /// </summary>
        public static void StopAllExecute()
        {
            // Stops every coroutine on C_App, including ones not started through this class.
            C_MonoSingleton<C_App>.Instance().StopAllCoroutines();
        }

        /// <summary>
        /// 停止一个特定的计时器.
        /// </summary>
        /// <param name="coroutine"></param>
        public static void StopExecute(Coroutine coroutine)
        {
            // A null handle is ignored; a handle whose callback already ran can be passed without
            // effect.
            if (coroutine != null)
                C_MonoSingleton<C_App>.Instance().StopCoroutine(coroutine);
        }
    }
}
