/*
 * Contracts for result items and their factory. A result item adds checked, marker and in-view
 * state, its device, times and timeline marker, and a settable ISearchResult.
 */
using EagleCs;
using EagleClr;
using GuiClr.App;
using GuiClr.Utils;
using System.Windows.Media;

namespace GuiClr.Search.Thumbnails
{
    public interface IResultItem : IBaseResultItem
    {
        bool IsChecked { get; set; }
        DeviceGid DeviceId { get; }
        System.DateTime StartTime { get; }
        System.DateTime EndTime { get; }
        bool MarkerSelected { get; set; }
        AppearanceSearchResultMarker TimelineMarker { get; }
        ISearchResult SearchResult {get; set;}
        System.DateTime Timestamp {get;}

        bool IsInView { get; set; }
    }

    public interface IResultItemsFactory
    {
        /// <summary>
        /// Builds the item for one result, wired to its facade, its image requestor and a cached
        /// image.
        /// </summary>
        IBaseResultItem CreateResultItem(ISearchFacade facade, ISearchResult searchResult, ISearchImageRequestor imageRequestor, ImageSource cachedImage);
    }
}
