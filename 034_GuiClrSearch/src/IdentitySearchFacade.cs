/*
 * Finds door events for one identity and turns them into search results for observers. StartSearch
 * accepts only IdentitySearchParameters, cancels earlier work and asks the door-event proxy for
 * that identity's events on the given devices within the time range, up to the results cap. The
 * proxy hands events to DoorEventResultsHandler_, which runs the query list over them, stores the
 * outcome for Results() and then calls Update on every attached observer. Paging is passed
 * straight to the proxy.
 */
using EagleCs;
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.Linq;


namespace GuiClr.Search
{
  /// <summary>
  /// Encapsulates a search proxy and a search query list to query for door events.
  /// </summary>
  public class IdentitySearchFacade : IIdentitySearchFacade, IObservable, IDisposable
  {
    /// <summary>
    /// Attach adds duplicates, so an observer attached twice is updated twice; Detach removes one
    /// entry.
    /// </summary>
    private readonly List<IObserver> m_observers = new List<IObserver>();
    private readonly IIdentitySearchQueries m_currentQueries;
    private readonly IDoorEventSearchProxy m_eventSearchProxy;
    private IEnumerable<ISearchResultDoorEvent> m_results;

    public IdentitySearchFacade()
      : this(
        new IdentitySearchQueries(),
        new DoorEventSearchProxy() ) { }

    /// <summary>
    /// Not intended for product usage, use the default constructor.
    /// </summary>
    public IdentitySearchFacade( IIdentitySearchQueries queries, IDoorEventSearchProxy eventSearchProxy )
    {
      m_currentQueries = queries;
      m_eventSearchProxy = eventSearchProxy;
    }

    public void Dispose()
    {
      m_currentQueries?.Dispose();
      m_eventSearchProxy?.Dispose();
    }

    #region IObservable interface

    public void Attach( IObserver observer )
    {
      m_observers.Add( observer );
    }

    public void Detach( IObserver observer )
    {
      m_observers.Remove( observer );
    }

    public void Notify()
    {
      foreach ( IObserver observer in m_observers )
      {
        observer.Update();
      }
    }

    #endregion IObservable interface

    public void StartSearch( ISearchParameters activeSearchParameres )
    {
      // Any other parameter type, or null, returns without starting anything.
      if ( !( activeSearchParameres is IdentitySearchParameters eventsSearchParameters ) )
      {
        return;
      }

      CancelSearch();
      m_eventSearchProxy.StartSearch(
				eventsSearchParameters.IdentityId,
        eventsSearchParameters.DeviceGids.Cast<AccessControlGid>(),
        new TimeRange( eventsSearchParameters.StartTime, eventsSearchParameters.EndTime ),
        eventsSearchParameters.NumResultsCap,
        DoorEventResultsHandler_ );
    }

    public void CancelSearch()
    {
      m_currentQueries?.Cancel();
      m_eventSearchProxy?.CancelSearch();
    }

    public IEnumerable<ISearchResultDoorEvent> Results()
    {
      return m_results;
    }

    public bool HasPreviousPage
    {
      get => m_eventSearchProxy.HasPreviousPage;
    }

    public bool HasNextPage
    {
      get => m_eventSearchProxy.HasNextPage;
    }

    public void NextPage()
    {
      m_eventSearchProxy.NextPage();
    }

    public void PreviousPage()
    {
      m_eventSearchProxy.PreviousPage();
    }

    private async void DoorEventResultsHandler_( IEnumerable<GuiClr.App.IDoorEventInfo> doorEvents )
    {
      CancelSearch();
      // Notify runs only after Search completes, and Results() returns null until the first batch
      // has been handled.
      m_results = await m_currentQueries.Search( doorEvents.ToList(), null );
      Notify();
    }
  }
}
