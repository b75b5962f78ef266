/*
 * Contract through which result items talk back to their search: checked and selected changes,
 * zoom and play, and starring or unstarring items as async steps. SingleResultStarred,
 * CanUnstarLastResult and UserConfirmedAction answer yes-or-no checks.
 */
using System;
using System.Threading.Tasks;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search
{
    public interface ISearchFacade : IDisposable
    {
        void NotifyCheckedResultsChanged();
        void ThumbnailSelectedChanged(IResultItem searchResultItem);
        bool SingleResultStarred();
        bool UserConfirmedAction();

        Task StarResultItem(IStarringResultItem resultItem);
        Task UnstarResultItem(IStarringResultItem resultItem);
        void ThumbnailZoomed(IResultItem starringResultItem);
        bool CanUnstarLastResult();
        Task ResetSearch();
        void PlayThumbnail(IResultItem nonAnalyticIdentityItem);
    }
}
