/*
 * Runs an event search tab. Check boxes bound to the Search* properties choose event kinds, and
 * OnSearch_ combines the ticked ones into one EventSearchType bit mask for the checked devices
 * over the panel's time range. When a result is selected, SetCurrentTime_ tells the image panel
 * which detection boxes to highlight for that kind of result and then moves playback. For a
 * face-match result it also stores the object id, face region and time, so OnMetadataChanged_ can
 * zoom to a padded square around that object while playback is paused. The constructor hooks
 * MetadataChanged and the UI Loaded event, and Dispose unhooks them.
 */
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Configs;
using GuiClr.ImagePanel;
using GuiClr.ImagePanel.Analytics;
using GuiClr.SavedViews;
using GuiClr.SystemTree;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;

namespace GuiClr.Search
{
  public class EventSearchPanel : SearchPanel
  {
    private static Logger ms_logger = new Logger("GuiClr.Search.EventSearchPanel");

    /// <summary>
    /// Read once, when the type is first used, so a later change to the region settings does not
    /// reach it.
    /// </summary>
    private static bool k_bIsMetric = RegionInfo.CurrentRegion.IsMetric;
    /// <summary>
    /// Set in SetCurrentTime_ from a face-match result, then looked for among the metadata
    /// detection boxes in OnMetadataChanged_.
    /// </summary>
    private uint m_selectedObjectId;
    private IRoiGeometry m_selectedFaceRoi;
    /// <summary>
    /// Last box zoomed to. A new box within 0.001 of it is ignored, so nearly identical metadata
    /// does not zoom again.
    /// </summary>
    private Rect m_selectedBox;

    private DateTime m_selectedTime;
    /// <summary>
    /// Timestamp of the last metadata handled; a later update with the same timestamp returns
    /// early.
    /// </summary>
    private DateTime m_metadataTime;
    private bool m_bSearchMotion;
    private bool m_bSearchPresence;
    private bool m_bSearchPresenceDwell;
    private bool m_bSearchDigitalInput;
    private bool m_bSearchAnalytics;
    private bool m_bSearchUnusualMotion;
    private bool m_bSearchUnusualActivity;

    private bool m_bSearchArbitraryEvent;
    private bool m_bSearchTampering;
    private bool m_bSearchLicensePlateMatch;
    private bool m_bSearchFaceMatchEvents;
    private bool m_bSearchTemperatureDetectionEvents;
    private bool m_bSearchObjectDescriptionEvents;
    /// <summary>
    /// These three are read once in the constructor and are not refreshed while the panel exists.
    /// </summary>
    private bool m_bUserHasFacePermission;
    private bool m_bUserHasFaceLicense;
    private bool m_bAllowLprEventSearch;

    private SystemTree.SystemTree m_systemTree;
    protected EventSearchPanelUI m_ui;

    public EventSearchPanel(TimeRange? selection = null, IEnumerable<DeviceGid> devices = null, ISearchVC searchVC = null, IImagePanel imagePanel = null, IDialogService dialogService = null) :
        base(selection, searchVC, imagePanel, dialogService)
    {
      Text = Localization.GetString("SearchPanelEventTitle");
      SearchContext = ExportEntryPoint.EventSearch;
      Category = DataTrackingCategories.Event;

      // The WPF control is only built on an STA thread. Otherwise m_ui stays null, TabContent
      // returns null, and Dispose skips the Loaded unhook.
      if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
      {
        m_ui = new EventSearchPanelUI();
        m_ui.DataContext = this;
        m_ui.Loaded += OnLoaded_;
      }

      // default is "Descending" ; force "Ascending"
      m_searchVC.SetSort(SearchSort.TimeAscend, true);

      // Configure the image panel.
      imagePanel = GetImagePanel_();
      if (imagePanel != null)
      {
        // OR-ing the flag adds the event-region overlay and keeps any overlays already enabled.
        imagePanel.Overlays |= ImageOverlayTypes.EventRegion;
        imagePanel.ForceDetectionBoxRendering = true;
        imagePanel.MetadataChanged += OnMetadataChanged_;
      }

      m_bUserHasFacePermission = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.FacialRecognitionConfig);
      m_bUserHasFaceLicense = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.FacialAlertsPerRecorder);
      m_bAllowLprEventSearch = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.AllowLprEventSearch);
      // Any devices given start out checked; null leaves the checked set as it is.
      if (devices != null)
      {
        foreach (var device in devices)
        {
          CheckedObjects.Add(device);
        }
      }
    }

    private void OnLoaded_(object sender, RoutedEventArgs e)
    {
      // Looks in the active window for a system tree that is visible and shows its search box. The
      // result may be null, which Dispose allows for.
      m_systemTree = ControlOps.FindChild<SystemTree.SystemTree>(GuiManager.Instance.ActiveWindow.UI, tree => tree.ShowSearchBox && tree.IsVisible);
    }

    public override void Dispose()
    {
      var imagePanel = GetImagePanel_();
      if (imagePanel != null)
      {
        imagePanel.MetadataChanged -= OnMetadataChanged_;
      }
      if (m_ui != null)
      {
        m_ui.Loaded -= OnLoaded_;
      }
      if (m_systemTree != null)
      {
        // Clears the tree's command before the base Dispose runs.
        m_systemTree.UserChangedCheckedObjectsCommand = null;
      }
      base.Dispose();
    }


    public bool SearchMotion
    {
      get { return m_bSearchMotion; }
      set
      {
        m_bSearchMotion = value;
        OnPropertyChanged_("SearchMotion");
      }
    }

    public bool SearchPresence
    {
      get { return m_bSearchPresence; }
      set
      {
        m_bSearchPresence = value;
        OnPropertyChanged_("SearchPresence");
      }
    }

    public bool SearchPresenceDwell
    {
      get { return m_bSearchPresenceDwell; }
      set
      {
        m_bSearchPresenceDwell = value;
        OnPropertyChanged_("SearchPresenceDwell");
      }
    }

    /// <summary>
    /// Always true, but OnActiveChanged_ still raises a change for it, so bindings read it again on
    /// activation.
    /// </summary>
    public bool CanSearchDigitalIO
    {
      get { return true; }
    }

    public bool SearchDigitalInput
    {
      get { return m_bSearchDigitalInput; }
      set
      {
        m_bSearchDigitalInput = value;
        OnPropertyChanged_("SearchDigitalInput");
      }
    }

    public bool SearchAnalytics
    {
      get { return m_bSearchAnalytics; }
      set
      {
        m_bSearchAnalytics = value;
        OnPropertyChanged_("SearchAnalytics");
      }
    }

    public bool SearchUnusualMotion
    {
      get { return m_bSearchUnusualMotion; }
      set
      {
        m_bSearchUnusualMotion = value;
        OnPropertyChanged_("SearchUnusualMotion");
      }
    }

    public bool SearchUnusualActivity
    {
      get { return m_bSearchUnusualActivity; }
      set
      {
        m_bSearchUnusualActivity = value;
        OnPropertyChanged_("SearchUnusualActivity");
      }
    }

    public bool SearchArbitraryEvent
    {
      get { return m_bSearchArbitraryEvent; }
      set
      {
        m_bSearchArbitraryEvent = value;
        OnPropertyChanged_("SearchArbitraryEvent");
      }
    }

    public bool SearchTampering
    {
      get { return m_bSearchTampering; }
      set
      {
        m_bSearchTampering = value;
        OnPropertyChanged_("SearchTampering");
      }
    }

    public bool SearchFaceMatches
    {
      get { return m_bSearchFaceMatchEvents; }
      set
      {
        m_bSearchFaceMatchEvents = value;
        OnPropertyChanged_("SearchFaceMatches");
      }
    }

    public bool DisplayFaceEventSearch
    {
      // True only with the face configuration privilege and, in addition, either the per-recorder
      // face alert privilege or the FaceTrack application type.
      get { return m_bUserHasFacePermission && (m_bUserHasFaceLicense || GuiManager.Instance.ApplicationType == ApplicationType.FaceTrack); }
    }

    public bool SearchTemperatureDetection
    {
      get { return m_bSearchTemperatureDetectionEvents; }
      set
      {
        SetValue_(ref m_bSearchTemperatureDetectionEvents, value, "SearchTemperatureDetection");
      }
    }

    public bool SearchLicensePlateMatch
    {
      get { return m_bSearchLicensePlateMatch; }
      set
      {
        m_bSearchLicensePlateMatch = value;
        OnPropertyChanged_("SearchLicensePlateMatch");
      }
    }
    public bool IsLicensePlateSearchAllowed { get { return m_bAllowLprEventSearch; } }

    public bool IsFeatureWeaponDetectionEnabled
    {
      get { return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.WeaponDetection); }
    }

    public bool SearchObjectDescription
    {
      get { return m_bSearchObjectDescriptionEvents; }
      set
      {
        m_bSearchObjectDescriptionEvents = value;
        OnPropertyChanged_("SearchObjectDescription");
      }
    }

    public override FrameworkElement TabContent { get { return m_ui; } }

    public Visibility DebugOverlayVisible
    {
      get 
      {
        return GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.ForensicSearch) 
          ? Visibility.Visible : Visibility.Collapsed;
      }
    }

    protected override void OnSearch_()
    {
      // With no checked devices nothing is started and no message is shown.
      if (CheckedObjects == null || CheckedObjects.Count == 0) // if no devices selected then return - done
      { return; }

      // Each ticked flag adds its bit, for example motion plus tampering gives CameraEvent |
      // Tampering. The face bit also needs DisplayFaceEventSearch, so a ticked face box counts for
      // nothing without access. With nothing ticked the mask is 0 and is still passed to
      // StartEventSearch.
      var eventType = (EventSearchType)((m_bSearchMotion ? (int)EventSearchType.CameraEvent : 0) |
                                        (m_bSearchPresence ? (int)EventSearchType.Presence : 0) |
                                        (m_bSearchPresenceDwell ? (int)EventSearchType.PresenceDwell : 0) |
                                        (m_bSearchDigitalInput ? (int)EventSearchType.ExternalEvent : 0) |
                                        (m_bSearchAnalytics ? (int)EventSearchType.AnalyticsEvent : 0) |
                                        (m_bSearchUnusualMotion ? (int)EventSearchType.UnusualMotion : 0) |
                                        (m_bSearchUnusualActivity ? (int)EventSearchType.UnusualActivity : 0) |
                                        (m_bSearchArbitraryEvent ? (int)EventSearchType.ArbitraryEvent : 0) |
                                        (m_bSearchTampering ? (int)EventSearchType.Tampering : 0) |
                                        (m_bSearchLicensePlateMatch ? (int)EventSearchType.LicensePlateMatch : 0) |
                                        ((m_bSearchFaceMatchEvents && DisplayFaceEventSearch) ? (int)EventSearchType.FaceMatch : 0) |
                                         (m_bSearchObjectDescriptionEvents ? (int)EventSearchType.ObjectDescription : 0)
          );

      var devices = new List<DeviceGid>();
      // Only entries of type Device are kept, so any other kind of checked object is dropped from
      // the search.
      foreach (var device in CheckedObjects)
      {
        if (device.Type == GidType.Device)
          devices.Add(device as DeviceGid);
      }

      m_searchVC.StartEventSearch(devices, eventType, TimeRange.StartTime, TimeRange.EndTime);
    }

    protected override void SetCurrentTime_(DateTime eventTime, SetTimeType type)
    {
      SetTimelineHighlight_(true);

      // to center the facial thumbnail in the video, we need to find its bounding box
      var imagePanel = GetImagePanel_();
      if (imagePanel != null)
      {
        // Reset on each selection, so a distance pair drawn for an earlier campus result does not
        // carry over.
        imagePanel.SetDistancePairObjectIds(new HashSet<ObjectIdPair>());

        // declare onlyHighligteBoxes as false first, so it will be reset to true only
        // if campus event search or object description search would associated a SearchResultFacet/SearchResultObjectDescription
        bool onlyHighligteBoxes = false;

        var highlightIds = new Dictionary<uint, ClassifiedObjectBoundingBoxColor>();

        // For a face match, the face's time replaces the requested time and the type becomes
        // EventTime, so playback seeks to the face frame. The stored id, region and time are what
        // OnMetadataChanged_ uses for zooming.
        if (SelectedSearchResult is SearchResultFaceMatch faceMatch)
        {
          eventTime = faceMatch.FaceTime;
          type = SetTimeType.EventTime;

          var timesStr = eventTime.ToLocalTime().ToString("HH:mm:ss.fff");
          ms_logger.Debug("selected obj={0} '{1}' {2}", faceMatch.ObjectId, faceMatch.EventName, timesStr);
          m_selectedObjectId = faceMatch.ObjectId;
          m_selectedFaceRoi = faceMatch.FaceRoi;
          m_selectedTime = faceMatch.FaceTime;

          // Add cannot meet a duplicate here because the dictionary was just created empty.
          highlightIds.Add(m_selectedObjectId, ClassifiedObjectBoundingBoxColor.Selected);
        }
        else if (SelectedSearchResult is ISearchResultAnalyticEvent analytic)
        {
          ms_logger.Debug("selected objs={0}", string.Join(", ", analytic.ClassifiedObjectIds));
          ms_logger.Debug("selected subclasses={0}", analytic.ClassifiedObjectSubclasses);
          // Person-on-person events mark every listed object as Selected, others as Normal. The
          // indexer is used so a repeated id overwrites instead of throwing.
          foreach (var objId in analytic.ClassifiedObjectIds)
          {
            if (analytic.ActivityType == AnalyticsActivityType.Campus_PersonOnPerson)
              highlightIds[objId] = ClassifiedObjectBoundingBoxColor.Selected;
            else
              highlightIds[objId] = ClassifiedObjectBoundingBoxColor.Normal;
          }

          // if campus search result
          if (analytic.ActivityType == AnalyticsActivityType.Campus_PersonOnPerson && analytic.ClassifiedObjectIds.Count() == 2)
          {
            // A distance pair is only drawn when exactly two objects are listed; with any other
            // count no pair is set.
            var objIdPair = new ObjectIdPair(analytic.ClassifiedObjectIds[0], analytic.ClassifiedObjectIds[1]);
            imagePanel.SetDistancePairObjectIds(new HashSet<ObjectIdPair>() { objIdPair });
          }
        }
        else if (SelectedSearchResult is SearchResultFacet facet)
        {
          // Facet and object-description results show only their highlighted box; every other kind
          // leaves all boxes visible.
          onlyHighligteBoxes = true;
          highlightIds[facet.ObjectId] = ClassifiedObjectBoundingBoxColor.Selected;
        }
        else if (SelectedSearchResult is SearchResultObjectDescription objDscrpt)
        {
          onlyHighligteBoxes = true;
          highlightIds[objDscrpt.ObjectId] = ClassifiedObjectBoundingBoxColor.Selected;
        }

        // This runs for every result kind, so an unmatched kind passes an empty map and false,
        // which replaces the previous result's highlights.
        imagePanel.SetHighlightedObjectIds(highlightIds);
        imagePanel.ShowOnlyHighlightedDetectionBoxes(onlyHighligteBoxes);
        // Playback time is only moved inside this branch, so without an image panel the timeline
        // is highlighted but the time is not set.
        base.SetCurrentTime_(eventTime, type);
      }
    }

    protected override void OnActiveChanged_()
    {
      base.OnActiveChanged_();

      OnPropertyChanged_("CanSearchDigitalIO");
    }

    protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
    {
      base.OnGlobalSyncChanged_(bIsGloballySynced);
      var imagePanel = GetImagePanel_();
      if (imagePanel != null)
      {
        // After the base handles the sync change, the image panel is told that playback changed.
        imagePanel.PlaybackChanged();
      }
    }

    private void OnMetadataChanged_(IMetadata metadata)
    {
      // Zooming only applies to face-match results.
      if (!(SelectedSearchResult is SearchResultFaceMatch))
      {
        return;
      }

      var imagePanel = GetImagePanel_();
      // Zoom only while paused; during playback these updates are ignored.
      if (imagePanel == null || !Playback.Paused)
      {
        return;
      }

      // normally the metadata won't change while the video is paused,
      // but when zoom and panning the view will cause metadata update requests

      var metadataBoxes = new List<uint>();
      foreach (var box in metadata.DetectionBoxes)
      {
        metadataBoxes.Add(box.ObjectId);
      }

      var selectedTime = m_selectedTime.ToLocalTime().ToString("HH:mm:ss.fff");
      var metadataTime = metadata.Timestamp.ToLocalTime().ToString("HH:mm:ss.fff");
      ms_logger.Debug("selected obj={0} {1} metadata={2}", m_selectedObjectId, selectedTime, metadataTime);
      ms_logger.Debug("boxes={0}", string.Join(", ", metadataBoxes));

      // The debug lines above are written for every update, while the work below runs at most once
      // per timestamp.
      if (m_metadataTime == metadata.Timestamp)
      {
        return;
      }
      // Stored before the object check, so an update that lacks the object is not retried for the
      // same timestamp.
      m_metadataTime = metadata.Timestamp;

      // check if the face object is included in the metadata
      if (!metadata.DetectionBoxes.Any(box => box.ObjectId == m_selectedObjectId))
      {
        return;
      }

      var selectedBox = metadata.DetectionBoxes.First(box => box.ObjectId == m_selectedObjectId).Quad.ToBoundingRect();
      if (m_selectedBox.IsRoughlyEqualTo(selectedBox, 0.001))
      {
        return;
      }
      m_selectedBox = selectedBox;

      // normalize the box to make it zoom-level independent 
      var normalized = selectedBox.Normalize(metadata.AnalyticsBounds);
      ms_logger.Debug("face.roi={0:0.000} box.roi={1:0.000}", m_selectedFaceRoi, normalized);
      foreach (var box in metadata.DetectionBoxes)
      {
        ms_logger.Debug("box.id={0} box.box={1}", box.ObjectId, box.Quad.ToBoundingRect());
      }

      // get height and width of rectangle and choose the bigger number 
      var squareLength = (normalized.Width > normalized.Height) ? normalized.Width : normalized.Height;

      // center the square around the center of the rectangle.
      var normalCenterP = normalized.CenterPoint();
      // creates the square from center of rectangle
      var square = new Rect(normalCenterP.X - (squareLength / 2), normalCenterP.Y - (squareLength / 2), squareLength, squareLength);
      // adds a bit of space around the square
      square.Inflate(squareLength / 4, squareLength / 4);
      square = square.ClipToUnit();

      imagePanel.AbsoluteZoomIn(square);
    }
  }
}
