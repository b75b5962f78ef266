using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using EagleClr;

using GuiClr.App;

namespace GuiClr.Search
{
	/// <summary>
	/// An object used to encapsulate the parameters used in a search,
	///  such as time range, minimum confidence, and devices to search upon.
	/// </summary>
	public class AppearanceSearchParameters : ISearchParameters
	{
		#region Constructors

		/// <summary>
		/// Initializes the object with a single search source built from the given parameters.
		/// </summary>
		/// <param name="device"></param>
		/// <param name="timestamp"></param>
		/// <param name="objectId"></param>
		/// <param name="generatorId"></param>
		public AppearanceSearchParameters( DeviceGid device, DateTime timestamp, uint objectId, uint generatorId = 0 )
		{
			AddSearchSource( device, timestamp, objectId, generatorId);
		}

		/// <summary>
		/// Constructor used for new comparison-based searches. Will pull in the appropriate source information from the results.
		/// </summary>
		public AppearanceSearchParameters( IEnumerable<ISearchResultAppearance> results )
		{
			foreach ( ISearchResultAppearance result in results )
			{
				AddSearchSource( result );
			}
		}
		
		/// <summary>
		/// Fields are explicitly set by the consumer.
		/// </summary>
		public AppearanceSearchParameters()
		{

		}

		/// <summary>
		/// A copy constructor
		/// </summary>
		/// <param name="appearanceSearchParameters"></param>
		public AppearanceSearchParameters( AppearanceSearchParameters appearanceSearchParameters )
		{
			StartTime = appearanceSearchParameters.StartTime;
			EndTime = appearanceSearchParameters.EndTime;
			MinimumConfidence = appearanceSearchParameters.MinimumConfidence;
			// Each collection is copied into a new list, so adding or removing devices, sources or
			// facet tags on the clone leaves the original untouched. Image and AppearanceInfo are
			// shared by reference.
			DeviceGids = appearanceSearchParameters.DeviceGids.ToList();
			SearchSources =  appearanceSearchParameters.SearchSources.ToList();
			NumResultsCap = appearanceSearchParameters.NumResultsCap;
			FacetTags = appearanceSearchParameters.FacetTags.ToList();
			SelectedSearchType = appearanceSearchParameters.SelectedSearchType;
			SearchType = appearanceSearchParameters.SearchType;
			IntervalTime = appearanceSearchParameters.IntervalTime;
			AppearanceInfo = appearanceSearchParameters.AppearanceInfo;
			ReasonForSearch = appearanceSearchParameters.ReasonForSearch;
			Image = appearanceSearchParameters.Image;
		}
		#endregion

		#region Properties

		/// <summary>
		/// List of source appearances in the queried search that triggered the new query with the received match info. 
		/// </summary>
		public List<AppearanceSearchMatchInfo> SearchSources
		{
			// The setter is private, but callers still get the live list and can change it.
			get { return m_searchSources; }
			private set { m_searchSources = value; }
		}

		/// <summary>
		/// The list of devices that were searched in the search.
		/// </summary>
		public IEnumerable<Gid> DeviceGids
		{
			get { return m_deviceGids; }
			set { m_deviceGids = value; }
		}

		/// <summary>
		/// The earliest date/time that was searched from.
		/// </summary>
		public DateTime StartTime { get; set; }

		/// <summary>
		/// The latest date/time that was searched to.
		/// </summary>
		public DateTime EndTime { get; set; }

		/// <summary>
		/// The time of the first source appearance (AppearanceSourceTimespanSorter orders searches
		/// by how far their start lies from it).
		/// </summary>
		public DateTime TimeStamp => SearchSources.First().TimeStamp;

		/// <summary>
		/// The minimum confidence that was specified in this search.
		/// </summary>
		public float MinimumConfidence { get; set; }

		/// <summary>
		/// The maximum number of results that will be returned (even across paged queries).
		/// </summary>
		public uint NumResultsCap { get; set; }
		public AppearanceSearchType SearchType { get; set; }

		///<summary>
		///Interval time used in interval search
		///</summary>
		public TimeSpan IntervalTime { get; set; }

		///<summary>
		///SearchType that was selected when search was performed.
		///</summary>
		public SearchTypeBase SelectedSearchType { get; set; }

		///<summary>
		///Selected appearance info that was used for the search.
		///</summary>
		public IAppearanceInfo AppearanceInfo { get; set; }

		///<summary>
		///Reason for search provided by user.
		///</summary>
		public string ReasonForSearch { get; set; }

		///<summary>
		///Image used for new parameters if applicable. Is null if searched using an Object.
		///</summary>
		public byte[] Image { get; set; }
		#endregion

		public void AddSearchSource( DeviceGid device, DateTime timestamp, uint objectId, uint generatorId)
		{
			m_searchSources.Add( new AppearanceSearchMatchInfo( device, timestamp, objectId, generatorId ) );
		}

		public void AddSearchSource( ISearchResultAppearance result )
		{
			m_searchSources.Add( new AppearanceSearchMatchInfo( result.DeviceId, result.ObjectTime, result.ObjectId, result.GeneratorId ) );
		}

		public void RemoveSearchSource( ISearchResultAppearance result )
		{
			// Remove matches through AppearanceSearchMatchInfo equality; if nothing matches, the
			// list is left unchanged.
			m_searchSources.Remove( new AppearanceSearchMatchInfo( result.DeviceId, result.ObjectTime, result.ObjectId, result.GeneratorId ) );
		}

		#region Methods and Overrides

		/// <summary>
		/// Returns an indication of whether or not the parameters are consider "empty" or not set. For 
		///  instance, empty start/end time or an empty device collection would cause this to return 
		///  true.
		/// </summary>
		public bool IsEmpty
		{
			// Empty means the times match those of EmptySearchParameters (both DateTime.MaxValue),
			// or the window has zero length, or no devices were given. Throws if DeviceGids has
			// been set to null.
			get { return ( StartTime == EmptySearchParameters.StartTime && EndTime == EmptySearchParameters.EndTime ) || StartTime == EndTime || !DeviceGids.Any(); }
		}

		public ISearchParameters Clone()
		{
			return new AppearanceSearchParameters( this );
		}

		/// <summary>
		/// Returns an empty parameters object.
		/// </summary>
		public static AppearanceSearchParameters EmptySearchParameters { get { return new AppearanceSearchParameters( DeviceGid.Generate(), DateTime.MinValue, 0, 0 ) { StartTime = DateTime.MaxValue, EndTime = DateTime.MaxValue, MinimumConfidence = 0 }; } }

		#region Facet Tag Methods and Properties

		/// <summary>
		/// Gets or sets the facet tags.
		/// </summary>
		/// <value>The facet tags.</value>
		public List<FacetTag> FacetTags
		{
			get { return m_facetTags; }
			set { m_facetTags = value; }
		}

		#endregion

		#region Equality Operator Methods

		public override Boolean Equals( object obj )
		{
			return Equals( obj as AppearanceSearchParameters );
		}

		public Boolean Equals( AppearanceSearchParameters sp )
		{
			// If parameter is null return false.
			if( (object)sp == null )
			{
				return false;
			}

			// Return true if the fields match:
			if( ( DeviceGids == null ) || ( sp.DeviceGids == null ) )
			{
				return false;
			}

			// Device sets are compared as sets in both directions, so order and duplicates are
			// ignored. Confidence counts as equal within 0.001, so 0.8 and 0.8005 match. Images
			// match when both are null or their bytes are the same.
			return ( ( StartTime == sp.StartTime ) &&
				( EndTime == sp.EndTime ) &&
				( Math.Abs( MinimumConfidence - sp.MinimumConfidence ) < 0.001 ) &&
				( DeviceGids.All( gid => sp.DeviceGids.Contains( gid ) ) ) &&
				( sp.DeviceGids.All( gid => DeviceGids.Contains( gid ) ) ) &&
				( ReasonForSearch == sp.ReasonForSearch ) &&
				( Image == sp.Image || ( Image != null && sp.Image != null && Image.SequenceEqual( sp.Image ) ) ) );
		}

		public override Int32 GetHashCode()
		{
			// Built only from the start and end times, which Equals compares exactly.
			return StartTime.GetHashCode() ^ EndTime.GetHashCode();
		}

		public static bool operator ==( AppearanceSearchParameters a, AppearanceSearchParameters b )
		{
			// If both are null, or both are same instance, return true.
			if( System.Object.ReferenceEquals( a, b ) )
			{
				return true;
			}

			// If one is null, but not both, return false.
			if( ( (object)a == null ) || ( (object)b == null ) )
			{
				return false;
			}

			// Return true if the fields match:
			return a.Equals( b );
		}

		public static bool operator !=( AppearanceSearchParameters a, AppearanceSearchParameters b )
		{
			return !( a == b );
		}

		#endregion

		public override String ToString()
		{
			var sb = new StringBuilder( "" );
			// Each device is followed by a comma, and the last comma is cut off below. With no
			// devices the length is zero and the result is empty.
			DeviceGids.ToList().ForEach( dev => sb.Append( dev.ToString() + "," ) );
			return string.Format( "SearchParams: Start '{0}', End '{1}', Confidence '{2}', Devices: [{3}]", StartTime, EndTime, MinimumConfidence, sb.ToString().Substring( 0, Math.Max( sb.Length - 1, 0 ) ) );
		}

		#endregion

		#region Private Variables
		private List<AppearanceSearchMatchInfo> m_searchSources = new List<AppearanceSearchMatchInfo>();
		private IEnumerable<Gid> m_deviceGids = new List<DeviceGid>();

		private List<FacetTag> m_facetTags = new List<FacetTag>();

		#endregion
	}
}
