/*
 * Passes result-thumbnail actions through to one search provider and one search base given at
 * construction: starring goes to the provider, while selection, zoom, playback and reset go to the
 * search base. Dispose drops both references, so any call made after it throws
 * NullReferenceException.
 */
using GuiClr.App;
using GuiClr.Search.SearchProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search
{
    public class SearchFacade : ISearchFacade
    {
        private ISearchProvider m_searchProvider;
        private ISearchBase m_searchBase;

        public SearchFacade(ISearchProvider searchProvider, ISearchBase searchBase)
        {
            m_searchProvider = searchProvider;
            m_searchBase = searchBase;
        }

        public void NotifyCheckedResultsChanged() => m_searchBase.NotifyCheckedResultsChanged();

        public void ThumbnailSelectedChanged(IResultItem searchResultItem) => m_searchBase.ThumbnailSelectedChanged(searchResultItem);

        /// <summary>
        /// Exactly one reference result gives true; zero or two or more give false.
        /// </summary>
        public bool SingleResultStarred() => m_searchProvider.ReferenceResults.Count() == 1;

        public bool UserConfirmedAction() => m_searchProvider.UserConfirmedAction();

        /// <summary>
        /// Stars the one item and unstars none.
        /// </summary>
        public Task StarResultItem(IStarringResultItem resultItem) => m_searchProvider.StarredThumbnailsChanged(new List<IStarringResultItem>{resultItem}, new List<IStarringResultItem>());

        /// <summary>
        /// Unstars the one item and stars none.
        /// </summary>
        public Task UnstarResultItem(IStarringResultItem resultItem) => m_searchProvider.StarredThumbnailsChanged(new List<IStarringResultItem>(), new List<IStarringResultItem>{resultItem});

        public void ThumbnailZoomed(IResultItem resultItem) => m_searchBase.ZoomInOnResult(resultItem);

        public bool CanUnstarLastResult() => m_searchProvider.CanUnstarLastResult();

        public Task ResetSearch() => m_searchBase.ResetSearchAsync();

        public void PlayThumbnail(IResultItem nonAnalyticIdentityItem) => m_searchBase.PlayThumbnail(nonAnalyticIdentityItem);

        public void Dispose()
        {
            m_searchProvider = null;
            m_searchBase = null;
        }
    }
}
