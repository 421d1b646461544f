/*
 * Channels that split object pools into global, UI and avatar groups.
 */
namespace C_Framework
{
    public enum C_PoolChannel
    {
        Global,

        UI,

        Avatar,
    }
}
