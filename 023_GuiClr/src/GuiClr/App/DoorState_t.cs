/*
 * Door states with implicit values: unknown is 0, open is 1 and closed is 2.
 */
namespace GuiClr.App
{
    public enum DoorState_t
    {
        unknown = 0,
        open,
        closed
    }
}
