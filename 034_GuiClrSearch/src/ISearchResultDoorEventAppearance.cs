using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// An appearance result found for a door event (identity search): the appearance and the
    /// badge swipe it was matched to.
    /// </summary>
    public interface ISearchResultDoorEventAppearance : ISearchResultAppearance
    {
        IDoorEventInfo DoorEventInfo { get; }
    }
}
