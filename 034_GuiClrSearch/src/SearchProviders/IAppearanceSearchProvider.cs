/*
 * Appearance search provider. Beyond the base provider, it holds facet options, the starred
 * thumbnails in range and the search sources, and it can show only starred results. It starts
 * searches from outside items, an uploaded image, or changed facet tags.
 * SourceIsNotVrlProcessedUpdated accompanies the SourceIsNotVrlProcessed flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search.SearchProviders
{
    public interface IAppearanceSearchProvider : ISearchProvider
    {
        event Action SourceIsNotVrlProcessedUpdated;
        IFacetSearchOptions FacetSearchOptions { get; set; }
        bool IsFacetSearchAvailable { get; }
        IEnumerable<IStarringResultItem> StarredThumbnailsInRange { get; }
        bool ShouldShowOnlyStarredResults { get; set; }
        bool SourceIsNotVrlProcessed { get; }
        List<AppearanceSearchMatchInfo> SearchSources { get; }

        Task StartSearchFromOutsideSource(IList<IStarringResultItem> sourceItems);
        Task StartSearchFromImage(UploadedImageResultItem imageItem);
        Task FacetTagsChanged();

    }
}
