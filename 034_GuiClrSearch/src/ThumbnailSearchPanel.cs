/*
 * Runs a thumbnail search over a time selection on the timeline. Search splits the playback
 * selection into as many equal slots as fit in the result list and asks the image request VC for
 * one image per slot, tagging each request with its slot index. OnIncomingRequestImage_ puts the
 * replies back into slot order with the help of a pending dictionary. OnVCBusyChanged_ flushes
 * whatever is left once the VC goes idle, and it updates IsSearching and the command states. Every
 * change to the thumbnails, the selection or the hover redraws the timeline markers through
 * Playback. StepIn narrows the range around the selected thumbnail and pushes the old range onto a
 * stack that StepOut pops.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Bookmarks;
using GuiClr.ImagePanel;
using GuiClr.Res;
using GuiClr.SavedViews;

namespace GuiClr.Search
{
  public class ThumbnailSearchPanel : TabPanel
  {
    /// <summary>
    /// UpdateTimelineMarkers_ picks among these colours: plain markers use k_markerColor, the
    /// hovered thumbnail k_markerHotColor and the selected one k_markerSelectedColor.
    /// </summary>
    private static readonly Color k_markerColor =
      Color.FromArgb( 0xFF, 0x64, 0xFF, 0x64 );
    private static readonly Color k_markerHotColor =
      Color.FromArgb( 0xFF, 0xFF, 0xFF, 0x64 );
    private static readonly Color k_markerSelectedColor =
      Color.FromArgb( 0xFF, 0x7D, 0xC3, 0xFF );
    /// <summary>
    /// Marker sizes are scaled through Layout; the selected and hot markers use the larger pair.
    /// </summary>
    private static readonly int k_timelineMarkerHeight =
      Layout.ScaleY( 23 );
    private static readonly int k_timelineMarkerWidth = Layout.ScaleX( 17 );
    private static readonly int k_timelineMarkerHeightLarge =
      Layout.ScaleY( 32 );
    private static readonly int k_timelineMarkerWidthLarge =
      Layout.ScaleX( 22 );

    /// <summary>
    /// Height over width, used when the camera reports a zero default width or height; a 200-pixel
    /// width then gives a 151-pixel height (200 * 0.75 + 1).
    /// </summary>
    private static readonly double k_defaultAspectRatio = 3d / 4d;

    /// <summary>
    /// Both branches pass a new ImageRequestVC, GuiManager's system catalog and null playback and
    /// zoom actions; only the branch with a selection uses the constructor that also sets the
    /// timeline view.
    /// </summary>
    public static ThumbnailSearchPanel Create( TimeRange? selection = null )
    {
      if( selection.HasValue )
      {
        return new ThumbnailSearchPanel(
          new ImageRequestVC( true ),
          null,
          GuiManager.Instance.SystemCatalog,
          null,
          selection,
          new ThumbnailSearchPanelUI() );
      }

      return new ThumbnailSearchPanel(
          new ImageRequestVC( true ),
          null,
          GuiManager.Instance.SystemCatalog,
          null,
          new ThumbnailSearchPanelUI() );
    }


    public ThumbnailSearchPanel(
      IImageRequestVC imageRequestVC,
      IPlayback playback,
      ISystemCatalog systemCatalog,
      IZoomActions zoomActions,
      ThumbnailSearchPanelUI thumbnailSearchPanelUI )
      : base( playback, zoomActions )
    {
      // Both dependencies are mandatory, and the exception names the missing argument.
      m_imageRequestVC = imageRequestVC ?? throw new ArgumentNullException( "imageRequestVC" );
      m_systemCatalog = systemCatalog ?? throw new ArgumentNullException( "systemCatalog" );

      Text = (string) Localization.GetString( "SearchPanelThumbnailTitle" );
      Image = m_searchTabImage;
      Category = DataTrackingCategories.Search;

      m_ui = thumbnailSearchPanelUI;
      // The UI may be null; when present, its bindings resolve against this panel.
      if( m_ui != null )
        m_ui.DataContext = this;

      // Only the concrete ImageRequestVC is reference counted, and Dispose makes the matching
      // decrease.
      if( m_imageRequestVC is ImageRequestVC )
        ( (ImageRequestVC) m_imageRequestVC ).IncreaseRefCount();

      // Busy notifications drive IsSearching, the flush of pending thumbnails and the command
      // states.
      m_imageRequestVC.Busy += OnVCBusyChanged_;

      m_stepInCommand = new Command(
        (string) Localization.GetString( "SearchStepInButtonText" ),
        StepIn,
        ResourceLoader.GetImageSource( "ImageZoomInCursor" ) );

      m_stepOutCommand = new Command(
        (string) Localization.GetString( "SearchStepOutButtonText" ),
        StepOut,
        ResourceLoader.GetImageSource( "ImageZoomOutCursor" ) );

      m_openInViewCommand = new Command(
        (string) Localization.GetString( "SearchOpenViewButtonText" ),
        OpenInView,
        ResourceLoader.GetImageSource( "RightArrowSmall" ) );

      m_thumbnailLargeCommand = new Command(
        (string) Localization.GetString( "SearchThumbnailLargeSizeText" ),
        SetThumbnailSizeLarge,
        null );

      m_thumbnailMediumCommand = new Command(
        (string) Localization.GetString( "SearchThumbnailMidSizeText" ),
        SetThumbnailSizeMedium,
        null );
      // Medium is the starting size, matching the default of m_currentThumbSize.
      m_thumbnailMediumCommand.Selected = true;

      m_thumbnailSmallCommand = new Command(
        (string) Localization.GetString( "SearchThumbnailSmallSizeText" ),
        SetThumbnailSizeSmall,
        null );

      // Keeps CanSearch and ActiveDevice in step with the checked list.
      m_checkedObjects.CollectionChanged += OnCheckedObjectsChanged_;

      // Sets a default-valued, non-null selection, so the TimeRange getter's .Value can be read
      // before a range is chosen.
      Playback.Selection = new TimeRange();
      Playback.SelectionChanged += OnTimelineSelectionChanged_;
      Playback.ShowArchiveData = true;
      Playback.ShowFailoverData = true;
    }


    public ThumbnailSearchPanel(
      IImageRequestVC imageRequestVC,
      IPlayback playback,
      ISystemCatalog systemCatalog,
      IZoomActions zoomActions,
      TimeRange? selection,
      ThumbnailSearchPanelUI thumbnailSearchPanelUI )
      : this( imageRequestVC, playback, systemCatalog, zoomActions, thumbnailSearchPanelUI )
    {
      if( selection.HasValue )
      {
        Playback.Selection = selection;

        // Pads only the view by duration / 20 on each side: a 10-minute selection gives 30 seconds
        // each side and an 11-minute view, while the selection stays exactly as given.
        var padding = selection.Value.Duration.Ticks / k_timeRangePadding;
        var bkgSelection = new TimeRange(
          selection.Value.StartTime - TimeSpan.FromTicks( padding ),
          selection.Value.EndTime   + TimeSpan.FromTicks( padding ) );
        Playback.View = bkgSelection;
      }
    }

    /// <summary>
    /// Removes the selection and checked-objects handlers and releases the VC reference taken in
    /// the constructor, then lets the base dispose.
    /// </summary>
    public override void Dispose()
    {
      Playback.SelectionChanged -= OnTimelineSelectionChanged_;

      if( m_imageRequestVC is ImageRequestVC )
        ( (ImageRequestVC) m_imageRequestVC ).DecreaseRefCount();

      if( m_checkedObjects != null )
      {
        m_checkedObjects.CollectionChanged -= OnCheckedObjectsChanged_;
      }

      base.Dispose();
    }




    // IEntity

    public override void Close()
    {
      // Cancels outstanding requests and clears the thumbnails and markers before the base closes
      // the panel.
      CancelSearch();

      base.Close();
    }




    // ITabPanel

    public override FrameworkElement TabContent
    {
      get { return m_ui; }
    }




    /// <summary>
    /// Selecting clears the hover, redraws the markers, refreshes the command states and moves
    /// playback to the thumbnail's timestamp; selecting null only does the first three.
    /// </summary>
    public Thumbnail SelectedThumbnail
    {
      get { return m_selectedThumbnail; }
      set
      {
        m_selectedThumbnail = value;
        m_hotThumbnail = null;

        UpdateTimelineMarkers_();
        UpdateCommandButtonStates_();

        RaisePropertyChanged_( "SelectedThumbnail" );
        if( m_selectedThumbnail != null )
        {
          Playback.SetCurrentTime( m_selectedThumbnail.Timestamp );
        }
      }
    }

    /// <summary>
    /// The hover never equals the selection: hovering the selected thumbnail stores null.
    /// PropertyChanged and the marker redraw happen only when the stored value actually changes.
    /// </summary>
    public Thumbnail HotThumbnail
    {
      get { return m_hotThumbnail; }
      set
      {
        Thumbnail oldHotThumb = m_hotThumbnail;

        if( value != m_selectedThumbnail )
        {
          m_hotThumbnail = value;
        }
        else
        {
          m_hotThumbnail = null;
        }

        if( m_hotThumbnail != oldHotThumb )
        {
          RaisePropertyChanged_( "HotThumbnail" );
          UpdateTimelineMarkers_();
        }
      }
    }

    public ActiveObjectTracker ActiveObjectTracker
    {
      get { return m_activeObjectTracker; }
      set
      {
        m_activeObjectTracker = value;
        RaisePropertyChanged_( "ActiveObjectTracker" );
      }
    }

    /// <summary>
    /// Wraps the playback selection; StepIn and StepOut replace the search range through this
    /// property.
    /// </summary>
    public TimeRange TimeRange
    {
      get
      {
        return Playback.Selection.Value;
      }
      set
      {
        Playback.Selection = value;
      }
    }

    protected override void OnActiveChanged_()
    {
      // The tracker follows the parent view window each time the active state changes, and is null
      // without a parent.
      ActiveObjectTracker = ParentViewWindow == null
                          ? null
                          : ParentViewWindow.ActiveObjectTracker;
    }

    public DeviceGid ActiveDevice
    {
      get { return m_activeDevice; }
      set
      {
        m_activeDevice = value;
        RaisePropertyChanged_( "ActiveDevice" );
      }
    }

    public ObservableCollection<Gid> CheckedObjects
    {
      get { return m_checkedObjects; }
    }

    private void OnCheckedObjectsChanged_( Object sender, NotifyCollectionChangedEventArgs e )
    {
      // Recomputed on every change, removals included: true when at least one checked object is a
      // DeviceGid.
      CanSearch = m_checkedObjects.OfType<DeviceGid>().Count() > 0;

      // Removals and resets carry no new items, so ActiveDevice changes only on additions.
      if( e.NewItems == null )
        return;

      // Search uses only the first checked object, so a non-device in that slot is logged here.
      if( !( CheckedObjects[ 0 ] is DeviceGid ) )
        ms_logger.Error( "Selected device is null" );

      // The first DeviceGid among the added items becomes ActiveDevice, and the loop returns after
      // it.
      foreach( var device in e.NewItems.OfType<DeviceGid>() )
      {
        ActiveDevice = device;
        return;
      }
    }

    public ObservableCollection<Thumbnail> Thumbnails
    {
      get { return m_thumbnails; }
      set
      {
        m_thumbnails = value;
        RaisePropertyChanged_( "Thumbnails" );
      }
    }

    public Command CancelSearchCommand
    {
      get
      {
        // A fresh Command bound to CancelSearch is built on each read.
        return new Command( CancelSearch );
      }
    }

    public bool IsSearching
    {
      get { return m_bIsSearching; }
      private set
      {
        m_bIsSearching = value;

        RaisePropertyChanged_( "IsSearching" );
      }
    }

    /// <summary>
    /// Write-only and fed by the UI's result-list size; Search divides both sizes by the item size
    /// to get the thumbnail count.
    /// </summary>
    public double ListViewWidth
    {
      set
      {
        m_listViewWidth = value;
        RaisePropertyChanged_( "ListViewWidth" );
      }
    }

    public double ListViewHeight
    {
      set
      {
        m_listViewHeight = value;
        RaisePropertyChanged_( "ListViewHeight" );
      }
    }

    /// <summary>
    /// Defaults to the unit rectangle; each request wraps it in a RectilinearRoiGeometry, so a
    /// change applies from the next search.
    /// </summary>
    public Rect ROI
    {
      get { return m_roi; }
      set
      {
        m_roi = value;
      }
    }

    public bool CanSearch
    {
      get { return m_bCanSearch; }
      private set
      {
        if( m_bCanSearch != value )
        {
          m_bCanSearch = value;
          RaisePropertyChanged_( "CanSearch" );
        }
      }
    }

    /// <summary>
    /// Search sets it to the thumbnail width plus 18, so list items can be sized to match.
    /// </summary>
    public double CurrentItemWidth
    {
      get { return m_currentItemWidth; }
      set { SetValue_( ref m_currentItemWidth, value, "CurrentItemWidth" ); }
    }

    public Command StepOutCommand
    {
      get { return m_stepOutCommand; }
    }

    public Command StepInCommand
    {
      get { return m_stepInCommand; }
    }

    public Command OpenInViewCommand
    {
      get { return m_openInViewCommand; }
    }

    public Command ThumbnailSizeLargeCommand
    {
      get { return m_thumbnailLargeCommand; }
    }

    public Command ThumbnailSizeMediumCommand
    {
      get { return m_thumbnailMediumCommand; }
    }

    public Command ThumbnailSizeSmallCommand
    {
      get { return m_thumbnailSmallCommand; }
    }


    public void Search()
    {
      // Without a checked object or a selection nothing is requested, and the current thumbnails
      // stay as they are.
      if( CheckedObjects == null ||
          CheckedObjects.Count == 0 ||
          !Playback.Selection.HasValue )
        // nothing to do here
        return;

      var selection = Playback.Selection.Value;

      // Only the first checked object is searched; it is kept as m_targetDevice for the markers
      // and OpenInView.
      var device = CheckedObjects[ 0 ] as DeviceGid;
      if( device == null )
      {
        ms_logger.Error( "Cannot search when selected device is null" );
        return;
      }

      m_targetDevice = device;

      // The search stops silently when the entity is not a camera.
      var info = GuiManager.Instance.SystemCatalog.GetEntity( m_targetDevice ) as IEntityInfoCamera;
        if( info == null )
          return;

      // Height over width: a 1920x1080 camera gives 0.5625.
      double aspectRatio = k_defaultAspectRatio;
      if( info.DefaultHeight != 0 && info.DefaultWidth != 0 )
        aspectRatio = ( (double) info.DefaultHeight ) / (double)info.DefaultWidth;

      // Scaled width, falling back to 200 when it is not positive; the height is truncated from
      // width * ratio + 1, so 200 and 0.5625 give 113.
      int width = Layout.ScaleX( (int) m_currentThumbSize );
      if( width <= 0 )
        width = 200;
      var height = (int) ( width * aspectRatio + 1 );

      m_requestedImageWidth  = (uint) width;
      m_requestedImageHeight = (uint) height;

      // Each list cell adds 18 pixels across and 51 down to the image, so 200x113 becomes 218x164.
      var totalItemWidth = width + 18;
      var totalItemHeight = height + 51;

      CurrentItemWidth = totalItemWidth;

      // The count is list width / cell width times list height / cell height: an 872x492 list
      // gives 4 * 3 = 12 requests. At least one is requested even if no cell fits.
      var rows = (int) ( m_listViewWidth / totalItemWidth );
      var columns = (int) ( m_listViewHeight / totalItemHeight );
      m_desiredThumbnailCount = Math.Max( 1, rows*columns );
      if( m_desiredThumbnailCount == 0 )
      {
        ms_logger.Warning( "Thumbnail rows or columns was zero; no thumbnails being generated" );
        return;
      }
      // Slot length: a 12-minute selection with 12 thumbnails gives one minute.
      var stepSize = new TimeSpan( selection.Duration.Ticks / m_desiredThumbnailCount );

      var startTime = selection.StartTime;

      // Old requests are cancelled and the collections cleared before the new requests, so reply
      // indices and m_currentIndex both restart at 0.
      StopSearch();
      ResetThumbnailCollections_();

      for( uint i = 0;
        i < m_desiredThumbnailCount;
        ++i )
      {
        // A slot starts at fraction i / count of the duration, ends one step later, and asks for
        // the middle. For slot 3 of 12 over 12 minutes that is start +3:00, target +3:30, end
        // +4:00.
        var percentage = (float) i / (float) m_desiredThumbnailCount;
        var offset = new TimeSpan( (long) ( selection.Duration.Ticks * percentage ) );
        var offsetStart = startTime + offset;
        var offsetSequence = offsetStart + new TimeSpan( stepSize.Ticks / 2 );
        var offsetEnd = offsetStart + new TimeSpan( stepSize.Ticks );

        // Index i travels with the request, and OnIncomingRequestImage_ matches the reply's index
        // against m_currentIndex to restore slot order.
        m_imageRequestVC.RequestImage(
                     OnIncomingRequestImage_,
                     m_targetDevice,
                     m_requestedImageWidth,
                     m_requestedImageHeight,
                     offsetSequence,
                     offsetStart,
                     offsetEnd,
                     new DateTime(),
                     false,
                     false,
                     true,
                     new RectilinearRoiGeometry( m_roi ),
                     i
          );

        ms_logger.Debug(
          "Requested image: Device: {0} Time: {1} MinTime: {2} MaxTime: {3}",
          m_targetDevice,
          offsetSequence,
          offsetStart,
          offsetEnd
        );
      }

      //Expand range to make it easier to step out
      if( Active )
      {
        // TimeRange is a value type (it is used as Nullable), so these edits change a local copy.
        // Only the view widens, by a quarter of the duration each side (12 minutes becomes 18);
        // the selection is untouched.
        var paddingRange = new TimeSpan( selection.Duration.Ticks / 4 );
        selection.StartTime = selection.StartTime.Subtract( paddingRange );
        selection.EndTime = selection.EndTime.Add( paddingRange );

        Playback.SetView( selection, true );
      }
    }

    /// <summary>
    /// Full reset: cancels the requests, empties every collection and removes all timeline markers.
    /// </summary>
    public void CancelSearch()
    {
      StopSearch();
      ResetThumbnailCollections_();
      Playback.SetMarkers( null );
    }


    /// <summary>
    /// Sets the current, sorted and pending thumbnail collections to be empty.
    /// </summary>
    private void ResetThumbnailCollections_()
    {
      m_thumbnails        .Clear();
      m_sortedThumbnails  .Clear();
      m_pendingThumbnails .Clear();

      // m_currentIndex is the request index of the next slot to append, and m_thumbnailIndex
      // counts the thumbnails created; both restart at 0.
      m_currentIndex = 0;
      m_thumbnailIndex = 0;
    }




    public void StepIn()
    {
      // Needs an idle VC, a selected thumbnail and a selection.
      if( IsSearching || m_selectedThumbnail == null || !Playback.Selection.HasValue )
        return;

      var selectedTimestamp = m_selectedThumbnail.Timestamp;
      var selectionStart = TimeRange.StartTime;
      var selectionEnd = TimeRange.EndTime;

      // The slot width of the current range, divided by the count from the last search.
      var selectionStepSize = new TimeSpan( TimeRange.Duration.Ticks / m_desiredThumbnailCount );

      uint requestIndex = m_selectedThumbnail.RequestIndex;

      // The new range runs between the neighbours' timestamps, looked up by request index. A
      // missing neighbour (first or last slot, or a slot with no image) falls back to half a slot
      // from the selected timestamp.
      if( requestIndex > 0 &&
          m_sortedThumbnails.ContainsKey( requestIndex - 1 ) )
      {
        selectionStart = m_sortedThumbnails[ requestIndex - 1 ].Timestamp;
      }
      else
      {
        selectionStart = selectedTimestamp.Subtract( new TimeSpan( selectionStepSize.Ticks / 2 ) );
      }

      if( requestIndex < m_desiredThumbnailCount - 1 &&
          m_sortedThumbnails.ContainsKey( requestIndex + 1 ) )
      {
        selectionEnd = m_sortedThumbnails[ requestIndex + 1 ].Timestamp;
      }
      else
      {
        selectionEnd = selectedTimestamp.Add( new TimeSpan( selectionStepSize.Ticks / 2 ) );
      }

      // The range then widens by half a new slot on each side, where a new slot is span / (count -
      // 1) with a divisor of at least 1. With 12 thumbnails and neighbours at 4:30 and 6:30, the
      // span is 120 s, the slot about 10.9 s, and the range runs from about 4:24.5 to 6:35.5.
      var stepSize = new TimeSpan( ( selectionEnd - selectionStart ).Ticks / Math.Max( 1, m_desiredThumbnailCount - 1 ) );
      selectionStart -= new TimeSpan( stepSize.Ticks / 2 );
      selectionEnd += new TimeSpan( stepSize.Ticks / 2 );

      // The current selection is pushed so that StepOut can restore it.
      m_previousTimeRanges.Push( Playback.Selection.Value );

      TimeRange = new TimeRange( selectionStart, selectionEnd );

      Search();
    }

    public void StepOut()
    {
      // Restores the most recent range and searches again; it is ignored while searching or when
      // the history is empty.
      if( IsSearching || m_previousTimeRanges.Count == 0 )
        return;

      TimeRange = m_previousTimeRanges.Pop();

      Search();
    }

    public void OpenInView()
    {
      // Needs a device from a completed Search and a selected thumbnail.
      if( m_targetDevice!= null && m_selectedThumbnail != null )
      {
        // create a new panel in the parent view window
        IViewPanel viewPanel = GuiManager.Instance.CreateViewPanel();
        if( viewPanel == null )
          return;
        // The new panel is added with focus, put into playback mode with a 1x1 layout, and started
        // at the thumbnail's timestamp.
        ParentViewWindow.AddPanelWithFocus( viewPanel );
        viewPanel.ViewMode = StreamMode.Playback;
        viewPanel.Layout = new GuiClr.SavedViews.Layout( 1, 1 );

        viewPanel.Playback.CurrentTime = SelectedThumbnail.Timestamp;

        // set object
        ClientRefObject deviceObj;
        // The searched device is added to the new panel as a camera object.
        deviceObj = new ClientRefObject( m_targetDevice, new ClientObjectDeviceParams( ClientObjectDeviceType_t.Camera ) );

        ClientRefObjects deviceObjs = new ClientRefObjects();
        deviceObjs.objects.Add( deviceObj );
        viewPanel.AddChildren( deviceObjs, null );
      }
    }

    public void SetThumbnailSizeLarge()
    {
      SetThumbnailSize_( k_thumbnailSizeLarge );
    }

    public void SetThumbnailSizeMedium()
    {
      SetThumbnailSize_( k_thumbnailSizeMedium );
    }

    public void SetThumbnailSizeSmall()
    {
      SetThumbnailSize_( k_thumbnailSizeSmall );
    }


    public void StopSearch()
    {
      // Only cancels the VC requests; the thumbnails and markers stay, unlike CancelSearch.
      m_imageRequestVC.CancelRequests();
    }

    private void UpdateTimelineMarkers_()
    {
      // Markers are rebuilt from scratch on each call, in m_thumbnails order.
      var markers = new List<TextMarker>( m_thumbnails.Count );

      foreach( var thumb in m_thumbnails )
      {
        var marker = new TextMarker
                     {
                       Device    = m_targetDevice,
                       Time      = thumb.Timestamp,
                       Text      = thumb.MarkerText
                     };

        // The selected thumbnail is checked before the hot one, and both get the large size.
        if( thumb == m_selectedThumbnail )
        {
          marker.Colour = k_markerSelectedColor;
          marker.Size = new Size( k_timelineMarkerWidthLarge, k_timelineMarkerHeightLarge );
        }
        else if( thumb == m_hotThumbnail )
        {
          marker.Colour = k_markerHotColor;
          marker.Size = new Size( k_timelineMarkerWidthLarge, k_timelineMarkerHeightLarge );
        }
        else
        {
          marker.Colour = k_markerColor;
          marker.Size = new Size( k_timelineMarkerWidth, k_timelineMarkerHeight );
        }

        markers.Add( marker );
      }

      // An empty list is passed as null, which clears the markers.
      Playback.SetMarkers( markers.Count > 0 ? markers : null );
    }

    /// <summary>
    /// Cancels, stores the size, marks only the matching size command as selected, and then
    /// searches again at the new size.
    /// </summary>
    private void SetThumbnailSize_( uint size )
    {
      CancelSearch();

      m_currentThumbSize = size;

      m_thumbnailLargeCommand.Selected = size == k_thumbnailSizeLarge;
      m_thumbnailMediumCommand.Selected = size == k_thumbnailSizeMedium;
      m_thumbnailSmallCommand.Selected = size == k_thumbnailSizeSmall;

      Search();
    }

    private void UpdateCommandButtonStates_()
    {
      // Step out needs history; step in and open need a selection; every command here is disabled
      // while searching.
      if( m_previousTimeRanges.Count > 0 )
        m_stepOutCommand.Enabled = !IsSearching;
      else
        m_stepOutCommand.Enabled = false;

      if( m_selectedThumbnail != null )
      {
        m_openInViewCommand.Enabled = !IsSearching;
        m_stepInCommand.Enabled = !IsSearching;
      }
      else
      {
        m_openInViewCommand.Enabled = false;
        m_stepInCommand.Enabled = false;
      }

      m_thumbnailLargeCommand.Enabled = !IsSearching;
      m_thumbnailMediumCommand.Enabled = !IsSearching;
      m_thumbnailSmallCommand.Enabled = !IsSearching;
    }



    private void OnIncomingRequestImage_( RequestImage requestImage )
    {
      if( requestImage == null )
        return;

      // A reply for the expected slot is appended when it has an image. The slot counter advances
      // either way, so an image-less slot in front does not block later ones.
      if( m_currentIndex == requestImage.index )
      {
        if( requestImage.bitmapSource != null )
        {
          // Each thumbnail takes the next arrival-order number and records the requested image
          // size.
          var thumb = new Thumbnail( requestImage, m_thumbnailIndex );
          thumb.ImageHeight = m_requestedImageHeight;
          thumb.ImageWidth = m_requestedImageWidth;

          m_thumbnails.Add( thumb );
          m_sortedThumbnails.Add( requestImage.index, thumb );

          m_thumbnailIndex++;
        }

        m_currentIndex++;
      }
      else if( requestImage.bitmapSource != null )
      {
        // An out-of-order reply with an image waits in pending, keyed by request index. An
        // out-of-order reply without an image is dropped and does not advance the counter, so
        // later slots wait until OnVCBusyChanged_ flushes them.
        var thumb = new Thumbnail( requestImage, m_thumbnailIndex );
        thumb.ImageHeight = m_requestedImageHeight;
        thumb.ImageWidth = m_requestedImageWidth;

        m_pendingThumbnails.Add( requestImage.index, thumb );

        m_thumbnailIndex++;
      }

      // Walks pending in ascending order, appends the entry for the expected slot and advances,
      // and stops at the first higher key. For replies arriving as 2, 0, 1: slot 2 waits; 0 is
      // appended; 1 is appended, then 2 comes from pending and m_currentIndex reaches 3.
      foreach( var key in m_pendingThumbnails.Keys )
      {
        if( key > m_currentIndex )
          break;

        if( key == m_currentIndex )
        {
            m_thumbnails.Add( m_pendingThumbnails[ key ] );
            m_sortedThumbnails.Add( m_pendingThumbnails[ key ].RequestIndex, m_pendingThumbnails[ key ] );

          m_currentIndex++;
        }
      }

      // Markers are redrawn once at least one thumbnail is shown.
      if( m_thumbnails.Count > 0 )
      {
        UpdateTimelineMarkers_();
      }

      ms_logger.Debug(
        "Image received: Index: {0}, Time: {1}",
        requestImage.index,
        requestImage.time
      );
    }

    private void OnVCBusyChanged_( bool bIsBusy )
    {
      // When the VC goes idle, pending thumbnails that are not yet placed are appended in
      // ascending request index and pending is cleared; slots stuck behind a gap appear here.
      if( !bIsBusy && m_pendingThumbnails.Count > 0 )
      {
        foreach( var kvp in m_pendingThumbnails )
        {
          if( m_sortedThumbnails.ContainsKey( kvp.Key ) )
            continue;

          m_thumbnails.Add( kvp.Value );
          m_sortedThumbnails.Add( kvp.Key, kvp.Value );
        }

        m_pendingThumbnails.Clear();
      }
      // IsSearching mirrors the busy flag, and the commands are re-evaluated because most of them
      // are disabled while busy.
      IsSearching = bIsBusy;
      UpdateTimelineMarkers_();
      UpdateCommandButtonStates_();
    }

    private void OnTimelineSelectionChanged_( TimeRange? timeRange )
    {
      // Relays the change as a TimeRange PropertyChanged so bindings refresh.
      RaisePropertyChanged_( "TimeRange" );
    }

    protected override void OnGlobalSyncChanged_( bool bIsGloballySynced )
    {
      base.OnGlobalSyncChanged_( bIsGloballySynced );
      // Finds the image panel in the UI by name and tells it that playback changed; an element of
      // any other type is ignored.
      object imagePanel = TabContent.FindName( "m_imagePanel" );
      if( imagePanel is GuiClr.ImagePanel.ImagePanel )
        ( imagePanel as GuiClr.ImagePanel.ImagePanel ).PlaybackChanged();
    }

////////////////////////////////////////////////////////////////////////////////
// Data
//
//
    private Rect m_roi = new Rect( 0d, 0d, 1d, 1d );

    /// <summary>
    /// History for StepOut; StepIn pushes onto it.
    /// </summary>
    private Stack<TimeRange> m_previousTimeRanges = new Stack<TimeRange>();
    private ActiveObjectTracker m_activeObjectTracker = null;

    private bool m_bIsSearching = false;
    private bool m_bCanSearch = false;
    private double m_listViewWidth = 0;
    private double m_listViewHeight = 0;

    private readonly IImageRequestVC m_imageRequestVC = null;
    private readonly ISystemCatalog m_systemCatalog = null;
    private readonly ObservableCollection<Gid> m_checkedObjects = new ObservableCollection<Gid>();
    /// <summary>
    /// Replies that arrived before an earlier slot, keyed by request index; sorting allows the
    /// in-order walk.
    /// </summary>
    private readonly SortedDictionary<uint, Thumbnail> m_pendingThumbnails = new SortedDictionary<uint, Thumbnail>();
    /// <summary>
    /// Displayed thumbnails keyed by request index; StepIn looks up neighbours here.
    /// </summary>
    private readonly SortedDictionary<uint, Thumbnail> m_sortedThumbnails = new SortedDictionary<uint, Thumbnail>();
    /// <summary>
    /// Displayed thumbnails in append order, bound by the UI and used for the markers.
    /// </summary>
    private ObservableCollection<Thumbnail> m_thumbnails = new ObservableCollection<Thumbnail>();

    /// <summary>
    /// Unscaled widths; Search scales them with Layout.ScaleX and derives the height from the
    /// aspect ratio.
    /// </summary>
    private const uint k_thumbnailSizeLarge = 300;
    private const uint k_thumbnailSizeMedium = 200;
    private const uint k_thumbnailSizeSmall = 150;

    private uint m_currentThumbSize = k_thumbnailSizeMedium;
    private uint m_requestedImageWidth = k_thumbnailSizeMedium;
    private uint m_requestedImageHeight = k_thumbnailSizeMedium;
    private DeviceGid m_activeDevice;

    /// <summary>
    /// Used as a divisor: duration / 20 on each side, or 5%.
    /// </summary>
    private const int k_timeRangePadding = 20; // % padding

    private readonly Command m_stepOutCommand;
    private readonly Command m_stepInCommand;
    private readonly Command m_openInViewCommand;

    private readonly Command m_thumbnailLargeCommand;
    private readonly Command m_thumbnailMediumCommand;
    private readonly Command m_thumbnailSmallCommand;

    /// <summary>
    /// Arrival-order number given to each new Thumbnail.
    /// </summary>
    private int m_thumbnailIndex = 0;
    private Thumbnail m_selectedThumbnail;
    private Thumbnail m_hotThumbnail;
    /// <summary>
    /// Request index of the next slot to append.
    /// </summary>
    private int m_currentIndex = 0;
    /// <summary>
    /// Device of the last Search, as opposed to m_activeDevice, which comes from the checked list.
    /// </summary>
    private DeviceGid m_targetDevice;
    private static ImageSource m_searchTabImage = ResourceLoader.GetCustomizableImageSource( "Search" );

    private double m_currentItemWidth;

    protected ThumbnailSearchPanelUI m_ui;

    /// <summary>
    /// Slot count from the last Search, also the divisor in StepIn.
    /// </summary>
    private int m_desiredThumbnailCount;

    private static Logger ms_logger = new Logger( "GuiClr.Search.ThumbnailSearchPanel" );
  }
}
