/*
 * Names the sound categories as strings, the form the type-and-name play overload takes.
 */
using UnityEngine;

public class SoundType
{
    public static string BGM = "bgm";
    public static string SE_MAIN = "main";
    public static string SE_UI = "ui";
}
