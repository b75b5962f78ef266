/*
 * Builds one door swipe item from a door event info object.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public interface IDoorSwipeFactory
    {
        IDoorSwipeItem CreateDoorSwipeItem (IDoorEventInfo doorEventInfo);
    }
}
