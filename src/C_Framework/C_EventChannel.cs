/*
 * Channel values passed to C_EventHandler.SendEvent, for example Logic for radio play and stop.
 */
namespace C_Framework
{
    // publish subscribe {0,1,2,3,4}
    public enum C_EventChannel
    {
        Empty,
        Global,
        UI,
        Logic,
        Helper,
    }
}
