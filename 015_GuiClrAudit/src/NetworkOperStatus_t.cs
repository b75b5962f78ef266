/*
 * Network interface operational status; 1 to 7 follow the standard interface status codes, and 0
 * is Unavailable.
 */
namespace GuiClr.Audit
{
    public enum NetworkOperStatus_t
    {
        Unavailable = 0,
        Up = 1,
        Down = 2,
        Testing = 3,
        Unknown = 4,
        Dormant = 5,
        NotPresent = 6,
        LowerLayerDown = 7,
    }
}
