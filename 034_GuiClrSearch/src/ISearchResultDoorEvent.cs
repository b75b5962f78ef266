/*
 * Door event search result that exposes its IDoorEventInfo.
 */
using EagleCs;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface ISearchResultDoorEvent : ISearchResult
    {
        IDoorEventInfo DoorEventInfo { get; }
    }
}
