/*
 * Holds the inputs for one appearance search started from an object seen on a source camera, and
 * either opens a new search task or reruns an existing one with them. Both constructors run
 * Initialize_ first, which resolves the catalog and image requester and builds the search command,
 * then RefreshParameters, which stores the source object, refills the target devices, sets the
 * time range and asks for a reference thumbnail. The thumbnail arrives later through
 * OnRequestImageReturned_ and lands in ReferenceImage. SearchCommand runs StartSearch against
 * whatever these fields hold at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using EagleCs;

using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Commands;

namespace GuiClr.Search
{
	/// <summary>
	/// Summary description for AppearanceSearchOptions.
	/// </summary>
	public class AppearanceSearchOptions : ProxyBase, ISearchOptions, System.IDisposable
	{
		#region Private Constants

		/// <summary>
		/// The reference thumbnail is requested at 500 by 500, the width and height passed to
		/// RequestImage.
		/// </summary>
		private const int k_imageHeight = 500;
		private const int k_imageWidth = 500;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for AppearanceSearchOptions
		/// </summary>
		public AppearanceSearchOptions( AppearanceSearchMode mode, DeviceGid sourceDevice, System.DateTime timestamp, uint sourceId, System.DateTime objectTime, IRoiGeometry roi, ISystemCatalog systemCatalog = null, IImageRequestVC imageRequestVC = null )
		{
			Initialize_( systemCatalog, imageRequestVC );

			// set directly from search parameters
			IEnumerable<DeviceGid> deviceGids = DeviceOps.GetAvailableAppearanceSearchCameraList( sourceDevice, m_catalog ).Distinct().ToList();
			// Targets are the cameras DeviceOps reports for the source, with duplicates removed;
			// the window spans the configured minutes either side of timestamp, so with 15 before
			// and 5 after a 10:00 timestamp gives 9:45 to 10:05. The two config fields are
			// instance initializers, so they are already read when this body runs.
			RefreshParameters( mode, sourceDevice, timestamp, sourceId, objectTime, roi, deviceGids, new TimeRange( timestamp.AddMinutes( -k_timeBeforeMinutes ), timestamp.AddMinutes( k_timeAfterMinutes ) ) );
		}

		/// <summary>
		/// A null argument falls back to the application-wide catalog or a new ImageRequestVC; a
		/// supplied catalog or requester is used as given.
		/// </summary>
		private void Initialize_( ISystemCatalog systemCatalog, IImageRequestVC imageRequestVC )
		{
			m_catalog =  systemCatalog ?? GuiManager.Instance.SystemCatalog;
			m_imageRequestVC = imageRequestVC ?? new ImageRequestVC();
			// The command wraps StartSearch, so it reads the fields as they stand when it is
			// executed, not when it is built.
			m_searchCommand = new AwaitableDelegateCommand( StartSearch );

			var requestVC = m_imageRequestVC as ImageRequestVC;
			if ( requestVC != null )
			{
				// The requester's reference count is raised once per instance and lowered once
				// in Dispose.
				requestVC.IncreaseRefCount();
			}
		}

		/// <summary>
		/// May be called again after construction; each call overwrites every search field,
		/// replaces the targets and issues a fresh thumbnail request, so ReferenceImage keeps the
		/// old picture until the new one returns.
		/// </summary>
		public void RefreshParameters( AppearanceSearchMode mode, DeviceGid sourceDevice, System.DateTime searchParametersStartTime, uint sourceId, System.DateTime objectTime, IRoiGeometry inputRoi, IEnumerable<DeviceGid> targetDevices, TimeRange timeRange )
		{
			m_mode = mode;
			m_sourceGid = sourceDevice;
			m_timeStamp = searchParametersStartTime;
			m_sourceId = sourceId;
			m_roi = inputRoi;
			// SiteGid is derived from the source device rather than passed in, so it always
			// follows sourceDevice.
			m_clusterGid = m_sourceGid.ToClusterGid;
			m_objectTime = objectTime;
			// Refills the same observable collection, so anything bound to it sees the new items.
			var newTargets = targetDevices.ToList();
			// The targets are copied to a list before Clear, so an enumerable that reads from
			// m_checkedObjects itself still yields its items.
			m_checkedObjects.Clear();
			foreach ( var device in newTargets )
			{
				m_checkedObjects.Add( device );
			}
			TimeRange = timeRange;

			// The thumbnail depends on the source, timestamp and ROI set above, so it is requested
			// last.
			RequestThumbnail_();
		}

		public AppearanceSearchOptions( AppearanceSearchMode mode, DeviceGid sourceDevice, System.DateTime timestamp, uint sourceId, System.DateTime objectTime, IRoiGeometry roi, IEnumerable<DeviceGid> devices, TimeRange timeRange, IAppearanceSearchTask task, IImageRequestVC imageRequestVC, ISystemCatalog systemCatalog )
		{
			Initialize_( systemCatalog, imageRequestVC );
			// A task supplied here makes StartSearch rerun it instead of opening a new panel.
			SearchTask = task;

			// set directly from search parameters
			RefreshParameters( mode, sourceDevice, timestamp, sourceId, objectTime, roi, devices, timeRange );
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Pending image requests are cancelled before the reference count is lowered, and the
			// count is only touched for the concrete ImageRequestVC, matching Initialize_.
			m_imageRequestVC.CancelRequests();
			var imageRequestVC = m_imageRequestVC as ImageRequestVC;
			if ( imageRequestVC != null )
			{
				imageRequestVC.DecreaseRefCount();
			}

			m_catalog = null;
			SearchTask = null;
			m_image = null;
		}

		#endregion

		#region Public Methods and Properties
		
		public DeviceGid SourceGid { get { return m_sourceGid; } }

		public System.DateTime TimeStamp { get { return m_timeStamp; } }

		public IRoiGeometry Roi { get { return m_roi; } }

		public uint SourceId { get { return m_sourceId; } }
		
		public ClusterGid SiteGid { get { return m_clusterGid; } }

		public System.DateTime ObjectTime { get { return m_objectTime; } }
		/// <summary>
		/// Exposes the live collection, so edits made through it change which devices StartSearch
		/// uses.
		/// </summary>
		public IList<Gid> CheckedObjects { get { return m_checkedObjects; } }

		public TimeRange TimeRange
		{
			get { return m_timeRange; }
			set { SetValue_( ref m_timeRange, value, () => TimeRange ); }
		}

		public ImageSource ReferenceImage
		{
			get { return m_image; }
			set { SetValue_( ref m_image, value, () => ReferenceImage ); }
		}

		/// <summary>
		/// Gets or sets the search task.
		/// </summary>
		/// <value>The search task.</value>
		public IAppearanceSearchTask SearchTask { get; set; }

		public ICommand SearchCommand
		{
			get { return m_searchCommand; }
		}

		/// <summary>
		/// Only device-type entries are searched. With no task yet, a new one is built from all
		/// current fields, its panel is added and focused, then it searches; otherwise the existing
		/// task searches again with source, timestamp, id, devices and range, and the mode, object
		/// time and ROI are not passed.
		/// </summary>
		public async Task StartSearch()
		{
			var devices = m_checkedObjects.Where( o => o.Type == GidType.Device ).ToList();
			if ( SearchTask == null )
			{
				// OfType keeps only entries that are DeviceGid instances.
				SearchTask = GuiManager.Instance.CreateAppearanceSearchTask( m_mode, SourceGid, TimeStamp, SourceId, ObjectTime, Roi, devices.OfType<DeviceGid>(), TimeRange );
				GuiManager.Instance.ActiveWindow.AddPanelWithFocus( SearchTask.TabPanel );
				await SearchTask.SearchAsync();
			}
			else
			{
				await SearchTask.SearchAsync( m_sourceGid, m_timeStamp, m_sourceId, devices, m_timeRange );
			}
		}

		#endregion

		#region Private Methods

		private void RequestThumbnail_()
		{
			EntityInfoCamera entityInfoCamera;
			// Without a camera entity for the source no request is made and ReferenceImage stays
			// as it was.
			if ( ( entityInfoCamera = m_catalog.GetEntity( SourceGid ) as EntityInfoCamera ) == null )
			{
				return;
			}

			// The image is taken at the search timestamp, and the ROI, padded for this camera by
			// AppearanceSearchOps, is passed with the request.
			m_imageRequestVC.RequestImage( OnRequestImageReturned_, SourceGid, k_imageWidth, k_imageHeight, TimeStamp, default( System.DateTime), default( System.DateTime), default( System.DateTime), false, true, true, AppearanceSearchOps.GetPaddedRoiFromObject( Roi, entityInfoCamera ) );
		}

		private void OnRequestImageReturned_( RequestImage image )
		{
			// A null reply leaves the previous reference image in place.
			if ( image == null ) return;
			ReferenceImage = image.bitmapSource;
		}

		#endregion

		#region Private Variables

		/// <summary>
		/// Source Id when the search is initiated.
		/// </summary>
		uint m_sourceId;

		/// <summary>
		/// Timestamp when the search is initiated.
		/// </summary>
		System.DateTime m_timeStamp;

		/// <summary>
		/// Object Time when the search is initiated.
		/// </summary>
		System.DateTime m_objectTime;

		TimeRange m_timeRange;

		IRoiGeometry m_roi;		

		private ImageSource m_image;
		private AppearanceSearchMode m_mode;

		/// <summary>
		/// Read from configuration once per instance, when the object is created.
		/// </summary>
		readonly int k_timeBeforeMinutes = GuiManager.Instance.ConfigItemManager.GetIntConfigItem( Configs.ConfigItemNames.DefaultSearchPreviousTimeMins );
		readonly int k_timeAfterMinutes = GuiManager.Instance.ConfigItemManager.GetIntConfigItem( Configs.ConfigItemNames.DefaultSearchSubsequentTimeMins );

		#endregion

		#region Private Members

		private IImageRequestVC m_imageRequestVC;

		// Target source fields
		private DeviceGid m_sourceGid;
		private ClusterGid m_clusterGid;

		private ISystemCatalog m_catalog;
		private AwaitableDelegateCommand m_searchCommand;

		private System.Collections.ObjectModel.ObservableCollection<Gid> m_checkedObjects = new System.Collections.ObjectModel.ObservableCollection<Gid>();

		#endregion
	}
}
