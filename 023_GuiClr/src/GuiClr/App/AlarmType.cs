/*
 * Alarm kinds: Unknown is 0, Normal is 1 and GrantDeny is 2.
 */
namespace GuiClr.App
{
    public enum AlarmType
    {
        Unknown = 0,
        Normal = 1,
        GrantDeny = 2
    }
}
