/*
 * Identity result item with its door event and a type priority order.
 */
using EagleClr;
using GuiClr.App;

namespace GuiClr.Search.Thumbnails
{
    public interface IIdentityResultItem : IBaseResultItem
    {
        IDoorEventInfo DoorEventInfo { get; }
        int TypePriorityOrder { get; }

    }
}
