/*
 * Builds a search tab that runs either a pixel search with a feature vector or a classified-object
 * search over detection boxes, across the panel's time range for a checked device. It also keeps
 * the image panel's overlays in step with the chosen mode. When the checked objects change, the
 * panel works out which modes the device's server supports and picks one. It then rebuilds the
 * object-type menu from the device's SmartMotion rule description, or falls back to a default
 * person/vehicle list. Each search records its parameters in PreviousSearchParameters before
 * calling m_searchVC, and selecting a result highlights its detection box ids in the image panel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.ImagePanel;
using GuiClr.ImagePanel.Analytics;

namespace GuiClr.Search
{
  public class PixelSearchPanel : SearchPanel
  {
    private const float k_defaultCertainty = 0.75f;
    private const int k_defaultDwellTime = 2;
    private const int k_defaultJoinTime = 0;
    private const float k_defaultThreshold = 0.5f;
    /// <summary>
    /// k_defaultJoinTime (0) feeds the classified-object join threshold, while
    /// k_defaultJoinThreshold (5) feeds the pixel join threshold.
    /// </summary>
    private const int k_defaultJoinThreshold = 5;

    #region data members

    /// <summary>
    /// While this is null, a pixel search returns without starting anything.
    /// </summary>
    private FeatureVector m_featureVector;
    protected PixelSearchPanelUI m_ui;
    private MotionSearchModes m_supportedSearchModes;
    /// <summary>
    /// The panel starts in pixel mode until OnCheckedObjectsChanged_ picks a mode for a device.
    /// </summary>
    private MotionSearchModes m_selectedSearchMode = MotionSearchModes.Pixel;
    private ObservableCollection<ObjectTypeNode> m_objectTypes;
    /// <summary>
    /// Classified defaults: the maximum-sized detection region, certainty 0.75, dwell 2 and join
    /// threshold 0. Dwell and join threshold are cast to uint when the search starts.
    /// </summary>
    private ClassifiedObjectSearchParams m_classifiedObjectSearchParameters = new ClassifiedObjectSearchParams
    {
      DetectionRegion = AnalyticsConfigurationOverlay.MaximumSizedRoi,
      Certainty = k_defaultCertainty,
      DwellTime = k_defaultDwellTime,
      JoinResults = true,
      JoinThreshold = k_defaultJoinTime
    };

    /// <summary>
    /// The pixel join threshold is passed through TimeSpan.FromSeconds, so the default of 5 means
    /// joining within 5 seconds.
    /// </summary>
    private PixelSearchParams m_pixelSearchParameters = new PixelSearchParams
    {
      Threshold = k_defaultThreshold,
      JoinThreshold = k_defaultJoinThreshold
    };

    /// <summary>
    /// Seeded once from the global overlay flag. After that it is a local toggle, and
    /// UpdateOverlays_ applies it only in pixel mode.
    /// </summary>
    private bool m_bShowMotionActivity = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.MotionActivityOverlay);
    /// <summary>
    /// Holds the parameters of the most recently started search. It is set just before the search
    /// call.
    /// </summary>
    private SearchParams m_previousSearchParameters;

    #endregion

    #region properties

    public FeatureVector FeatureVector
    {
      get
      {
        return m_featureVector;
      }
      set
      {
        m_featureVector = value;
      }
    }

    private bool ShowHighlightOnly
    {
      get
      {
        // Returns true when the highlighted-detections-only overlay flag is on, so the value
        // passed to the image panel matches the setting's flag.
        return GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.HighlightedDetectionsOnlyOverlay);
      }
    }

    public MotionSearchModes SupportedSearchModes
    {
      get
      {
        return m_supportedSearchModes;
      }
      set
      {
        SetValue_(ref m_supportedSearchModes, value, () => SupportedSearchModes);
      }
    }

    public ImageOverlayTypes Overlays
    {
      get
      {
        return GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays;
      }
    }

    /// <summary>
    /// Setting this reapplies the overlays right away, so the image panel shows or hides motion
    /// activity without waiting for another event.
    /// </summary>
    public bool ShowMotionActivity
    {
      get
      {
        return m_bShowMotionActivity;
      }

      set
      {
        SetValue_(ref m_bShowMotionActivity, value, () => ShowMotionActivity);
        UpdateOverlays_();
      }
    }

    public MotionSearchModes SelectedSearchMode
    {
      get
      {
        return m_selectedSearchMode;
      }
      // The new value is stored before UpdateOverlays_ runs, because UpdateOverlays_ reads
      // m_selectedSearchMode. Switching modes also drops the selected result and resets zoom to a
      // default ZoomState_t.
      set
      {
        SetValue_(ref m_selectedSearchMode, value, () => SelectedSearchMode);
        UpdateOverlays_();
        SelectedSearchResult = null;
        GuiManager.Instance.GetStateManager().SetZoomState(default(ZoomState_t));
      }
    }

    public ObservableCollection<ObjectTypeNode> ObjectTypes
    {
      get
      {
        return m_objectTypes;
      }
      set
      {
        SetValue_(ref m_objectTypes, value, "ObjectTypes");
      }
    }

    public ClassifiedObjectSearchParams ClassifiedObjectSearchParameters
    {
      get
      {
        return m_classifiedObjectSearchParameters;
      }
      set
      {
        SetValue_(ref m_classifiedObjectSearchParameters, value, () => ClassifiedObjectSearchParameters);
      }
    }

    public PixelSearchParams PixelSearchParameters
    {
      get
      {
        return m_pixelSearchParameters;
      }
      set
      {
        SetValue_(ref m_pixelSearchParameters, value, () => PixelSearchParameters);
      }
    }

    public SearchParams PreviousSearchParameters
    {
      get
      {
        return m_previousSearchParameters;
      }
      set
      {
        SetValue_(ref m_previousSearchParameters, value, () => PreviousSearchParameters);
      }
    }

    public override FrameworkElement TabContent
    {
      get
      {
        return m_ui;
      }
    }

    #endregion

    /// <summary>
    /// MakeObjectTypeMenu_ returns early when no device is checked, so ObjectTypes may stay unset
    /// until the checked objects change.
    /// </summary>
    public PixelSearchPanel(EagleCs.TimeRange? selection = null): base(selection)
    {
      MakeObjectTypeMenu_();

      Text = Localization.GetString("SearchPanelPixelTitle");
      SearchContext = ExportEntryPoint.eExportSearchResult;
      Category = DataTrackingCategories.eSearchTab;

      m_ui = new PixelSearchPanelUI();
      // The XAML view binds to this panel's properties, such as the modes, parameters and object
      // types.
      m_ui.DataContext = this;

      // This initial setup runs only when the panel is the concrete ImagePanel type. Highlights
      // are cleared and detection boxes are forced on, whatever the mode.
      ImagePanel.ImagePanel imagePanel = GetImagePanel_() as ImagePanel.ImagePanel;
      if (imagePanel != null)
      {
        imagePanel.SetHighlightedObjectIds(null);
        imagePanel.ShowOnlyHighlightedDetectionBoxes(ShowHighlightOnly);
        imagePanel.ForceDetectionBoxRendering = true;
        imagePanel.PostCodingProcessingEnabled = false;
      }
      (GuiManager.Instance as GuiManagerBase).ClientSettingsManager.OverlaysChanged += UpdateOverlays_;
    }

    /// <summary>
    /// Unsubscribes the handler added in the constructor before base disposal, so overlay changes
    /// stop calling into this panel.
    /// </summary>
    public override void Dispose()
    {
      (GuiManager.Instance as GuiManagerBase).ClientSettingsManager.OverlaysChanged -= UpdateOverlays_;
      base.Dispose();
    }

    /// <summary>
    /// Starts from the global overlay flags. In pixel mode it clears highlights and sets or clears
    /// the motion activity bit from the local toggle. For example, if the global flags include
    /// MotionActivityOverlay and ShowMotionActivity is false, that bit is removed. In classified
    /// mode the global flags pass through unchanged.
    /// </summary>
    private void UpdateOverlays_()
    {
      IImagePanel imagePanel = GetImagePanel_();
      if (imagePanel != null)
      {
        ImageOverlayTypes overlayTypes = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays;
        if (m_selectedSearchMode == MotionSearchModes.Pixel)
        {
          imagePanel.SetHighlightedObjectIds(null);
          if (m_bShowMotionActivity)
          {
            overlayTypes |= ImageOverlayTypes.MotionActivityOverlay;
          }
          else
          {
            overlayTypes &= ~ImageOverlayTypes.MotionActivityOverlay;
          }
        }

        // Detection boxes are force-rendered only in classified-object mode.
        imagePanel.ForceDetectionBoxRendering = m_selectedSearchMode == MotionSearchModes.ClassifiedObject;
        imagePanel.Overlays = overlayTypes;
        imagePanel.ShowOnlyHighlightedDetectionBoxes(ShowHighlightOnly);
      }
    }

    private void SetPixelSearchMode_()
    {
      SelectedSearchMode = MotionSearchModes.Pixel;
    }
    
    private void SetClassifiedObjectSearchMode_()
    {
      SelectedSearchMode = MotionSearchModes.ClassifiedObject;
    }

    /// <summary>
    /// Needs at least one checked object. It takes the first DeviceGid anywhere in CheckedObjects,
    /// which may not be the first item, and does nothing if there is none.
    /// </summary>
    protected override void OnSearch_()
    {
      if (CheckedObjects == null || !CheckedObjects.Any())
      {
        return;
      }

      DeviceGid setupDevice = CheckedObjects.OfType<DeviceGid>().FirstOrDefault();
      if (setupDevice == null)
      {
        return;
      }

      // Clears the selection before new results arrive, so the old highlight does not carry over.
      SelectedSearchResult = null;

      if (SelectedSearchMode == MotionSearchModes.Pixel)
      {
        SearchPixel_(setupDevice);
      }
      else if (SelectedSearchMode == MotionSearchModes.ClassifiedObject)
      {
        SearchClassifiedObject_(setupDevice);
      }
    }

    /// <summary>
    /// Without a feature vector it returns before touching PreviousSearchParameters.
    /// </summary>
    private void SearchPixel_(DeviceGid device)
    {
      if (m_featureVector == null)
      {
        return;
      }

      PreviousSearchParameters = PixelSearchParameters.Clone();

      // The threshold is passed as-is, the join threshold as seconds, and the time window comes
      // from TimeRange.
      m_searchVC.StartPixelSearch(device,
        FeatureVector,
        PixelSearchParameters.Threshold, 
        TimeSpan.FromSeconds(PixelSearchParameters.JoinThreshold),
        TimeRange.StartTime,
        TimeRange.EndTime);
    }

    /// <summary>
    /// Turns the checked entries of the object-type menu into class and subclass flag sets. Each
    /// known class or subclass is switched on only if it appears among the checked types, and
    /// anything not checked is explicitly set false.
    /// </summary>
    private void SearchClassifiedObject_(DeviceGid device)
    {
      var smartRoi = new Roi { AnalyticRegion = ClassifiedObjectSearchParameters.DetectionRegion };
      // Flattens the checked types of every top-level node, then splits them by enum type into
      // classes and subclasses.
      var querryObjects = m_objectTypes.SelectMany((objectTypeNode) => objectTypeNode.GetCheckedTypes()).ToList();
      var allClasses = querryObjects.OfType<DetectionClass>().ToList();
      var allSubClasses = querryObjects.OfType<DetectionSubclass>().ToList();
      var detectionClasses = new DetectionClasses();
      detectionClasses.Set(DetectionClass.eClass_Person, allClasses.Contains(DetectionClass.eClass_Person));
      detectionClasses.Set(DetectionClass.eClass_Vehicle, allClasses.Contains(DetectionClass.eClass_Vehicle));

      var detectionSubclass = new DetectionSubclasses();
      detectionSubclass.Set(DetectionSubclass.eSubclass_CivilianVehicle_Bicycle, allSubClasses.Contains(DetectionSubclass.eSubclass_CivilianVehicle_Bicycle));
      detectionSubclass.Set(DetectionSubclass.eSubclass_CivilianVehicle_Car, allSubClasses.Contains(DetectionSubclass.eSubclass_CivilianVehicle_Car));
      detectionSubclass.Set(DetectionSubclass.eSubclass_CivilianVehicle_Motorcycle, allSubClasses.Contains(DetectionSubclass.eSubclass_CivilianVehicle_Motorcycle));
      detectionSubclass.Set(DetectionSubclass.eSubclass_CivilianVehicle_Boat, allSubClasses.Contains(DetectionSubclass.eSubclass_CivilianVehicle_Boat));
      detectionSubclass.Set(DetectionSubclass.eSubclass_CivilianVehicle_Truck, allSubClasses.Contains(DetectionSubclass.eSubclass_CivilianVehicle_Truck));
      detectionSubclass.Set(DetectionSubclass.eSubclass_CommercialVehicle_Bus, allSubClasses.Contains(DetectionSubclass.eSubclass_CommercialVehicle_Bus));

      PreviousSearchParameters = ClassifiedObjectSearchParameters.Clone();
      // DwellTime and JoinThreshold are cast to uint for this call.
      m_searchVC.StartDetectionBoxSearch(device, TimeRange.StartTime, TimeRange.EndTime, smartRoi.AnalyticRegion,
        (uint)ClassifiedObjectSearchParameters.DwellTime, ClassifiedObjectSearchParameters.Certainty,
        detectionClasses, detectionSubclass, ClassifiedObjectSearchParameters.JoinResults, (uint)ClassifiedObjectSearchParameters.JoinThreshold);
    }

    /// <summary>
    /// Always refreshes the timeline highlight. A single detection contributes its one ObjId, and a
    /// summary contributes all its ObjectIds. Any other non-null result type, such as a pixel
    /// result, yields an empty map, which clears existing highlights. A null result leaves
    /// highlights untouched.
    /// </summary>
    protected override void OnSearchResultChanged_()
    {
      SetTimelineHighlight_(true);  

      if (SelectedSearchResult != null)
      {
        var detecionBoxIds = new List<uint>();
        if (SelectedSearchResult.Type == SearchResultType.ClassifiedObject)
        {
          var detectionBox = SelectedSearchResult as SearchResultDetectionBox;
          if (detectionBox != null)
          {
            detecionBoxIds.Add(detectionBox.ObjId);
          }
        }
        else if (SelectedSearchResult.Type == SearchResultType.ClassifiedObjectSummary)
        {
          var detectionSummary = SelectedSearchResult as SearchResultDetectionBoxSummary;
          if (detectionSummary != null)
          {
            detecionBoxIds.AddRange(detectionSummary.ObjectIds);
          }
        }

        IImagePanel imagePanel = GetImagePanel_();
        if (imagePanel != null)
        {
          // Keys are box ids, so a repeated id collapses to one entry, and every highlighted box
          // is drawn white.
          var detecionBoxes = new Dictionary<uint, ClassifiedObjectBoundingBoxColor>();
          foreach (var detectionBox in detecionBoxIds)
          {
            detecionBoxes[detectionBox] = ClassifiedObjectBoundingBoxColor.eWhite;
          }
          imagePanel.SetHighlightedObjectIds(detecionBoxes);
        }
      }
    }

    /// <summary>
    /// Needs the first checked object to be a DeviceGid; otherwise modes and menu keep their
    /// previous values.
    /// </summary>
    protected override void OnCheckedObjectsChanged_()
    {
      if (CheckedObjects == null || CheckedObjects.Count == 0)
      {
        return;
      }

      DeviceGid device = CheckedObjects[0] as DeviceGid;
      if (device == null)
      {
        return;
      }

      // Resetting to Pixel discards modes that a previously checked device enabled.
      SupportedSearchModes = MotionSearchModes.Pixel;
      IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer(device.ToServerGid);
      // An unknown server is treated as supporting classified search, the same as a server with
      // the SmartBoxes cap.
      if (server == null)
      {
        SupportedSearchModes |= MotionSearchModes.ClassifiedObject;
      }
      else if (server.Caps[ServerCap.SmartBoxes])
      {
        SupportedSearchModes |= MotionSearchModes.ClassifiedObject;
      }

      // Classified mode is selected only when it is supported and the device also has the
      // SmartMotion analytic cap. For example, a SmartBoxes server with a device lacking
      // SmartMotion lists classified mode as supported but selects Pixel.
      if ((SupportedSearchModes & MotionSearchModes.ClassifiedObject) > 0 &&
        DeviceOps.HasAnalyticsCap(device, SetupAnalyticCaps.eSetupAnalytic_SmartMotion))
      {
        SelectedSearchMode = MotionSearchModes.ClassifiedObject;
      }
      else
      {
        SelectedSearchMode = MotionSearchModes.Pixel;
      }

      MakeObjectTypeMenu_();
    }

    /// <summary>
    /// Builds the menu from the comma-separated validValues of the ClassFilter parameter. Values
    /// are matched exactly, with no trimming, and unknown values are skipped. For example,
    /// "Human:Face,Vehicle:Car,Vehicle:Bus" gives a Person node and a Vehicle node with Car and Bus
    /// children. It returns false only when validValues is null or empty. If every value is
    /// unknown, it returns true with an empty menu.
    /// </summary>
    private bool MakeObjectTypeMenuFromRuleDescription_(SetupAnalyticRuleDescription smartMotionRuleDesc)
    {
      var param = smartMotionRuleDesc.parameters.FirstOrDefault((item) => item.Key.Equals("ClassFilter")).Value;
      if (!string.IsNullOrEmpty(param.validValues))
      {
        var validValues = param.validValues.Split(',');

        var subclassNodes = new List<ObjectTypeNode>();
        bool isHuman = false;
        bool isVehicle = false;
        foreach (var validValue in validValues)
        {
          if (validValue.Equals("Human"))
          {
            isHuman = true;
          }
          else if (validValue.Equals("Human:Face"))
          {
            isHuman = true;
          }
          else if (validValue.Equals("Human:Body"))
          {
            isHuman = true;
          }
          else if (validValue.Equals("Vehicle"))
          {
            isVehicle = true;
          }
          else if (validValue.Equals("Vehicle:Bicycle"))
          {
            isVehicle = true;
            subclassNodes.Add(new ObjectTypeNode(DetectionSubclass.eSubclass_CivilianVehicle_Bicycle));
          }
          else if (validValue.Equals("Vehicle:Car"))
          {
            isVehicle = true;
            subclassNodes.Add(new ObjectTypeNode(DetectionSubclass.eSubclass_CivilianVehicle_Car));
          }
          else if (validValue.Equals("Vehicle:Motorcycle"))
          {
            isVehicle = true;
            subclassNodes.Add(new ObjectTypeNode(DetectionSubclass.eSubclass_CivilianVehicle_Motorcycle));
          }
          else if (validValue.Equals("Vehicle:Bus"))
          {
            isVehicle = true;
            subclassNodes.Add(new ObjectTypeNode(DetectionSubclass.eSubclass_CommercialVehicle_Bus));
          }
          else if (validValue.Equals("Vehicle:Truck"))
          {
            isVehicle = true;
            subclassNodes.Add(new ObjectTypeNode(DetectionSubclass.eSubclass_CivilianVehicle_Truck));
          }
          else if (validValue.Equals("Vehicle:Boat"))
          {
            isVehicle = true;
            subclassNodes.Add(new ObjectTypeNode(DetectionSubclass.eSubclass_CivilianVehicle_Boat));
          }
        }

        // Person comes before Vehicle. Vehicle subclasses keep the order they appeared in, and a
        // value listed twice adds two child nodes.
        var objecttypes = new List<ObjectTypeNode>();
        if (isHuman)
        {
          objecttypes.Add(new ObjectTypeNode(DetectionClass.eClass_Person));
        }
        if (isVehicle)
        {
          objecttypes.Add(new ObjectTypeNode(DetectionClass.eClass_Vehicle, subclassNodes.ToArray()));
        }

        ObjectTypes = new ObservableCollection<ObjectTypeNode>(objecttypes);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Requires the first checked object to be a device. It falls back to the default menu when the
    /// device has no SmartMotion rule description or the description yields no valid values.
    /// </summary>
    private void MakeObjectTypeMenu_()
    {
      if (CheckedObjects == null ||
        CheckedObjects.Count == 0 ||
        (!(CheckedObjects[0] is DeviceGid device)))
      {
        return;
      }

      var smartMotionRuleDesc = DeviceOps.GetRuleDescription(device, "tavg:SmartMotion");
      if (!smartMotionRuleDesc.HasValue || !MakeObjectTypeMenuFromRuleDescription_(smartMotionRuleDesc.Value))
      {
        MakeDefaultClassMenu_();
      }
    }

    /// <summary>
    /// Two top-level nodes with no subclass children, so classified searches can then filter only
    /// by person and vehicle.
    /// </summary>
    private void MakeDefaultClassMenu_()
    {
      ObjectTypes = new ObservableCollection<ObjectTypeNode>
          {
            new ObjectTypeNode(DetectionClass.eClass_Person),
            new ObjectTypeNode(DetectionClass.eClass_Vehicle)
          };
    }

    /// <summary>
    /// After the base class handles the sync change, the image panel is told that playback changed
    /// so it can refresh.
    /// </summary>
    protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
    {
      base.OnGlobalSyncChanged_(bIsGloballySynced);
      IImagePanel imagePanel = GetImagePanel_();
      if (imagePanel != null)
      {
        imagePanel.PlaybackChanged();
      }
    }
  }
}
