/*
 * Observable facade for identity searches: start or cancel a search with parameters, read the door
 * event Results, and page with NextPage and PreviousPage, guarded by the Has flags.
 */
using System;
using System.Collections.Generic;
using GuiClr.Search.SearchProviders;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search
{
    public interface IIdentitySearchFacade : IObservable, IDisposable
    {
        void StartSearch(ISearchParameters activeSearchParameters);
        void CancelSearch();
        IEnumerable<ISearchResultDoorEvent> Results();
        void NextPage();
        void PreviousPage();
        bool HasNextPage { get; }
        bool HasPreviousPage { get; }
    }
}
