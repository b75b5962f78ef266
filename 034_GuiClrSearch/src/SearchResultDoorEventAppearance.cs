/*
 * Builds an appearance result that also carries a door event, by copying each value of an existing
 * appearance result into the base constructor. No reference to the source result is kept.
 */
using GuiClr.App;

namespace GuiClr.Search
{
    public class SearchResultDoorEventAppearance : SearchResultAppearance, ISearchResultDoorEventAppearance
    {
        private IDoorEventInfo m_doorEventInfo;

        /// <summary>
        /// Each source member is read here, so a null searchResultAppearance throws before
        /// doorEventInfo is stored; later changes to the source do not reach this copy.
        /// </summary>
        public SearchResultDoorEventAppearance(IDoorEventInfo doorEventInfo, ISearchResultAppearance searchResultAppearance)
            : base(searchResultAppearance.DeviceId,
                  searchResultAppearance.StartTime,
                  searchResultAppearance.EndTime,
                  searchResultAppearance.ObjectId,
                  searchResultAppearance.Confidence,
                  searchResultAppearance.IsSourceResult,
                  searchResultAppearance.GeneratorId,
                  searchResultAppearance.Snapshots,
                  searchResultAppearance.IsFromImage)
        {
            m_doorEventInfo = doorEventInfo;
        }

        /// <summary>
        /// Returns the door event given at construction, since nothing in the class reassigns it.
        /// </summary>
        public IDoorEventInfo DoorEventInfo => m_doorEventInfo;
    }
}
