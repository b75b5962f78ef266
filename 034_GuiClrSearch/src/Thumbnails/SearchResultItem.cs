/*
 * Base for thumbnails backed by a search result. The device and time range are copied at
 * construction, and a timeline marker is built over that range; hover and selection are then kept
 * in step between the thumbnail and the marker. Images are requested lazily when the item comes
 * into view. Zoom, checking and marker selection are reported to the search facade. Dispose
 * detaches the marker handlers and drops the facade and requestor references.
 */
using System;
using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.Commands;
using GuiClr.Res;
using System.Windows.Media;

namespace GuiClr.Search.Thumbnails
{
    public abstract class SearchResultItem : BaseResultItem, IResultItem, IImageRequest
    {
        protected ISearchFacade m_searchFacade;

        private readonly System.DateTime m_startTime;

        private readonly System.DateTime m_endTime;
        /// <summary>
        /// Not set here, so it stays default(DateTime) unless a derived class assigns it.
        /// </summary>
        protected System.DateTime m_timestamp;

        private readonly Color k_refMarkerColor = Color.FromRgb(255, 255, 255);
        private readonly Color k_selectedMarkerColor = Color.FromRgb(0, 93, 170);
        private readonly Color k_markerHoveredColour = Color.FromRgb(0, 93, 170);

        private bool m_isChecked;
        private readonly AppearanceSearchResultMarker m_timelineMarker;

        private readonly DeviceGid m_device;

        private bool m_isInView;

        private ISearchImageRequestor m_imageRequestor;

        private ISearchResult m_searchResult;

        private bool m_isMouseOver;

        /// <summary>
        /// Both width and height are scaled with the layout's Y factor.
        /// </summary>
        private readonly System.Windows.Size k_markerSize = new System.Windows.Size(Layout.ScaleY(35), Layout.ScaleY(40));

        protected SearchResultItem(ISearchResult searchResult, ISearchFacade searchFacade, ISearchImageRequestor imageRequestor, ImageSource cachedImage = null)
            : base(cachedImage)
        {
            m_searchResult = searchResult;
            m_searchFacade = searchFacade;
            m_device = searchResult.DeviceId;
            m_startTime = searchResult.StartTime;
            m_endTime = searchResult.EndTime;

            m_imageRequestor = imageRequestor;

            // The marker is placed at the result's start time and spans to its end, drawn in the
            // reference colour until it is selected or hovered.
            m_timelineMarker = new AppearanceSearchResultMarker
            {
                Device = m_device,
                Time = m_startTime,
                Size = k_markerSize,
                StartTime = m_startTime,
                EndTime = m_endTime,
                Colour = k_refMarkerColor,
                SelectedColour = k_selectedMarkerColor,
                MouseOverColour = k_markerHoveredColour
            };

            // Both handlers are removed again in Dispose.
            m_timelineMarker.IsSelectedChanged += MarkerOnIsSelectedChanged_;
            m_timelineMarker.IsMouseOverChanged += MarkerMouseOverHandler_;
        }

        public DeviceGid DeviceId => m_device;

        public bool IsMouseOver
        {
            get => m_isMouseOver;
            set
            {
                // If the marker reports the change back through MarkerMouseOverHandler_, this
                // check ends the round trip.
                if (IsMouseOver == value)
                {
                    return;
                }

                SetValue_(ref m_isMouseOver, value, () => IsMouseOver);
                TimelineMarker.IsMouseOver = IsMouseOver;
            }
        }

        public bool IsInView
        {
            get => m_isInView;
            set
            {
                // A load starts only on a change to true, with no image yet and a requestor
                // present; Dispose nulls the requestor, so a disposed item does not load.
                if (SetValue_(ref m_isInView, value, () => IsInView) && m_isInView && Image == null && m_imageRequestor != null)
                {
                    m_imageRequestor.LoadImage(this);
                }
            }
        }

        /// <summary>
        /// Each get creates a new Command instance.
        /// </summary>
        public Command HoverBegin => new Command(HoverBegin_);

        public Command HoverEnd => new Command(HoverEnd_);

        public Command ZoomClickCommand => new Command(ZoomClick_);

        public bool IsChecked
        {
            get => m_isChecked;
            set
            {
                SetValue_(ref m_isChecked, value, () => IsChecked);
                // The facade is notified on every set, whether or not the value changed.
                m_searchFacade.NotifyCheckedResultsChanged();
            }
        }

        public AppearanceSearchResultMarker TimelineMarker => m_timelineMarker;

        /// <summary>
        /// Replacing the result does not update DeviceId, StartTime, EndTime or the marker, which
        /// were copied in the constructor.
        /// </summary>
        public ISearchResult SearchResult
        {
            get => m_searchResult;
            set
            {
                m_searchResult = value;
            }
        }

        public bool MarkerSelected
        {
            get => TimelineMarker.IsSelected;
            set
            {
                // The handler is detached while setting, so a selection made in code is not
                // reported back to the facade as a user selection.
                TimelineMarker.IsSelectedChanged -= MarkerOnIsSelectedChanged_;
                TimelineMarker.IsSelected = value;
                TimelineMarker.IsSelectedChanged += MarkerOnIsSelectedChanged_;
            }
        }

        public DateTime StartTime => m_startTime;

        public DateTime EndTime => m_endTime;

        public DateTime Timestamp => m_timestamp;

        private void MarkerMouseOverHandler_(BaseMarker marker, bool bvalue)
        {
            IsMouseOver = bvalue;
        }

        /// <summary>
        /// Virtual so derived items can refuse hovering; HoverEnd_ cannot be overridden, so leaving
        /// always clears IsMouseOver.
        /// </summary>
        protected virtual void HoverBegin_()
        {
            IsMouseOver = true;
        }

        private void HoverEnd_()
        {
            IsMouseOver = false;
        }

        private void ZoomClick_()
        {
            m_searchFacade.ThumbnailZoomed(this);
        }

        private void MarkerOnIsSelectedChanged_(BaseMarker baseMarker, bool bValue)
        {
            // Only selection is forwarded, not deselection; the facade may be null after Dispose.
            if (bValue)
            {
                m_searchFacade?.ThumbnailSelectedChanged(this);
            }
        }

        public override void Dispose()
        {
            if (TimelineMarker != null)
            {
                TimelineMarker.IsMouseOverChanged -= MarkerMouseOverHandler_;
                TimelineMarker.IsSelectedChanged -= MarkerOnIsSelectedChanged_;
            }

            // Clearing the requestor stops later loads through IsInView.
            m_searchFacade = null;
            m_imageRequestor = null;
            base.Dispose();
        }
    }
}
