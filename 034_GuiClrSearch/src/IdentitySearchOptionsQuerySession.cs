using EagleClr;
using EagleCs;
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Timers;
using System.Windows.Data;

namespace GuiClr.Search
{
	/// <summary>
	/// One identity lookup on one cluster using a single name word; observers learn of the results
	/// through Notify.
	/// </summary>
	public class IdentitySearchOptionsQuerySession : IObservable
	{
		#region Private Data

		private IEnumerable<AccessControlIdentity> m_searchResults;
		private readonly List<IObserver> m_observers = new List<IObserver>();
		private readonly GuiManager m_guiManager;
		private readonly ClusterGid m_clusterGid;
		private readonly string m_queryString;

		public SearchSessionState SearchSessionState;

		#endregion Private Data

		/// <summary>
		/// Constructor. 
		/// </summary>
		public IdentitySearchOptionsQuerySession( ClusterGid clusterToSearch, string queryString )
		{
			m_guiManager = GuiManager.Instance;
			m_clusterGid = clusterToSearch;
			m_queryString = queryString;
			SearchSessionState = SearchSessionState.Initialized;
		}

		/// <summary>
		/// Exposes the Search Results.
		/// </summary>
		/// 
		/// <returns> The list of Identities found in the search. </returns> 
		public IEnumerable<AccessControlIdentity> SearchResults => m_searchResults;

		/// <summary>
		/// Starts the query session. 
		/// </summary>
		public void StartSearch()
		{
			SearchSessionState = SearchSessionState.Searching;
			// The cap comes from IdentitySearchResultsCap; Convert.ToUInt32 throws
			// OverflowException if the configured value is negative.
			uint identityResultsCap = Convert.ToUInt32( GuiManager.Instance.ConfigItemManager.GetIntConfigItem( Configs.ConfigItemNames.IdentitySearchResultsCap ) );
			m_guiManager.AccessControlManager.QueryIdentities( m_clusterGid, m_queryString, 1, identityResultsCap, IdentitiesResultHandler_ );
		}

		/// <summary>
		/// Cancels the query session. 
		/// It will be discarded and cleaned up.
		/// </summary>
		public void CancelSearch()
		{
			// Cancelling only detaches the observers and drops the results; a reply that still
			// arrives then notifies nobody.
			Dispose();
		}

		private void IdentitiesResultHandler_( Error error, IEnumerable<AccessControlIdentity> identities )
		{
			// On error an empty result is stored and observers are still notified.
			if ( error == Error.Success )
			{
				// Stored as a list so every observer reading SearchResults enumerates the same
				// fixed items.
				m_searchResults = identities.ToList();
				Notify();
			}
			else
			{
				m_searchResults = new List<AccessControlIdentity>();
				Notify();
			}
		}

		//IObservable Interface:
		#region IObservable interface

		/// <summary>
		/// This method will notify all the observers with the Update method.
		/// </summary>
		public void Notify()
		{
			// Observers must not Attach or Detach from inside Update; changing the list during
			// this loop throws.
			foreach ( IObserver observer in m_observers )
			{
				observer.Update();
			}
		}

		/// <summary>
		/// This method attaches the given IObserver to the list of observers.
		/// </summary>
		/// <param name="observer">The observer to be attached.</param>
		public void Attach( IObserver observer )
		{
			m_observers.Add( observer );
		}

		/// <summary>
		/// This method detaches the given IObserver from the list of observers.
		/// </summary>
		/// <param name="observer">The observer to be detached.</param>
		public void Detach( IObserver observer )
		{
			m_observers.Remove( observer );
		}

		#endregion IObservable interface

		/// <summary>
		/// Dispose method for the IdentitySearchOptionsQuerySession object.
		/// </summary>
		public void Dispose()
		{
			m_observers.Clear();
			m_searchResults = null;
		}
	}

	/// <summary>
	/// Used to display the properly formatted name on Identity Search Receipts to match EWS client display
	/// </summary>
	public class IdentitySearchSummaryConverter : IValueConverter
	{
		public object Convert( object value,
													 Type targetType,
													 Object parameter,
													 CultureInfo culture )
		{
			// Anything other than an identity view model, null included, displays as an empty
			// string.
			switch ( value )
			{
				case AccessControlIdentityViewModel identity:
					return identity.Name;
				default:
					return "";
			}
		}

		// this is the opposite of what you would need, so just send back a binding.DoNothing
		public object ConvertBack( object value,
															 Type targetType,
															 Object parameter,
															 CultureInfo culture )
		{
			return Binding.DoNothing;
		}
	}
}
