/*
 * Wraps a door event that has appearance data in a starrable thumbnail, building its own
 * DialogService and reporting the smallest possible TypePriorityOrder among the identity item
 * kinds.
 */
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.Search.Thumbnails
{
    public partial class AnalyticIdentityItem : StarringResultItem, IAnalyticIdentityItem
    {
        public AnalyticIdentityItem(ISearchResultAppearance searchResult, IDoorEventInfo doorEventInfo, ISearchFacade searchFacade,
            ISearchImageRequestor imageRequestor, System.Windows.Media.ImageSource cachedImage = null)
            : base(searchResult, searchFacade, imageRequestor, new DialogService(), cachedImage)
        {
            DoorEventInfo = doorEventInfo;
        }

        /// <summary>
        /// Unlike the base toggle, this always asks the facade to star the item and never flips
        /// IsStarred or unstars.
        /// </summary>
        protected override Task ToggleStarResult_()
        {
            return m_searchFacade.StarResultItem(this);
        }

        public IDoorEventInfo DoorEventInfo { get; }

        public int TypePriorityOrder => int.MinValue;
    }
}
