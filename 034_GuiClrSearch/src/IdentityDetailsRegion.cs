/*
 * Runs the identity search next to a door selection. SearchIdentityCommand runs SearchIdentity_,
 * which queries the cluster of the selected doors for the first word of SearchText through a new
 * IdentitySearchOptionsQuerySession and registers this region as its observer. When the reply
 * arrives the session calls Update, which filters the results by every typed word and fills
 * ListIdentities and ResultString. Choosing an identity copies its name into SearchText and keeps
 * a clone in m_cachedIdentity, which SelectedDevicesChanged uses to restore a selection when the
 * door set no longer covers it.
 */
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Configs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GuiClr.Search
{
	public class IdentityDetailsRegion : ProxyBase, IFacetRegion, IObserver, IDisposable
	{
		#region Private Data

		private AccessControlIdentityViewModel m_selectedIdentity;
		/// <summary>
		/// Clone of the last non-null SelectedIdentity; it survives ClearIdentities, because
		/// setting the selection to null leaves it alone, and is dropped when a new search starts.
		/// </summary>
		private AccessControlIdentityViewModel m_cachedIdentity;
		private readonly DoorsRegion m_doorsRegion;
		private readonly Command m_searchIdentityCommand;

		private bool m_isSelected;
		private ICollection<AccessControlIdentityViewModel> m_listIdentities;
		private IdentitySearchOptionsQuerySession m_searchOptionsQuerySession;
		/// <summary>
		/// Words of the last search text, read later by FilterIdentities_ when the reply arrives.
		/// </summary>
		private string[] m_namePartsInSearch;
		private string m_searchText;
		private string m_resultString;
		private bool m_hasSearched;
		private bool m_searching;
		private bool m_IsIdentitySelectionInvalid;

		#endregion Private Data

		/// <summary> Constructor. </summary>
		public IdentityDetailsRegion( DoorsRegion doorsRegion )
		{
			// Initializing values
			SelectedIdentity = null;
			m_cachedIdentity = null;
			SearchText = "";
			ListIdentities = new ObservableCollection<AccessControlIdentityViewModel>();
			HasSearched = false;
			ResultString = "";

			// Initializing Commands
			m_searchIdentityCommand = new Command( SearchIdentity_ );

			m_doorsRegion = doorsRegion;
		}

		public ICollection<AccessControlIdentityViewModel> ListIdentities
		{
			get => m_listIdentities;
			set => SetValue_( ref m_listIdentities, value, () => ListIdentities );
		}

		public string SearchText
		{
			get => m_searchText;
			set => SetValue_( ref m_searchText, value, () => SearchText );
		}

		public string ResultString
		{
			get => m_resultString;
			set => SetValue_( ref m_resultString, value, () => ResultString );
		}

		public bool HasSearched
		{
			get => m_hasSearched;
			set => SetValue_( ref m_hasSearched, value, () => HasSearched );
		}

		public bool Searching
		{
			get => m_searching;
			set => SetValue_( ref m_searching, value, () => Searching );
		}

		public Command SearchIdentityCommand => m_searchIdentityCommand;

		public IdentitySearchOptionsQuerySession IdentityDetailsSearchSession
		{
			get => m_searchOptionsQuerySession;
			set => m_searchOptionsQuerySession = value;
		}

		public bool IsIdentitySelectionInvalid { get => m_IsIdentitySelectionInvalid; set => SetValue_( ref m_IsIdentitySelectionInvalid, value, () => IsIdentitySelectionInvalid ); }

		public AccessControlIdentityViewModel SelectedIdentity
		{
			get => m_selectedIdentity;
			set
			{
				SetValue_( ref m_selectedIdentity, value, () => SelectedIdentity );

				// Only a non-null value refreshes SearchText and the cache, so clearing the
				// selection keeps the typed name and the cached clone.
				if ( m_selectedIdentity != null )
				{
					SearchText = m_selectedIdentity.FirstName + " " + m_selectedIdentity.LastName;
					m_cachedIdentity = m_selectedIdentity.Clone() as AccessControlIdentityViewModel;
				}
			}
		}

		public void SelectedDevicesChanged()
		{
			if ( SelectedIdentity == null )
			{
				IsIdentitySelectionInvalid = false;
				return;
			}

			// The selection stays valid when any checked door's cluster lists an access-control
			// root whose Id matches the identity's root gid; with no checked doors Any is false
			// and the selection is flagged invalid.
			if ( m_doorsRegion.CheckedDoors.Any( door => GuiManager.Instance.SystemCatalog.GetAccessControlRootStatuses( door.ToClusterGid ).Any( accesscontrollroot => accesscontrollroot.Id == SelectedIdentity.Id.ToAccessControlRootGid ) ) )
			{
				IsIdentitySelectionInvalid = false;
				return;
			}

			IsIdentitySelectionInvalid = true;
			ClearIdentities();
			HasSearched = false;

			// ClearIdentities nulled the selection but not the cache, so this puts the earlier
			// clone back, and the setter then caches a fresh clone of it.
			SelectedIdentity = m_cachedIdentity;
		}

		public void ClearIdentities()
		{
			ListIdentities.Clear();
			SelectedIdentity = null;
		}

		private void SearchIdentity_()
		{
			if(string.IsNullOrWhiteSpace(SearchText))
			{
				return;
			}

			ClusterGid clusterGid = m_doorsRegion.GetSelectedSupportedClusterGid( GuiManager.Instance );
			if(clusterGid == null)
			{
				return;
			}

			// Cancelling the old session clears its observer list, so a late reply to the previous
			// query no longer reaches Update.
			IdentityDetailsSearchSession?.CancelSearch();
			ClearIdentities();
			IsIdentitySelectionInvalid = false;

			m_cachedIdentity?.Dispose();
			m_cachedIdentity = null;

			// Only the first word goes to the server: for "Ann  Lee" the parts are Ann and Lee,
			// since the empty entry from the double space is dropped, and Update keeps only names
			// containing both.
			m_namePartsInSearch = SearchText.Split( " ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
			if ( m_namePartsInSearch.Any() )
			{
				IdentityDetailsSearchSession = new IdentitySearchOptionsQuerySession( clusterGid, m_namePartsInSearch[ 0 ] );

				IdentityDetailsSearchSession.Attach( this );
				IdentityDetailsSearchSession.StartSearch();

				// Searching stays true until Update runs on the reply.
				Searching = true;
				ResultString = "";
			}
		}

		/// <summary>
		/// With one word the server's matches are kept as they are; with more, each result's Name
		/// must contain every word, ignoring case under the current culture.
		/// </summary>
		private IEnumerable<AccessControlIdentity> FilterIdentities_( IEnumerable<AccessControlIdentity> identities )
		{
			return m_namePartsInSearch.Length <= 1
				? identities
				: identities.Where( item => m_namePartsInSearch.All( s => !item.Name.IndexOf( s, StringComparison.CurrentCultureIgnoreCase ).Equals( -1 ) ) );
		}

		// IFacetRegion Interface:

		public bool IsSelected
		{
			get => m_isSelected;
			set => SetValue_( ref m_isSelected, value, () => IsSelected );
		}

		/// <summary>
		/// Dispose method of the Identity Details Region.
		/// </summary>
		public void Dispose()
		{
			IdentityDetailsSearchSession?.Dispose();
			m_listIdentities.Clear();
			m_listIdentities = null;
			m_selectedIdentity?.Dispose();
			m_cachedIdentity?.Dispose();
		}

		//IObserver Interface:

		/// <summary>
		/// Implementation of IObserver Update method,
		/// which will retrieve the search results to the ListIdentities for display.
		/// </summary>
		public void Update()
		{
			// Called through the session's Notify, which also follows a failed reply with no results.
			Searching = false;
			HasSearched = true;

			ListIdentities.Clear();
			foreach ( AccessControlIdentity identity in FilterIdentities_( IdentityDetailsSearchSession.SearchResults ) )
			{
				ListIdentities.Add( new AccessControlIdentityViewModel( identity ) );
			}

			// A reply of IdentitySearchResultsCap identities, the limit StartSearch sends with the
			// query, may be cut short, so it gets its own message whatever the filter leaves.
			if ( IdentityDetailsSearchSession.SearchResults.Count() == GuiManager.Instance.ConfigItemManager.GetIntConfigItem( ConfigItemNames.IdentitySearchResultsCap ) )
			{
				ResultString = Localization.GetString( "IdentityDetailsRegionResultsDisplayedString" ) % ListIdentities.Count;
			}
			else if ( ListIdentities.Count == 1 )
			{
				ResultString = Localization.GetString( "IdentityDetailsRegionSingleResultString" );
			}
			else
			{
				ResultString = Localization.GetString( "IdentityDetailsRegionResultsString" ) % ListIdentities.Count;
			}
		}
	}
}
