/// <summary>
/// Lists named click and touch events, such as TouchEar and HomeOpen.
/// </summary>
public enum UmengSDKClickEvent
{
    StopTalking,
    TouchCarrot,
    TouchEar,
    TouchFoot,
    TouchMouth,
    TouchTummy,
    HomeOpen,
    HomeDura,
}
