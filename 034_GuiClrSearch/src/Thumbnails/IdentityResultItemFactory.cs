/*
 * Turns a door-event search result into one of three identity thumbnail kinds, checked in order:
 * an appearance result becomes an analytic item; otherwise a result with a device becomes a
 * non-analytic item; and one with no device becomes a camera-less item that ignores the facade,
 * requestor and cached image. Any result that is not a door event throws ArgumentException.
 */
using System;
using System.Windows.Media;
using GuiClr.App;

namespace GuiClr.Search.Thumbnails
{
    public class IdentityResultItemFactory : IResultItemsFactory
    {
        public IBaseResultItem CreateResultItem(ISearchFacade facade, ISearchResult searchResult,
            ISearchImageRequestor imageRequestor, ImageSource cachedImage)
        {
            if (!(searchResult is ISearchResultDoorEvent doorEventSearchResult))
            {
                throw new ArgumentException("SearchResult is not a door event.");
            }

            if (doorEventSearchResult is ISearchResultAppearance appearance)
            {
                return new AnalyticIdentityItem(appearance, doorEventSearchResult.DoorEventInfo, facade,
                    imageRequestor, cachedImage);
            }

            if (doorEventSearchResult.DeviceId != (Gid) null)
            {
                return new NonAnalyticIdentityItem(searchResult, doorEventSearchResult.DoorEventInfo, facade,
                    imageRequestor, cachedImage);
            }

            return new NoCameraIdentityItem(doorEventSearchResult.DoorEventInfo);
        }
    }
}
