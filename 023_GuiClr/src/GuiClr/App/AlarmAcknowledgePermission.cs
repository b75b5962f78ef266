/*
 * Alarm acknowledge permissions. Unknown is 0, so an unset value reads as Unknown.
 */
namespace GuiClr.App
{
    public enum AlarmAcknowledgePermission
    {
        Unknown = 0,
        Normal = 1,
        Grant = 2,
        Deny = 3
    }
}
