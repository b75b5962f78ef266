using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// An appearance result found for a door event (identity search): the appearance and the
    /// badge swipe it was matched to; it stands among the door event results too.
    /// </summary>
    public interface ISearchResultDoorEventAppearance : ISearchResultAppearance, ISearchResultDoorEvent
    {
    }
}
