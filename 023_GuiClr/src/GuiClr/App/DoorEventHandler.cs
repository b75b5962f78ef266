/*
 * Callback invoked with one door event's information.
 */
namespace GuiClr.App
{
    public delegate void DoorEventHandler(IDoorEventInfo doorEventInfo);
}
