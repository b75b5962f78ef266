/*
 * Runs a door event search against an EventAuditVC and pages its results to a handler supplied by
 * the caller. StartSearch resets the view and filters it to a fixed set of access-control denial
 * and grant event types, the given doors and the given user. It then sorts by timestamp and starts
 * the query. When the view reports that querying has ended, OnQueryingChanged_ reads the current
 * page of events, converts them to DoorEventInfo and passes them to the handler. NextPage and
 * PreviousPage move the page and repeat that conversion without a new query, and an error sends an
 * empty list.
 */
using System;
using System.Collections.Generic;
using EagleCs;
using GuiClr.App;
using GuiClr.Audit;
using Owl;

namespace GuiClr.Search
{
    /// <summary>
    /// Class to encapsulate a Door Event Search
    /// </summary>
    public class DoorEventSearchProxy : IDoorEventSearchProxy, IDisposable
    {
        private bool m_isQuerying;
        private EventAuditVC m_eventVC;
        private DoorEventSearchHandler m_eventsHandler;
        private uint m_resultsCap;
        private uint m_currentPage = 0;

        public DoorEventSearchProxy()
        {
            m_eventVC = new EventAuditVC();
            // The reference taken here is released in Dispose, together with the two event
            // handlers.
            m_eventVC.IncreaseRefCount();
            m_eventVC.QueryingChanged += OnQueryingChanged_;
            m_eventVC.Error += OnError_;
        }

        public void Dispose()
        {
            m_eventVC.QueryingChanged -= OnQueryingChanged_;
            m_eventVC.Error -= OnError_;
            m_eventVC.DecreaseRefCount();
        }

        public void StartSearch(AccessControlGid userId, IEnumerable<AccessControlGid> doorIds, TimeRange timeRange, uint resultsCap, DoorEventSearchHandler handler)
        {
            m_eventVC.Clear();
            // The cap is the page size and also the step by which the page offset moves.
            m_resultsCap = resultsCap;

            var eventTypes = new List<EventType>();
            eventTypes.Add(EventType.ACSDenialNoEntryAllowed);
            eventTypes.Add(EventType.ACSDenialNoReEntryAllowed);
            eventTypes.Add(EventType.ACSDenialOutsideAccessHours);
            eventTypes.Add(EventType.ACSTimedEventAccessDenied);
            eventTypes.Add(EventType.ACSDenialExitRequired);
            eventTypes.Add(EventType.ACSDenialCardExpired);
            eventTypes.Add(EventType.ACSDenialPinRejected);
            eventTypes.Add(EventType.ACSTimedEventAccessGranted);
            eventTypes.Add(EventType.ACSAccessGranted);
            eventTypes.Add(EventType.ACSLockdownGrant);

            m_eventVC.FilteredTypes = eventTypes;
            m_eventVC.FilteredObjects = doorIds;
            m_eventVC.Sort(EventSortType.TimeStamp, false);
            m_eventVC.FilteredUser = new List<AccessControlGid>() { userId };

            m_eventsHandler = handler;
            // The offset is reset so a new search starts at the first result.
            m_currentPage = 0;

            // The query is scoped to the cluster of the user Gid and bounded by the time range.
            m_eventVC.StartQuery(new List<ClusterGid>() { userId.ToClusterGid }, timeRange.StartTime, timeRange.EndTime);
        }

        public void CancelSearch()
        {
            if (m_eventVC.IsQuerying)
            {
                m_eventVC.CancelQuery();
            }
        }

        public void NextPage()
        {
            // Example: with a cap of 50 the offset goes 0, 50, 100; each page is rebuilt from
            // events the view already holds.
            m_currentPage += m_resultsCap;
            OnQueryingChanged_(false);
        }

        public void PreviousPage()
        {
            m_currentPage -= m_resultsCap;
            OnQueryingChanged_(false);
        }

        public bool HasPreviousPage
        {
            get { return m_currentPage != 0; }
        }

        public bool HasNextPage
        {
            // Example: with a cap of 50 and 120 events, offset 0 gives 50 < 119, true; offset 50
            // gives 100 < 119, true; offset 100 gives 150 < 119, false.
            get { return m_eventVC.EventCount > 0 && m_currentPage + m_resultsCap < m_eventVC.EventCount - 1; }
        }

        private void OnQueryingChanged_(bool isQuerying)
        {
            if (isQuerying)
            {
                // Results are only read once the query has finished.
                return;
            }

            // With a next page the range is a full cap long, otherwise it runs to the last event.
            // Example: cap 50, 120 events, offset 100 gives end 119, so events 100 to 119.
            var end = HasNextPage ? m_currentPage + m_resultsCap - 1 : m_eventVC.EventCount - 1;

            var events = m_eventVC.GetDoorEvents(m_currentPage, end);
            var results = new List<DoorEventInfo>();
            foreach (var doorEvent in events)
            {
                var result = new DoorEventInfo(
                    doorEvent.DoorId,
                    doorEvent.UserId,
                    doorEvent.FirstName,
                    doorEvent.LastName,
                    doorEvent.Timestamp,
                    doorEvent.CardNumber,
                    doorEvent.EventDetails,
                    doorEvent.WasAccessGranted);
                results.Add(result);
            }

            // The handler is only set by StartSearch, so results built before any search go
            // nowhere.
            if (m_eventsHandler != null)
            {
                m_eventsHandler(results);
            }
        }

        private void OnError_(string value)
        {
            // The error text is not used; the handler gets an empty list, so callers see a failure
            // as a search with no results.
            if (m_eventsHandler != null)
            {
                m_eventsHandler(new List<DoorEventInfo>());
            }
        }
    }
}
