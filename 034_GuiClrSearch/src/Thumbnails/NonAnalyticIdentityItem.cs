/*
 * Shows a door event that has a camera but no appearance data as a plain result thumbnail, timed
 * by the door event and with a play command that goes to the facade.
 */
using GuiClr.App;
using GuiClr.Commands;

namespace GuiClr.Search.Thumbnails
{
    public class NonAnalyticIdentityItem : SearchResultItem, INonAnalyticIdentityItem
    {
        public NonAnalyticIdentityItem(ISearchResult searchResult, IDoorEventInfo doorEventInfo, ISearchFacade searchFacade,
            ISearchImageRequestor imageRequestor, System.Windows.Media.ImageSource cachedImage = null)
            : base(searchResult, searchFacade, imageRequestor, cachedImage)
        {
            m_doorEventInfo = doorEventInfo;
            // Sets the protected base timestamp, which the base constructor leaves unset; a null
            // doorEventInfo throws here.
            m_timestamp = doorEventInfo.DateTime;
        }

        public IDoorEventInfo DoorEventInfo => m_doorEventInfo;

        /// <summary>
        /// A new Command is built on each get.
        /// </summary>
        public Command PlayClickCommand => new Command(PlayClick_);

        private void PlayClick_()
        {
            m_searchFacade.PlayThumbnail(this);
        }

        public int TypePriorityOrder => 1;

        private readonly IDoorEventInfo m_doorEventInfo;
    }
}
