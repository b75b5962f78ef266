/*
 * Runs an appearance search starting from one detected object, held as the source device,
 * timestamp and detection id. OnSearch_ combines that object with the checked devices, the time
 * range and the aggregation type into AppearanceSearchParameters and starts the panel's
 * AppearanceSearchSession. Results reach the UI through a SessionSearchResultItemProvider over
 * that session, which a paged VirtualizedCollection reads. The session's Searching event updates
 * IsSearching and attaches the ResultsChanged handler only while a search runs, so
 * SearchResultCount follows the search. Assigning InputRoi requests a new cropped reference image,
 * and AddMatch, RemoveMatch and RemoveResult change the source or the session and then search
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Linq.Expressions;

using GuiClr.ImagePanel;
using GuiClr.App;
using GuiClr.Collections;
using GuiClr.SavedViews;
using GuiClr.Utils;
using GuiClr.Res;

using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.Search
{
	public class AppearanceSearchPanel : SearchPanel
	{
		protected AppearanceSearchPanelUI m_ui;
		/// <summary>
		/// Fetches the reference thumbnail; replies arrive in OnIncomingRequestImage_.
		/// </summary>
		private readonly ImageRequestVC m_imageRequestVC = new ImageRequestVC();

		private DeviceGid m_sourceDevice;
		private Rect m_sourceDetectionBoxRect;
		/// <summary>
		/// Region of the source frame in 0..1 coordinates; the default covers the whole frame, and
		/// AddMatch clips to the same range.
		/// </summary>
		private Rect m_inputRoi = new Rect(0.0, 0.0, 1.0, 1.0);
		private uint m_sourceDetectionBoxId;
		private ImagePanel.ImagePanel m_sourceImgPanel;
		private Rect m_sourceImgPanelDimensions;
		private DateTime m_sourceTimestamp;
		private IPlayback m_sourcePlayback;
		private StreamMode m_sourceStreamMode;

		private ImageSource m_referenceImageSource;
		/// <summary>
		/// Size passed to every reference image request, 200 by 200.
		/// </summary>
		private uint m_requestedImageHeight = 200;
		private uint m_requestedImageWidth = 200;

		private SessionSearchResultItemProvider m_resultProvider;

		/// <summary>
		/// Created with the panel and kept for its lifetime; Dispose detaches both event handlers
		/// from it.
		/// </summary>
		private AppearanceSearchSession m_appearanceSearchSession = new AppearanceSearchSession();
		private AppearanceSearchParameters m_currentSearchParams;
		/// <summary>
		/// Default aggregation; it is copied into the parameters at each search.
		/// </summary>
		private SearchResultAggregationType m_aggregationType = SearchResultAggregationType.Mean;


		public AppearanceSearchPanel(DeviceGid sourceDevice, DateTime timestamp, uint sourceId)
		{
			Text = (string)Localization.GetString("SearchPanelAppearanceTitle");

			// Subscribed before any search can start, so the first Searching change is not missed.
			m_appearanceSearchSession.Searching += OnSearchSessionSearchingChanged_;

			m_resultProvider = new SessionSearchResultItemProvider(m_appearanceSearchSession);
			// The collection reads results from the provider page by page rather than all at once.
			m_searchResults = new VirtualizedCollection<SearchResult>(m_resultProvider, k_pageSize, k_pageTimeoutMs);			

			SourceDevice = sourceDevice;
			SourceTimestamp = timestamp;
			m_sourceDetectionBoxId = sourceId;

			m_ui = new AppearanceSearchPanelUI();
			m_ui.DataContext = this;


			// Turns on ROI overlays and forced detection boxes, so the source object stays visible
			// in the panel's image.
			ImagePanel.ImagePanel imgPanel = GetImagePanel_();

			if (imgPanel != null)
			{
				imgPanel.Overlays |= ImageOverlayTypes.Rois;
				imgPanel.ForceDetectionBoxRendering = true;
			}
		}

		public DeviceGid SourceDevice
		{
			get { return m_sourceDevice; }
			set { SetValue_(ref m_sourceDevice, value, () => SourceDevice); }
		}

		public DateTime SourceTimestamp
		{
			get { return m_sourceTimestamp; }
			set { SetValue_(ref m_sourceTimestamp, value, () => SourceTimestamp); }
		}

		public uint SourceObjectId
		{
			get { return m_sourceDetectionBoxId; }
			set { SetValue_(ref m_sourceDetectionBoxId, value, () => SourceObjectId); }
		}

		public Rect InputRoi
		{
			get { return m_inputRoi; }
			set 
			{ 
				// Each assignment, including the one in AddMatch, also requests a fresh reference
				// image for the region. The constructor does not set InputRoi, so no image is
				// requested at construction.
				SetValue_(ref m_inputRoi, value, () => InputRoi);
				UpdateReferenceImage_();
			}
		}

		public SearchResultAggregationType AggregationType
		{
			get { return m_aggregationType; }
			set { SetValue_(ref m_aggregationType, value, () => AggregationType); }
		}	

		public ImageSource ReferenceImageSource
		{
			get
			{
				return m_referenceImageSource;
			}
			set
			{
				SetValue_(ref m_referenceImageSource, value,
					() => ReferenceImageSource);
			}
		}	

		public override FrameworkElement TabContent
		{
			get { return m_ui; }
		}

		protected override void OnSearch_()
		{
			// Old results are cleared first so that pages from the previous search are not shown
			// with the new one.
			m_resultProvider.ClearResults();
						
			// OfType keeps only checked DeviceGids and drops any other kind of checked object.
			m_currentSearchParams = new AppearanceSearchParameters()
			{
				SourceDevice	= SourceDevice,
				TimeStamp		= SourceTimestamp,
				ObjectId		= m_sourceDetectionBoxId,
				DeviceGids		= CheckedObjects.OfType<DeviceGid>().ToList(),
				StartTime		= TimeRange.StartTime,
				EndTime			= TimeRange.EndTime,
				AggregationType = m_aggregationType
			};

			Search_(m_currentSearchParams);
		}

		private void Search_(AppearanceSearchParameters searchParameters)
		{			
			// The session runs the search; progress comes back through its Searching and
			// ResultsChanged events.
			m_appearanceSearchSession.StartSearch(m_currentSearchParams);
		}

		protected override void OnCancelSearch_()
		{
			if (m_appearanceSearchSession != null)
				m_appearanceSearchSession.CancelSearch();
		}

		protected override void OnSortResults_(SearchSort sort, bool isAscending)
		{
			m_resultProvider.SetSort(sort, isAscending);
		}

		/// <summary>
		/// On selection, playback seeks exactly to the object's time. For appearance results that
		/// one object id is highlighted; otherwise an empty id list is passed to the image panel.
		/// </summary>
		protected override void OnSearchResultChanged_()
		{
			// By default, the search marker is visible for searches above the timeline.
			SetTimelineHightlight_(true);

			SearchResultAppearance result = SelectedSearchResult as SearchResultAppearance;

			if (result != null)
			{
				Playback.SetCurrentTime(result.ObjectTime, SetTimeType.Precise, true);

				var objectIDs = new List<uint>();
				if(SelectedSearchResult.Type == SearchResultType.Appearance)
				{
					objectIDs.Add(result.ObjectId);
				}
				
				ImagePanel.ImagePanel thisPanel = GetImagePanel_();
                if (thisPanel != null)
                {
					thisPanel.SetHighlightedObjectIDs(objectIDs);
                }
			}
		}

		/// <summary>
		/// ResultsChanged is attached only while searching. The count is read on both transitions,
		/// so the final count is shown when the search ends.
		/// </summary>
		private void OnSearchSessionSearchingChanged_(bool value)
		{
			IsSearching = value;
			SearchResultCount = m_appearanceSearchSession.ResultCount;

			if (IsSearching)
				m_appearanceSearchSession.ResultsChanged += OnSearchSessionResultChanged_;
			else
				m_appearanceSearchSession.ResultsChanged -= OnSearchSessionResultChanged_;

		}

		private void OnSearchSessionResultChanged_(List<SearchResultAppearance> addedResults)
		{
			// Only the running total is used; the list of added results is not read.
			SearchResultCount = m_appearanceSearchSession.ResultCount;
		}

		protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
		{
			base.OnGlobalSyncChanged_(bIsGloballySynced);

			ImagePanel.ImagePanel thisPanel = GetImagePanel_();
			if (thisPanel != null)
				thisPanel.PlaybackChanged();
		}

		private void OnIncomingRequestImage_(RequestImage requestImage)
		{
			// A reply without a bitmap leaves the previous reference image in place.
			if (requestImage.bitmapSource != null)
			{
				ReferenceImageSource = requestImage.bitmapSource;
			}
		}

		private void UpdateReferenceImage_()
		{
			// Asks for the source device's frame at SourceTimestamp, scaled to the requested size
			// and cut to InputRoi.
			m_imageRequestVC.RequestImage(OnIncomingRequestImage_, SourceDevice, m_requestedImageWidth, m_requestedImageHeight, SourceTimestamp, null, null, null, false, null, true, InputRoi);
		}

		public override void Dispose()
		{
			if (m_appearanceSearchSession != null)
			{
				// Removing ResultsChanged is harmless if it is not currently attached.
				m_appearanceSearchSession.ResultsChanged -= OnSearchSessionResultChanged_;
				m_appearanceSearchSession.Searching -= OnSearchSessionSearchingChanged_;
			}
			
			base.Dispose();
		}

		/// <summary>
		/// Makes the clicked result the new source. Rect.Inflate(0.1, 0.1) widens each side by 0.1,
		/// so a 0.3 by 0.4 box grows to 0.5 by 0.6 before being clipped to 0..1.
		/// </summary>
		public void AddMatch(SearchResultAppearance matchedResult)
		{
			//Adding a slightly dilated ROI
			var newInputRoi = matchedResult.ObjectRoi;

			newInputRoi.Inflate(0.1, 0.1);
			newInputRoi = GeometryOps.Clip(newInputRoi, 0, 1);

			SourceDevice = matchedResult.DeviceId;
			SourceTimestamp = matchedResult.ObjectTime;
			SourceObjectId = matchedResult.ObjectId;
			InputRoi = newInputRoi;

			OnSearch_(); // We want to make sure that the request for the image has been made before sending the search.
		}

		public void RemoveMatch(SearchResultAppearance matchToRemove)
		{
			// The session is changed first, so the repeated search runs without this match.
			m_appearanceSearchSession.RemoveMatch(matchToRemove);			

			OnSearch_();
		}

		public void RemoveResult(SearchResultAppearance resultToRemove)
		{
			m_appearanceSearchSession.RemoveResult(resultToRemove);

			OnSearch_();
		}
		
		/// <summary>
		/// Lets commands such as the CSV export reach the session.
		/// </summary>
		public AppearanceSearchSession SearchSession { get { return m_appearanceSearchSession; } }
	}
}
