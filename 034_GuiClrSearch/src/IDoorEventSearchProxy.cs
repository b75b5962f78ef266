using System;
using System.Collections.Generic;
using EagleCs;
using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// Called once for each page of door events.
    /// </summary>
    public delegate void DoorEventSearchHandler(IEnumerable<IDoorEventInfo> doorEvents); 
    /// <summary>
    /// Paged door event search; paging moves through the session that StartSearch opened.
    /// </summary>
    public interface IDoorEventSearchProxy : IDisposable
    {
        /// <summary>
        /// This function will start a door event search session.  For every page of results
        /// the <see cref="DoorEventSearchHandler"/> function will be invoked with the door events of that page.
        /// </summary>
        void StartSearch(AccessControlGid userId, IEnumerable<AccessControlGid> doorIds, TimeRange timeRange, uint resultsCap, DoorEventSearchHandler handler);
        void CancelSearch();
        /// <summary>
        /// Check HasNextPage first; each page change calls the handler with that page.
        /// </summary>
        void NextPage();
        void PreviousPage();
        bool HasPreviousPage { get; }
        bool HasNextPage { get; }

    }
}
