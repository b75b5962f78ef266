/*
 * Runs an appearance search as a list of query sessions, one at a time, and forwards their results
 * filtered by MinimumConfidence. StartSearch stores the parameters, gives them a new query id,
 * queues query sessions built from them and starts the next runnable one. Each running query
 * reports back through two handlers: results must pass MatchesSearchCriteria before ResultsChanged
 * is raised, and a state change either ends the whole search (stopped or aborted) or finishes the
 * current query and moves on. Finishing a search disposes and clears every queued query.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EagleClr;

using GuiClr;
using GuiClr.App;

namespace GuiClr.Search
{
	public class AppearanceSearchSession: ISearchSession<ISearchResultAppearance>, IDisposable
	{
		#region IDisposable Members

		/// <summary>
		/// Disposes and forgets every queued query.
		/// </summary>
		public void Dispose()
		{
			foreach ( var query in m_queryList )
			{
				query.Dispose();
			}

			m_queryList.Clear();
		}

		#endregion

		#region ISearchSession<ISearchResultAppearance> Members

		public uint StartSearch( ISearchParameters searchParamsParameters)
		{
			m_activeSearchParameres = searchParamsParameters;
			return StartSearch_();
		}

		protected uint StartSearch_()
		{
			// Ids start at zero and are incremented before use, so the first search is query 1;
			// every query session built for this call carries the same id.
			m_currentQueryId++;
			ms_logger.Debug( "Started an appearance search Query {0} at time: {1} ", m_currentQueryId, DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff")  );
			// New sessions are appended after any still in the list.
			m_queryList.AddRange( GenerateNewSearchParameters_(m_activeSearchParameres)
				.Select( p => new QuerySession( p, m_currentQueryId) ) );
			SearchState = SearchSessionState.Searching;
			// RunNextQuery_ does nothing while a query is running, and marks the search Completed
			// at once if no queued query is initialized and incomplete.
			RunNextQuery_();
			return m_currentQueryId;
		}

		public void CancelSearch()
		{
			// The running query is stopped and unhooked first, then the search ends as Stopped and
			// all queries are disposed.
			FinishQuery_();
			FinishSearch_( SearchSessionState.Stopped );
		}

		public bool MatchesSearchCriteria( ISearchResultAppearance result )
		{
			// Inclusive: with a minimum of 0.5, a result of exactly 0.5 passes.
			return ( result.Confidence >= MinimumConfidence );
		}

		private void RunNextQuery_()
		{
			if ( m_currentQuerySession != null )
				return;

			// LastOrDefault picks the most recently queued query that is initialized and not yet
			// complete.
			m_currentQuerySession = m_queryList.LastOrDefault( query => query.IsInitialized && !query.IsComplete );
			if ( m_currentQuerySession != null )
				ExecuteQuery_( m_currentQuerySession );
			else
				FinishSearch_( SearchSessionState.Completed );
		}

		private void ExecuteQuery_( QuerySession query )
		{
			if( query != null )
			{
				// Handlers are attached only when a query starts and removed in FinishQuery_, so
				// only the current query drives this session.
				query.OnSearchSessionStateChanged += OnQuerySessionStateChanged_;
				query.OnSearchResultsUpdated += OnSearchResultsUpdated_;

				query.StartSearch();
			}
		}

		private void FinishQuery_()
		{
			if ( m_currentQuerySession != null )
			{
				// Handlers are removed before StopSearch, so any event the query raises while
				// stopping no longer reaches this session.
				m_currentQuerySession.OnSearchSessionStateChanged -= OnQuerySessionStateChanged_;
				m_currentQuerySession.OnSearchResultsUpdated -= OnSearchResultsUpdated_;
				
				//Stop the query session and inspect the state.
				m_currentQuerySession.StopSearch();
				// An aborted query raises Error with null and zero, a completed one raises
				// QueryComplete with its id, and other states raise nothing.
				if ( m_currentQuerySession.SearchState == SearchSessionState.Aborted )
				{
					if ( Error != null )
					{
						Error(null,0);
					}
				}
				else if ( m_currentQuerySession.SearchState == SearchSessionState.Completed )
				{
					if ( QueryComplete != null )
					{
						QueryComplete( m_currentQuerySession.QueryId );
					}
				}
			}

			// Cleared in every case so RunNextQuery_ can pick another query.
			m_currentQuerySession = null;
		}

		private void FinishSearch_( SearchSessionState finalState )
		{
			SearchState = finalState;
			foreach ( var query in m_queryList )
			{
				query.Dispose();
			}
			m_queryList.Clear();
		}

		private void OnSearchResultsUpdated_( IEnumerable<ISearchResultAppearance> addedResults, uint queryId, bool isComplete )
		{
			// An empty filtered list is still pushed, so listeners receive the isComplete flag.
			var matchingAddedResults = addedResults.Where( MatchesSearchCriteria ).ToList();

			PushResults_( matchingAddedResults, queryId, isComplete );
		}

		private void PushResults_( IEnumerable<ISearchResultAppearance> resultsToPush, uint queryId, bool isComplete )
		{
			if ( ResultsChanged != null && resultsToPush != null )
			{
				ResultsChanged( resultsToPush, queryId, isComplete );
			}
		}

		/// <summary>
		/// When the query session updates their state (such as successfully finishing a
		///  portion of its query list), this is called.
		/// </summary>
		/// <param name="newState"></param>
		private void OnQuerySessionStateChanged_( SearchSessionState newState )
		{
			// Stopped or aborted ends the whole search with that same state.
			if ( newState == SearchSessionState.Stopped || newState == SearchSessionState.Aborted )
			{
				FinishQuery_();
				FinishSearch_( newState );
			}
			else if ( newState == SearchSessionState.Completed )
			{
				// If the search is still running and every queued query is complete, it completes
				// here; otherwise RunNextQuery_ starts the next runnable query or, finding none,
				// completes the search.
				FinishQuery_();

				// if we're still "searching", then we know that we've got more queries to process
				if ( IsSearching )
				{
					// if nothing remains to searchState, then we're done
					if ( m_queryList.All( query => query.IsComplete ) )
					{
						FinishSearch_( SearchSessionState.Completed );
						return;
					}
				}

				RunNextQuery_();
			}
		}

		public event UuidIntHandler Error;
		#endregion

		#region ISimSearchSession Members

		public event SearchResultsUpdatedeHandler<ISearchResultAppearance> ResultsChanged;

		public SearchSessionState SearchState
		{
			get { return m_searchState; }
			protected set
			{
				// Searching is raised on every assignment, even when the state is unchanged.
				m_searchState = value;

				if ( Searching != null )
				{
					Searching( IsSearching );
				}
			}
		}

		public bool IsSearching { get { return SearchState == SearchSessionState.Searching; } }

		public event BoolHandler Searching;
		public event UInt32Handler QueryComplete;

		public float MinimumConfidence { get; set; }

		protected List<QuerySession> CompletedQueries
		{
			get
			{
				return m_queryList.Where( query => query.IsComplete ).ToList();
			}
		}

		#endregion

		#region Private Methods

		protected List<AppearanceSearchParameters> GenerateNewSearchParameters_(ISearchParameters searchParams )
		{
			// Wraps the parameters, cast to AppearanceSearchParameters, in a one-element list; the
			// cast gives null for any other ISearchParameters type.
			return new List<AppearanceSearchParameters>( new []{ searchParams as AppearanceSearchParameters} );
		}

		#region Name Helpers

		// For Appearance Search - get the DeviceInfo or ServerInfo for result.
		Dictionary<DeviceGid, string> m_deviceNames = new Dictionary<DeviceGid, string>();

		/// <summary>
		/// Gets the device name.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns>string.</returns>
		private string GetDeviceName_( DeviceGid id )
		{
			// Names are cached per id, including the empty string for ids that neither the entity
			// nor the root lookup resolves, so each id reaches the catalog at most once.
			if ( m_deviceNames.ContainsKey( id ) )
			{
				return m_deviceNames[id];
			}

			var catalog = GuiManager.Instance.SystemCatalog;
			var entityInfo = catalog.GetEntity( id );
			if ( entityInfo != null )
			{
				m_deviceNames.Add( id, entityInfo.Name );
				return entityInfo.Name;
			}

			var rootInfo = catalog.GetRoot( id );
			if ( rootInfo != null )
			{
				m_deviceNames.Add( id, rootInfo.Name );
				return rootInfo.Name;
			}

			m_deviceNames.Add( id, "" );
			return "";
		}

		Dictionary<ServerGid, string> m_serverNames = new Dictionary<ServerGid, string>();

		/// <summary>
		/// Gets the name of the server.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns>string.</returns>
		private string GetServerName_( ServerGid id )
		{
			// Same caching as GetDeviceName_, resolved through the catalog's server lookup only.
			if ( m_serverNames.ContainsKey( id ) )
			{
				return m_serverNames[id];
			}

			var server = GuiManager.Instance.SystemCatalog.GetServer( id );
			if ( server != null )
			{
				m_serverNames.Add( id, server.Name );
				return server.Name;
			}

			m_serverNames.Add( id, "" );
			return "";
		}

		#endregion

		#region Private Members
		
		private List<QuerySession> m_queryList = new List<QuerySession>();
		private QuerySession m_currentQuerySession;
		private ISearchParameters m_activeSearchParameres;
		/// <summary>
		/// A new session stays Pending until StartSearch sets Searching.
		/// </summary>
		private SearchSessionState m_searchState = SearchSessionState.Pending;
		private uint m_currentQueryId;

	  private static Logger ms_logger = new Logger( "GuiClr.Search.AppearanceSearchSession" );

		#endregion

		#endregion
	}
}
