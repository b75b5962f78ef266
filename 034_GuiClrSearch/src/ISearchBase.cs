/*
 * Contract for a search of either mode, extending ISearchTask. It receives thumbnail selection,
 * zoom, play and checked-result changes, marks search start and completion as awaitable steps,
 * takes errors by id and code, and updates timeline markers and devices.
 */
using GuiClr.Search.Thumbnails;
using System.Threading.Tasks;
using GuiClr.Search.SearchProviders;
using GuiClr.App;
using EagleClr;
using GuiClr.App.Enums;

namespace GuiClr.Search
{
    public interface ISearchBase : ISearchTask
    {
        void ThumbnailSelectedChanged(IResultItem appearanceSearchThumbnail);
        void ZoomInOnResult(IResultItem appearanceSearchThumbnail);
        Task SearchIsComplete();
        Task SearchHasStarted();
        void NotifyCheckedResultsChanged();

        /// <summary>
        /// Open the given item in a new playback tile in the client playback window.
        /// </summary>
        void PlayThumbnail(IResultItem nonAnalyticIdentityItem);

        void ErrorFoundWhenSearching(Uuid id, int error);
        void UpdateTimelineMarkers();
        /// <summary>
        /// SearchLayoutBaseTemplateSelector reads this value to choose the identity layout.
        /// </summary>
        AppearanceSearchMode Mode { get; }

        Task ResetSearchAsync();
        void StarredResultsChanged();

        void RemoveDevicesFromTimeline();
        void AddDevicesToTimeline();
    }
}
