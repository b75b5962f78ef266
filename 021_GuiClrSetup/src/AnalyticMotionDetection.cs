/*
 * Drives a device setup page for motion detection in up to three modes: pixel masks or a feature
 * vector stored under /Camera/MotionMask, motion-region polygons under /Analytics/MotionRegions,
 * and classified-object detection using an ROI and an event configuration under the server's
 * /Analytics paths. OnSelectObject_ works out the device's capabilities and supported modes and
 * attaches directory proxies. Each proxy then raises AttributeChanged with a "val" or "def" key.
 * The handlers deserialize the value into fields, push it into the overlays and raise property
 * notifications for the bound view. Edits set the *Modified flags or ForceChangesPending, and
 * OnCommit_ serializes the modified state back through the same proxies. The ROI and the event
 * configuration can arrive in either order, so each handler checks the other's loaded flag before
 * finishing the load. Dispose detaches the handlers.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Configs;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.ImagePanel;
using GuiClr.Iotas;
using GuiClr.Res;
using String = System.String;

#endregion

namespace GuiClr.Setup
  {
  /// <summary>
  /// Exposes mask, region and event state as bindable properties and dependency properties. Through
  /// IAnalyticMotionDetection, the region overlay gets a back-reference (set in
  /// DeserializeMotionRegions_) so it can report edits through MotionRegionsChanged.
  /// </summary>
  public class AnalyticMotionDetection : AnalyticSetupPage, IAnalyticMotionDetection
    {
    #region Static variables

    private static readonly Logger sr_logger = new Logger("GuiClr.Setup.AnalyticMotionDetection");

    /// <summary>
    /// All three validity properties share IsImagePanelValidChanged_, so flipping any of them
    /// recomputes PageState. They default to false, so once a linked device is set, the selected
    /// mode's page stays NotLoaded until its image panel reports valid.
    /// </summary>
    public static readonly DependencyProperty IsClassifiedObjectMotionImagePanelValidProperty = DependencyProperty.Register(
      "IsClassifiedObjectMotionImagePanelValid",
      typeof(bool),
      typeof(AnalyticMotionDetection),
      new UIPropertyMetadata(false, IsImagePanelValidChanged_));

    public static readonly DependencyProperty IsMotionRegionImagePanelValidProperty = DependencyProperty.Register(
      "IsMotionRegionImagePanelValid",
      typeof(bool),
      typeof(AnalyticMotionDetection),
      new UIPropertyMetadata(false, IsImagePanelValidChanged_));

    public static readonly DependencyProperty IsPixelMotionImagePanelValidProperty = DependencyProperty.Register(
      "IsPixelMotionImagePanelValid",
      typeof(bool),
      typeof(AnalyticMotionDetection),
      new UIPropertyMetadata(false, IsImagePanelValidChanged_));

    /// <summary>
    /// Defaults to null. The region and config-options handlers return early while it is unset, so
    /// region data is only loaded once the view has supplied an overlay.
    /// </summary>
    public static readonly DependencyProperty MotionRegionsOverlayProperty =
      DependencyProperty.Register("MotionRegionsOverlay",
                                  typeof(MotionRegionsOverlay),
                                  typeof(AnalyticMotionDetection),
                                  new UIPropertyMetadata(null));

    /// <summary>
    /// Used by the rod commands, and as the source of DefaultRoi in LoadEventConfiguration_ when
    /// the event configuration carries no ROI.
    /// </summary>
    public static readonly DependencyProperty OverlayProperty = DependencyProperty.Register(
      "Overlay", typeof(AnalyticsConfigurationOverlay), typeof(AnalyticMotionDetection),
      new UIPropertyMetadata(null));

    /// <summary>
    /// The change callback copies each new region into EventConfiguration.Roi, so the overlay and
    /// the event configuration keep pointing at the same region.
    /// </summary>
    public static readonly DependencyProperty OverlayRegionProperty = DependencyProperty.Register(
      "OverlayRegion", typeof(AnalyticRegion), typeof(AnalyticMotionDetection),
      new FrameworkPropertyMetadata(null, OverlayRegionChangedCallback_));

    #endregion

    #region Instance variables

    private double m_motionFeatureVectorAmount;
    /// <summary>
    /// Base ROI name written on commit. UpdateRoiName_ then appends the camera suffix to it.
    /// </summary>
    private const string k_analyticMotionDefaultName = "Galrarel_Motion_Roi";
    /// <summary>
    /// Sensitivity and threshold given to each new include item. Exclude items are built without
    /// these values.
    /// </summary>
    private const float k_defaultSensitivity = 0.9f;
    private const float k_defaultThreshold = 0.1f;
    private const string k_eventPath = "/Analytics/MotionEvent";
    /// <summary>
    /// Upper bound returned by Confidence. It is also the value used when sensitivity cannot be
    /// turned into a ratio.
    /// </summary>
    private const double k_maxConfidence = 1.0;
    private const string k_motionMaskPath = "/Camera/MotionMask";
    private const string k_regionsConfigOptionsPath = "/Analytics/MotionRegionsConfigOptions";
    private const string k_regionsPath = "/Analytics/MotionRegions";
    private const string k_roiPath = "/Analytics/MotionRoi";
    /// <summary>
    /// Starting rectangle for every newly added include or exclude item (x 0.25, y 0.25, width
    /// 0.25, height 0.25). Several new items therefore sit on top of each other until they are
    /// moved.
    /// </summary>
    private Rect k_defaultRect = new Rect(0.25, 0.25, 0.25, 0.25);
    /// <summary>
    /// Set through MotionRegionsChanged. OnCommit_ checks it to decide whether the regions are
    /// rebuilt and serialized.
    /// </summary>
    private bool m_bIsMotionDetecctionRegionsModified;
    private DeviceGid m_device;
    private EventConfig m_eventConfiguration;
    /// <summary>
    /// Once set, later "val" notifications on the event proxy are ignored, so the event
    /// configuration is deserialized at most once per page instance.
    /// </summary>
    private bool m_eventLoaded;
    private FeatureVector m_featureVector;
    private IotaExtended m_iotaExtendedEvent;
    private IotaExtended m_iotaExtendedRegions;
    private IotaExtended m_iotaExtendedRegionsConfigOptions;
    private IotaExtended m_iotaExtendedRoi;
    private IotaParameterProxy m_iotaParamProxyEvent;
    private IotaParameterProxy m_iotaParamProxyRegions;
    private IotaParameterProxy m_iotaParamProxyRegionsConfigOptions;
    private IotaParameterProxy m_iotaParamProxyRoi;
    private bool m_isAnalyticRegionModified;
    private bool m_isAnalyticEventModified;
    /// <summary>
    /// Both maps are keyed by item name and given a name Comparison. The Update*RectLabels_ methods
    /// rewrite the names to sequential labels and rebuild the keys to match.
    /// </summary>
    private ObservableMap<string, MaskItem> m_excludeMaskItems = new ObservableMap<string, MaskItem>();
    private ObservableMap<string, MaskItem> m_includeMaskItems = new ObservableMap<string, MaskItem>();
    private DeviceGid m_linkedDevice;
    /// <summary>
    /// One-shot guard for LoadMaskData_. OnRestoreDefaults_ clears it so the next directory value
    /// is loaded again.
    /// </summary>
    private bool m_maskLoaded;
    private SetupMotionCaps m_motionCaps;
    private FeatureVector m_motionFeatureVector;
    private IotaParameterProxy m_motionMaskDirectoryProxy;
    private MotionMaskRect m_motionMaskRect;
    /// <summary>
    /// The limits stay at Int32.MaxValue until a mask rect has been loaded, so the add checks never
    /// fire before then. After loading, they are replaced by the mask's own limits.
    /// </summary>
    private int m_maxExcludeRect = Int32.MaxValue;
    private int m_maxIncludeRect = Int32.MaxValue;
    private int m_maxRectsTotal = Int32.MaxValue;
    /// <summary>
    /// PTZ entity of the linked root. It is kept current through a single EntityInfoChanged
    /// subscription managed by OnPtzEntityInfoChanged_.
    /// </summary>
    private EntityInfoPtz m_ptzInfo;
    private MotionRegionList m_regions;
    private MotionRegionsConfigOptions m_regionsConfigOptions;
    /// <summary>
    /// Set only after the options have been deserialized into an existing overlay. While it is
    /// false, each new "val" retries the load.
    /// </summary>
    private bool m_regionsConfigOptionsLoaded;
    private bool m_regionsLoaded;
    private Roi m_roi;
    private bool m_roiLoaded;
    private MaskItem m_selectedExcludeMaskItem;
    private MaskItem m_selectedIncludeMaskItem;
    private MotionDetectionModes m_selectedMotionMode;
    private SerializationContext m_serializationContext;
    /// <summary>
    /// Accumulated with |= in OnSelectObject_ and never cleared there.
    /// </summary>
    private MotionDetectionModes m_supportedMotionModes;
    private ObservableCollection<ObjectTypeNode> m_objectTypes;

    #endregion

    #region Constructors

    /// <summary>
    /// The Apply, Cancel, Ok and RestoreDefaults buttons set here may be changed later by
    /// SelectedMotionMode. m_regions starts as an empty list so UpdateMotionRegions can clear and
    /// refill it even if no regions were ever read.
    /// </summary>
    public AnalyticMotionDetection() : base(true)
      {
      SetupButtons = SetupButtonType.Apply | SetupButtonType.Cancel | SetupButtonType.Ok | SetupButtonType.RestoreDefaults;
      m_includeMaskItems.Comparison = delegate(MaskItem r1, MaskItem r2) { return (r1.Name.CompareTo(r2.Name)); };
      m_excludeMaskItems.Comparison = delegate(MaskItem r1, MaskItem r2) { return (r1.Name.CompareTo(r2.Name)); };
      m_regions = new MotionRegionList();
      SetupCommands_();
      }

    #endregion

    #region Static methods

    /// <summary>
    /// Registers the page with its localized title, icon and category. OnSetupAvailabilityChanged_
    /// decides for which selections the page is offered.
    /// </summary>
    public static ISetupPageInfo Info
      {
      get
        {
        return new SetupPageInfo<AnalyticMotionDetection>(
          Localization.GetString("MotionDetectionSetupText"),
          ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsMotion"), Localization.GetString("SetupCategoryDeviceAnalytics"),
          OnSetupAvailabilityChanged_);
        }
      }

    /// <summary>
    /// Offers the page only for a non-root device gid, with uniform server versions and
    /// EditGeneralSettings on the root device. If the root reports ClientSideMotionAvailable, the
    /// answer depends only on the multi-head check. Otherwise any pixel, region or
    /// classified-object cap, or server-side analytics, makes the page available.
    /// </summary>
    protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
      {
      if (info.gid.Type != GidType.Device)
        {
        return (false);
        }

      if (info.mixedServerVersions)
        {
        return (false);
        }
      var deviceGid = info.gid as DeviceGid;
      if (deviceGid.IsRoot)
        {
        return (false);
        }

      if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.EditGeneralSettings, deviceGid.ToRootDeviceGid))
        {
        return (false);
        }
      var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
      if (rootInfo != null && rootInfo.SetupInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.ClientSideMotionAvailable))
        {
        //camera seems to be geminizable, so disable this object until we figure out how to handle the 
        // motion configuration on these devices
        if (DeviceOps.IsMultiHead(deviceGid, GuiManager.Instance.SystemCatalog))
          {
          return (false);
          }

        return (true);
        }

      // For example, caps holding only GlobalSensitivity, with no server-side analytics, make
      // every term below false, and the page is hidden.
      var motionCaps = GetMotionSetupCaps_(deviceGid);

      return motionCaps.HasFlag(SetupMotionCaps.Motion)
             || motionCaps.HasFlag(SetupMotionCaps.MotionRegions)
             || motionCaps.HasFlag(SetupMotionCaps.MotionRegionsSingle)
             || motionCaps.HasFlag(SetupMotionCaps.MotionRegionsModify)
             || motionCaps.HasFlag(SetupMotionCaps.ClassifiedObject)
             || DeviceOps.IsServerSideAnalyticsAvailable(deviceGid, null);
      }

    /// <summary>
    /// Prefers caps carried by the camera entity itself. A missing entity, a non-camera entity, a
    /// failed cast or an entity without MotionCaps all fall back to the root device's caps.
    /// </summary>
    private static SetupMotionCaps GetMotionSetupCaps_(DeviceGid pId)
      {
      // Get device specific setup caps
      var entityInfo = GuiManager.Instance.SystemCatalog.GetEntity(pId);
      if (entityInfo == null)
        {
        //may occur if the camera disconnects after we enter the setup window
        return GetRootMotionSetupCaps_(pId);
        }

      switch (entityInfo.EntityType)
        {
        case EntityInfoType.Camera:
          var ci = entityInfo as EntityInfoCamera;

          if (ci == null)
            {
            sr_logger.Error($"Cam Entity {pId} of type camera but can't cast, returning root setup caps");
            return GetRootMotionSetupCaps_(pId);
            }
          if (ci.MotionCaps.HasValue)
            {
            sr_logger.Info($"Cam Entity {pId} has camera specific motion setup caps of {ci.MotionCaps.Value}");
            return ci.MotionCaps.Value;
            }

          // Motion Caps were not updated for this device. Defaulting to root device setup caps.
          sr_logger.Debug($"Cam Entity {pId} using root motion setup caps");
          return GetRootMotionSetupCaps_(pId);
        default:
          // Wrong device type
          sr_logger.Debug($"Entity {pId} using root motion setup caps");
          return GetRootMotionSetupCaps_(pId);
        }
      }

    /// <summary>
    /// Yields 0 (no flags) when the root is not in the catalog, which callers treat as no motion
    /// support.
    /// </summary>
    private static SetupMotionCaps GetRootMotionSetupCaps_(DeviceGid pId)
      {
      IRootInfo rootInfo;
      SetupMotionCaps motionCaps = 0;

      rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(pId);
      if (rootInfo != null)
        {
        motionCaps = rootInfo.SetupInfo.MotionCaps;
        }

      return (motionCaps);
      }

    /// <summary>
    /// Runs for all three validity properties, so PageState always reflects the currently selected
    /// mode's panel through DeterminePageState_.
    /// </summary>
    private static void IsImagePanelValidChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
      {
      var analyticMotionDetection = (AnalyticMotionDetection)dependencyObject;
      if (analyticMotionDetection != null)
        {
        analyticMotionDetection.PageState = analyticMotionDetection.DeterminePageState_();
        }
      }

    /// <summary>
    /// Fires only when the value actually changes. LoadEventConfiguration_ assigns OverlayRegion
    /// from the same ROI, so this write normally stores back the region the ROI already holds.
    /// </summary>
    private static void OverlayRegionChangedCallback_(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
      var pixelChange = (AnalyticMotionDetection)d;
      AnalyticROI paroi = (AnalyticROI)e.NewValue;

      if (pixelChange.EventConfiguration != null && pixelChange.EventConfiguration.Roi != null)
        {
        pixelChange.EventConfiguration.Roi.AnalyticRegion = paroi;
        }
      }

    #endregion

    #region Instance methods

    /// <summary>
    /// Checks the per-type limit first, then the combined limit. For example, with a total limit of
    /// 4 and three include items plus one exclude item, the total-limit message is shown and
    /// nothing is added.
    /// </summary>
    private void AddExcludeMaskItem_()
      {
      if (m_excludeMaskItems.Count >= m_maxExcludeRect)
        {
        DialogManager.ShowModalMessageBox(
          Localization.GetString("MotionDetectionMaxIncludeRectsError"),
          Localization.GetString("MainWindowTitle"),
          DialogManager.Buttons.Ok,
          DialogManager.Icon.Warning);
        return;
        }

      if (m_includeMaskItems.Count + m_excludeMaskItems.Count >= m_maxRectsTotal)
        {
        DialogManager.ShowModalMessageBox(
          Localization.GetString("MotionDetectionMaxTotalRectsError"),
          Localization.GetString("MainWindowTitle"),
          DialogManager.Buttons.Ok,
          DialogManager.Icon.Warning);
        return;
        }

      // Labelled with count + 1, so with two existing exclude items the new one gets label 3.
      // UpdateExcludeRectLabels_ renumbers afterwards anyway.
      var maskItem = new MaskItem(
        MaskItemType.Exclude,
        String.Format(Localization.GetString("MotionDetectionExcludeItemLabel"), m_excludeMaskItems.Count + 1),
        k_defaultRect);

      // The item is stored before it is subscribed and selected. Selecting it clears the include
      // selection, and the save pushes the new mask to the directory at once.
      m_excludeMaskItems[maskItem.Name] = maskItem;
      m_excludeMaskItems[maskItem.Name].ValueChanged += OnMaskItemChanged_;
      SelectedExcludeMaskItem = maskItem;
      UpdateExcludeRectLabels_();
      SaveMotionMaskRect_();
      }

    /// <summary>
    /// Same flow as AddExcludeMaskItem_, except that include items also get the default sensitivity
    /// and threshold.
    /// </summary>
    private void AddIncludeMaskItem_()
      {
      if (m_includeMaskItems.Count >= m_maxIncludeRect)
        {
        DialogManager.ShowModalMessageBox(
          Localization.GetString("MotionDetectionMaxIncludeRectsError"),
          Localization.GetString("MainWindowTitle"),
          DialogManager.Buttons.Ok,
          DialogManager.Icon.Warning);
        return;
        }

      if (m_includeMaskItems.Count + m_excludeMaskItems.Count >= m_maxRectsTotal)
        {
        DialogManager.ShowModalMessageBox(
          Localization.GetString("MotionDetectionMaxTotalRectsError"),
          Localization.GetString("MainWindowTitle"),
          DialogManager.Buttons.Ok,
          DialogManager.Icon.Warning);
        return;
        }

      var maskItem = new MaskItem(
        MaskItemType.Include,
        String.Format(Localization.GetString("MotionDetectionIncludeItemLabel"), m_includeMaskItems.Count + 1),
        k_defaultRect, k_defaultSensitivity, k_defaultThreshold);

      m_includeMaskItems[maskItem.Name] = maskItem;
      m_includeMaskItems[maskItem.Name].ValueChanged += OnMaskItemChanged_;
      SelectedIncludeMaskItem = maskItem;
      UpdateIncludeRectLabels_();
      SaveMotionMaskRect_();
      }

    /// <summary>
    /// The overlay does the geometry. Raising the region-modified flag is what makes OnCommit_
    /// serialize the ROI later.
    /// </summary>
    private void AddRod_()
      {
      if (Overlay != null)
        {
        Overlay.AddRod();
        IsAnalyticRegionModified = true;
        }
      }

    /// <summary>
    /// A null input yields an empty MotionRegion, not an exception. Otherwise the name, sensitivity
    /// and armed state are copied, and the polygon is rebuilt through Region.GenerateRegion.
    /// </summary>
    private MotionRegion ConvertRegion_(MotionDetectionROI region)
      {
      if (region == null)
        {
        sr_logger.Warning("Convert region failed: null region passed");
        return (new MotionRegion());
        }

      AnalyticROI aRegion = region.ROI;
      MotionRegion mRegion = new MotionRegion();
      mRegion.Name = region.Name;
      mRegion.Poly = Region.GenerateRegion(aRegion.Polygon);
      mRegion.Sensitivity = region.Sensitivity;
      mRegion.Armed = region.Armed;
      return (mRegion);
      }

    /// <summary>
    /// Replaces m_regions with the list read from the extended iota's stream. Only regions that
    /// pass VerifyMotionRegion_ are loaded onto the overlay, which callers must have checked is
    /// non-null. An empty or unreadable list is logged as an error, and the overlay is left without
    /// a back-reference.
    /// </summary>
    private void DeserializeMotionRegions_()
      {
      if (m_iotaParamProxyRegions == null)
        {
        return;
        }

      if (!(m_iotaParamProxyRegions.Value is IotaExtended))
        {
        return;
        }

      m_iotaExtendedRegions = m_iotaParamProxyRegions.Value as IotaExtended;
      if (m_iotaExtendedRegions == null)
        {
        return;
        }

      Stream stream = m_iotaExtendedRegions.Value;
      m_regions = Serializer.Deserialize<MotionRegionList>(stream, m_serializationContext);

      if (m_regions != null && m_regions.MotionRegions.Any())
        {
        foreach (var motionRegion in m_regions.MotionRegions)
          {
          if (VerifyMotionRegion_(motionRegion))
            {
            MotionRegionsOverlay.LoadRegion(motionRegion.AnalyticRegion);
            }
          }

        MotionRegionsOverlay.AnalyticMotionDetection = this;
        }
      else
        {
        sr_logger.Error("Failed to load Analytic Motion Detection ROI for device " + Device.DeviceIdString);
        }
      }

    /// <summary>
    /// Handler for FeatureVector.Changed. Reassigning the same instance is a no-op in the setter,
    /// so this mainly writes the updated vector back to the mask directory.
    /// </summary>
    private void FeatureVectorUpdated_(FeatureVector updatedFeatureVector)
      {
      FeatureVector = updatedFeatureVector;
      UpdateFeatureVectorEntry_();
      }

    /// <summary>
    /// Ignores null. Uses the configuration's own ROI region when present, otherwise the overlay's
    /// default ROI, which requires Overlay to be set. Then it rebuilds the object-type menu and
    /// notifies every property derived from the configuration.
    /// </summary>
    private void LoadEventConfiguration_(EventConfig config)
      {
      if (config == null)
        {
        return;
        }

      m_eventConfiguration = config;

      if (config.Roi != null)
        {
        OverlayRegion = config.Roi.AnalyticRegion;
        }
      else
        {
        OverlayRegion = Overlay.DefaultRoi;
        }

      MakeObjectTypeMenu_();

      RaisePropertyChanged_(() => EventConfiguration);
      RaisePropertyChanged_(() => OverlayRegion);
      RaisePropertyChanged_(() => Sensitivity);
      RaisePropertyChanged_(() => Confidence);
      RaisePropertyChanged_(() => DetectionTime);
      RaisePropertyChanged_(() => IsAnalyticRegionLoaded);
      RaisePropertyChanged_(() => MaximumSensitivity);
      RaisePropertyChanged_(() => MinimumSensitivity);
      RaisePropertyChanged_(() => SelectedObjectTypes);
      RaisePropertyChanged_(() => SelectedObjectSubtypes);
      }

    /// <summary>
    /// Accepts only string iotas. If deserialization returns null, the current FeatureVector is
    /// kept unchanged.
    /// </summary>
    private void LoadFeatureVector_(Iota iotaToLoad)
      {
      if (iotaToLoad == null)
        {
        return;
        }

      if (iotaToLoad.Type != IotaType.String)
        {
        return;
        }

      FeatureVector features = FeatureVector.Deserialize(((IotaString)iotaToLoad).Value);

      if (features == null)
        {
        return;
        }

      FeatureVector = features;
      }

    /// <summary>
    /// The caps decide which loader reads the value: Motion reads a feature vector, and the region,
    /// global-sensitivity or mask-cell caps read a mask rect. Both can run on the same value.
    /// m_maskLoaded is set even if a loader rejects the value, so a failed first load is not
    /// retried until defaults are restored.
    /// </summary>
    private void LoadMaskData_(Iota pNewValue)
      {
      if (m_maskLoaded)
        {
        return;
        }

      if (m_motionCaps.HasFlag(SetupMotionCaps.Motion))
        {
        //load feature vector
        LoadFeatureVector_(pNewValue);
        m_maskLoaded = true;
        }
      if (m_motionCaps.HasFlag(SetupMotionCaps.MotionRegions) || m_motionCaps.HasFlag(SetupMotionCaps.GlobalSensitivity) || m_motionCaps.HasFlag(SetupMotionCaps.MotionMaskCell))
        {
        //load motion mask rect
        LoadMotionMaskRect_(pNewValue);
        m_maskLoaded = true;
        }
      }

    /// <summary>
    /// Both maps and both selections are cleared before parsing, so an unreadable string leaves the
    /// page with empty lists. After a successful parse the items are re-keyed, subscribed and
    /// renumbered, and the include/exclude limits are taken from the mask.
    /// </summary>
    private void LoadMotionMaskRect_(Iota iotaToLoad)
      {
      if (iotaToLoad == null)
        {
        return;
        }

      if (iotaToLoad.Type != IotaType.String)
        {
        return;
        }

      IotaString iotaString = (IotaString)iotaToLoad;

      m_includeMaskItems.Clear();
      m_excludeMaskItems.Clear();
      m_selectedIncludeMaskItem = null;
      m_selectedExcludeMaskItem = null;

      MotionMaskRect mmr = MotionMaskRect.Deserialize(iotaString.Value);
      if (mmr == null)
        {
        return;
        }

      foreach (var includeRect in mmr.IncludeRects)
        {
        m_includeMaskItems[includeRect.Name] = includeRect;
        m_includeMaskItems[includeRect.Name].ValueChanged += OnMaskItemChanged_;
        }
      UpdateIncludeRectLabels_();

      foreach (var excludeRect in mmr.ExcludeRects)
        {
        m_excludeMaskItems[excludeRect.Name] = excludeRect;
        m_excludeMaskItems[excludeRect.Name].ValueChanged += OnMaskItemChanged_;
        }
      UpdateExcludeRectLabels_();

      // The setter only notifies when the instance changes, but the ValueChanged subscription is
      // added on every load.
      MotionMaskRect = mmr;
      MotionMaskRect.ValueChanged += OnMotionMaskRectOnValueChanged_;

      // A limit of 0 disables that list through IncludeRectsEnabled or ExcludeRectsEnabled.
      m_maxIncludeRect = mmr.GetMaxIncludeRect();
      m_maxExcludeRect = mmr.GetMaxExcludeRect();
      m_maxRectsTotal = mmr.GetMaxTotalRect();

      RaisePropertyChanged_(() => IncludeRectsEnabled);
      RaisePropertyChanged_("MaxIncludeRects");
      RaisePropertyChanged_(() => IncludeMaskItems);
      RaisePropertyChanged_(() => ExcludeRects);
      RaisePropertyChanged_(() => ExcludeRectsEnabled);
      RaisePropertyChanged_(() => ExcludeMaskItems);
      RaisePropertyChanged_(() => SelectedIncludeMaskItem);
      RaisePropertyChanged_(() => SelectedExcludeMaskItem);
      RaisePropertyChanged_(() => SelectedMaskItem);
      }

    private void MotionMaskRectChanged_(MotionMaskRect motionMaskRect)
      {
      SaveMotionMaskRect_();
      }

    /// <summary>
    /// Only the first "val" is processed. The configuration becomes visible only if the ROI has
    /// already loaded; otherwise OnRoiValueChanged_ finishes the load when the ROI arrives. A "def"
    /// notification clears the proxy's default value.
    /// </summary>
    private void OnEventValueChanged_(string key, Iota newValue)
      {
      if (key == "val" && !m_eventLoaded)
        {
        if (m_iotaParamProxyEvent == null)
          {
          return;
          }

        if (!(m_iotaParamProxyEvent.Value is IotaExtended))
          {
          return;
          }

        m_iotaExtendedEvent = m_iotaParamProxyEvent.Value as IotaExtended;

        var eventConfig = Serializer.Deserialize<EventConfig>(m_iotaExtendedEvent.Value, m_serializationContext);

        if (eventConfig != null)
          {
          m_eventConfiguration = eventConfig;
          m_eventLoaded = true;

          // The ROI is attached before LoadEventConfiguration_ runs, so the overlay region is
          // taken from the server ROI and not from the overlay default.
          if (m_roi != null && m_roiLoaded)
            {
            m_eventConfiguration.Roi = m_roi;
            LoadEventConfiguration_(eventConfig);
            }
          }
        else
          {
          sr_logger.Error("Failed to load Analytic Motion Detection configuration for device " + Device.DeviceIdString);
          }
        }

      if (key == "def" && m_iotaParamProxyEvent != null)
        {
        m_iotaParamProxyEvent.DefaultValue = null;
        }
      }

    /// <summary>
    /// This overload only flags pending changes. The MaskItem overload below persists the mask
    /// instead.
    /// </summary>
    private void OnMaskItemChanged_(object sender)
      {
      ForceChangesPending = true;
      }

    private void OnMaskItemChanged_(MaskItem maskItem)
      {
      SaveMotionMaskRect_();
      }

    /// <summary>
    /// Unlike the other handlers, a "def" notification stores the new default on the proxy instead
    /// of clearing it.
    /// </summary>
    private void OnMotionMaskDirectoryProxyAttributeChanged_(string pKey, Iota pNewValue)
      {
      if (pKey == "val")
        {
        LoadMaskData_(pNewValue);
        }
      else if (pKey == "def")
        {
        m_motionMaskDirectoryProxy.DefaultValue = pNewValue;
        }
      }

    private void OnMotionMaskRectOnValueChanged_(MotionMaskRect motionMaskRect)
      {
      SaveMotionMaskRect_();
      }

    /// <summary>
    /// Swaps the catalog subscription from the old PTZ entity to the new one, so only the current
    /// entity is watched. Passing a non-PTZ entity or null stops the tracking. The lock-dependent
    /// properties and button states are refreshed each time.
    /// </summary>
    private void OnPtzEntityInfoChanged_(IEntityInfo entityInfo)
      {
      if (m_ptzInfo != null)
        {
        GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] -= OnPtzEntityInfoChanged_;
        }

      m_ptzInfo = entityInfo as EntityInfoPtz;

      if (m_ptzInfo != null)
        {
        GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] += OnPtzEntityInfoChanged_;
        }

      RaisePropertyChanged_(() => IsPtzHomeDevice);
      RaisePropertyChanged_(() => IsPtzLockedByOtherUser);
      UpdateButtonStates_();
      }

    /// <summary>
    /// The loaded flag is set only after the options reach an existing overlay, so a "val" that
    /// arrives before the overlay is retried on the next notification.
    /// </summary>
    private void OnRegionsConfigOptionsValueChanged_(string key, Iota newValue)
      {
      if (key == "val" && !m_regionsConfigOptionsLoaded)
        {
        if (m_iotaParamProxyRegionsConfigOptions == null)
          {
          return;
          }

        if (!(m_iotaParamProxyRegionsConfigOptions.Value is IotaExtended))
          {
          return;
          }

        m_iotaExtendedRegionsConfigOptions = m_iotaParamProxyRegionsConfigOptions.Value as IotaExtended;

        if (m_iotaExtendedRegionsConfigOptions == null)
          {
          return;
          }

        if (MotionRegionsOverlay == null)
          {
          return;
          }

        Stream stream = m_iotaExtendedRegionsConfigOptions.Value;
        m_regionsConfigOptions = Serializer.Deserialize<MotionRegionsConfigOptions>(stream, m_serializationContext);
        MotionRegionsOverlay.LoadRegionsConfigOptions(m_regionsConfigOptions);
        m_regionsConfigOptionsLoaded = true;
        RaisePropertyChanged_(() => IsMotionDetectionRegionsConfigOptionsLoaded);
        }

      if (key == "def" && m_iotaParamProxyRegions != null)
        {
        m_iotaParamProxyRegions.DefaultValue = null;
        }
      }

    /// <summary>
    /// The first "val" only deserializes. Later values reset the overlay, deserialize again and
    /// reload it, then clear ForceChangesPending because the overlay now matches the directory.
    /// </summary>
    private void OnRegionsValueChanged_(string key, Iota newValue)
      {
      if (key == "val")
        {
        if (MotionRegionsOverlay == null)
          {
          return;
          }

        if (m_regionsLoaded == false)
          {
          DeserializeMotionRegions_();
          m_regionsLoaded = true;
          RaisePropertyChanged_(() => IsMotionDetectionRegionsLoaded);
          }
        else
          {
          // Reset the regions on the overlay, deserialize from the iota and reload the regions from the directory value.
          MotionRegionsOverlay.ResetRegions();
          DeserializeMotionRegions_();
          MotionRegionsOverlay.LoadRegions();
          ForceChangesPending = false;
          }
        }

      if (key == "def" && m_iotaParamProxyRegions != null)
        {
        m_iotaParamProxyRegions.DefaultValue = null;
        }
      }

    /// <summary>
    /// The ROI name gets its camera suffix as soon as it is read. If the event configuration loaded
    /// first, the ROI is attached to it and the configuration is loaded here.
    /// </summary>
    private void OnRoiValueChanged_(string key, Iota newValue)
      {
      if (key == "val" && !m_roiLoaded)
        {
        if (m_iotaParamProxyRoi == null)
          {
          return;
          }

        if (!(m_iotaParamProxyRoi.Value is IotaExtended))
          {
          return;
          }

        m_iotaExtendedRoi = m_iotaParamProxyRoi.Value as IotaExtended;

        Stream stream = m_iotaExtendedRoi.Value;
        m_roi = Serializer.Deserialize<Roi>(stream, m_serializationContext);

        if (m_roi != null)
          {
          UpdateRoiName_(m_roi);
          m_roiLoaded = true;

          if (m_eventConfiguration != null && m_eventLoaded)
            {
            m_eventConfiguration.Roi = m_roi;
            LoadEventConfiguration_(m_eventConfiguration);
            }
          }
        else
          {
          sr_logger.Error("Failed to load Analytic Motion Detection ROI for device " + Device.DeviceIdString);
          }
        }
      if (key == "def" && m_iotaParamProxyRoi != null)
        {
        m_iotaParamProxyRoi.DefaultValue = null;
        }
      }

    /// <summary>
    /// Remaining items are renumbered after removal: removing label 2 of three makes the old label
    /// 3 become label 2. The selection is cleared even when the name was not found in the map.
    /// </summary>
    private void RemoveExcludeMaskItem_()
      {
      if (SelectedExcludeMaskItem == null)
        {
        return;
        }

      MaskItem removeRect;
      if (m_excludeMaskItems.TryGetValue(SelectedExcludeMaskItem.Name, out removeRect))
        {
        m_excludeMaskItems[removeRect.Name].ValueChanged -= OnMaskItemChanged_;
        m_excludeMaskItems.Remove(SelectedExcludeMaskItem.Name);
        UpdateExcludeRectLabels_();
        SaveMotionMaskRect_();
        }
      m_selectedExcludeMaskItem = null;

      RaisePropertyChanged_(() => SelectedIncludeMaskItem);
      RaisePropertyChanged_(() => SelectedExcludeMaskItem);
      RaisePropertyChanged_(() => SelectedMaskItem);
      RaisePropertyChanged_(() => IncludeRects);
      RaisePropertyChanged_(() => ExcludeRects);
      }

    private void RemoveIncludeMaskItem_()
      {
      if (SelectedIncludeMaskItem == null)
        {
        return;
        }

      MaskItem removeRect;
      if (m_includeMaskItems.TryGetValue(SelectedIncludeMaskItem.Name, out removeRect))
        {
        m_includeMaskItems[removeRect.Name].ValueChanged -= OnMaskItemChanged_;
        m_includeMaskItems.Remove(SelectedIncludeMaskItem.Name);
        UpdateIncludeRectLabels_();
        SaveMotionMaskRect_();
        }
      m_selectedIncludeMaskItem = null;

      RaisePropertyChanged_(() => SelectedIncludeMaskItem);
      RaisePropertyChanged_(() => SelectedExcludeMaskItem);
      RaisePropertyChanged_(() => SelectedMaskItem);
      RaisePropertyChanged_(() => IncludeRects);
      RaisePropertyChanged_(() => ExcludeRects);
      }

    private void RemoveRod_()
      {
      if (Overlay != null)
        {
        Overlay.DeleteSelectedRod();
        IsAnalyticRegionModified = true;
        }
      }

    /// <summary>
    /// Lets the overlay replace the current ROI with a new one and marks the region as modified for
    /// commit.
    /// </summary>
    private void ResetRoi_()
      {
      if (Overlay != null)
        {
        Overlay.LoadNewRegion();
        IsAnalyticRegionModified = true;
        }
      }

    /// <summary>
    /// No-op until a mask rect has been loaded. Copies the current map contents into the mask
    /// before serializing, and writing the proxy Value sends the string to the directory.
    /// </summary>
    private void SaveMotionMaskRect_()
      {
      if (MotionMaskRect == null)
        {
        return;
        }

      MotionMaskRect.IncludeRects = IncludeMaskItems.ToList();
      MotionMaskRect.ExcludeRects = ExcludeMaskItems.ToList();

      var serialized = MotionMaskRect.Serialize(MotionMaskRect);
      if (m_motionMaskDirectoryProxy == null)
        {
        return;
        }

      var maskRectValue = new IotaString(serialized);
      m_motionMaskDirectoryProxy.Value = maskRectValue;
      }

    /// <summary>
    /// Relies on m_iotaExtendedEvent and the event proxy, which are set only when
    /// OnEventValueChanged_ has processed a value.
    /// </summary>
    private void SerializeEventConfiguration_()
      {
      Stream serializedEventConfiguration = new MemoryStream();

      Serializer.SerializeAll(serializedEventConfiguration, m_eventConfiguration, m_serializationContext);
      m_iotaExtendedEvent.Value = serializedEventConfiguration;
      m_iotaParamProxyEvent.Value = m_iotaExtendedEvent;
      }

    /// <summary>
    /// Writes only when the regions iota was read earlier. Otherwise it logs a warning and nothing
    /// is sent.
    /// </summary>
    private void SerializeMotionRegions_()
      {
      if (m_iotaExtendedRegions != null)
        {
        Stream serializedRegions = new MemoryStream();

        Serializer.SerializeAll(serializedRegions, m_regions, m_serializationContext);

        m_iotaExtendedRegions.Value = serializedRegions;
        m_iotaParamProxyRegions.Value = m_iotaExtendedRegions;
        }
      else
        {
        sr_logger.Warning(String.Format("Analytics/MotionRegions directory value for device {0} does not exist", Device.DeviceIdString));
        }
      }

    /// <summary>
    /// Needs m_iotaExtendedRoi from OnRoiValueChanged_. OnCommit_ checks it is non-null before
    /// calling.
    /// </summary>
    private void SerializeRoi_()
      {
      Stream serializedRoi = new MemoryStream();
      Serializer.SerializeAll(serializedRoi, m_roi, m_serializationContext);

      m_iotaExtendedRoi.Value = serializedRoi;
      m_iotaParamProxyRoi.Value = m_iotaExtendedRoi;
      }

    /// <summary>
    /// Builds the zoom actions and the three rod commands with localized labels and icons. Each
    /// command forwards to a method that acts only when Overlay is set.
    /// </summary>
    private void SetupCommands_()
      {
      ZoomModeActions = new ZoomModeActions();

      AddRodCommand = new Command(AddRod_, null, null, null, null, Localization.GetString("AnalyticMotionDetectionImagePanelAddRod"),
        ResourceLoader.GetSvgSource("SvgIconsPixelToolsAddExclusionArea"));

      ClearRodCommand = new Command(RemoveRod_, null, null, null, null, Localization.GetString("AnalyticMotionDetectionImagePanelRemoveRod"),
        ResourceLoader.GetSvgSource("SvgIconsPixelToolsClearExclusionArea"));

      ResetRodCommand = new Command(ResetRoi_, null, null, null, null, Localization.GetString("AnalyticMotionDetectionImagePanelResetRoi"),
        ResourceLoader.GetSvgSource("SvgIconsPixelToolsResetExclusionArea"));
      }

    /// <summary>
    /// Labels follow the map's current order, e.g. three items become labels 1, 2 and 3. Because
    /// the keys are the names, the map is cleared and refilled under the new names after renaming.
    /// </summary>
    private void UpdateExcludeRectLabels_()
      {
      var newExcludeMaskItems = new List<MaskItem>();
      int excludeRectCount = m_excludeMaskItems.Count;
      for (int i = 0; i < excludeRectCount; i++)
        {
        var mi = m_excludeMaskItems[i];
        mi.Name = String.Format(Localization.GetString("MotionDetectionExcludeItemLabel"), i + 1);
        newExcludeMaskItems.Add(mi);
        }

      m_excludeMaskItems.Clear();
      foreach (var maskItem in newExcludeMaskItems)
        {
        m_excludeMaskItems[maskItem.Name] = maskItem;
        }

      RaisePropertyChanged_(() => ExcludeMaskItems);
      RaisePropertyChanged_(() => ExcludeRects);
      RaisePropertyChanged_(() => SelectedMaskItem);
      }

    /// <summary>
    /// Writes to the same mask directory entry that SaveMotionMaskRect_ uses. Which format is
    /// written depends on which data the caps loaded.
    /// </summary>
    private void UpdateFeatureVectorEntry_()
      {
      if (FeatureVector == null)
        {
        return;
        }

      string serialized = FeatureVector.Serialize(FeatureVector);

      if (m_motionMaskDirectoryProxy == null)
        {
        return;
        }

      var value = new IotaString(serialized);

      m_motionMaskDirectoryProxy.Value = value;
      }

    private void UpdateIncludeRectLabels_()
      {
      var newIncludeMaskItems = new List<MaskItem>();
      int includeRectCount = m_includeMaskItems.Count;

      for (int i = 0; i < includeRectCount; i++)
        {
        var mi = m_includeMaskItems[i];
        mi.Name = String.Format(Localization.GetString("MotionDetectionIncludeItemLabel"), i + 1);
        newIncludeMaskItems.Add(mi);
        }

      m_includeMaskItems.Clear();
      foreach (var maskItem in newIncludeMaskItems)
        {
        m_includeMaskItems[maskItem.Name] = maskItem;
        }

      RaisePropertyChanged_(() => IncludeMaskItems);
      RaisePropertyChanged_(() => IncludeRects);
      RaisePropertyChanged_(() => SelectedMaskItem);
      }

    /// <summary>
    /// The ROI name gets an underscore and the last character of the camera id. For example,
    /// "Galrarel_Motion_Roi" on "x.cam2" becomes "Galrarel_Motion_Roi_2".
    /// </summary>
    private void UpdateRoiName_(Roi roi)
      {
      if (roi == null)
        {
        return;
        }

      // Ids ending in ".ana" are mapped to ".cam" first, and the suffix is the id's last
      // character. The Contains test keeps repeated calls from appending it twice, e.g.
      // "Galrarel_Motion_Roi_2" stays as it is.
      string expectedDevice = Device.DeviceIdString.Replace(".ana", ".cam");

      if (expectedDevice.Contains(".cam"))
        {
        if (roi.Name != null)
          {
          string suffix = expectedDevice.Substring(expectedDevice.Length - 1, 1);
          if (!roi.Name.Contains("_" + suffix))
            {
            roi.Name = roi.Name + "_" + suffix;
            }
          }
        }
      }

    /// <summary>
    /// Rejects regions with no polygon points or an empty name, and logs each rejection.
    /// </summary>
    private bool VerifyMotionRegion_(MotionRegion region)
      {
      if (region.Poly.Points.Count == 0 || region.Name.Equals(""))
        {
        sr_logger.Warning("Motion Region rule rejected for device " + Device.DeviceIdString);
        return (false);
        }
      return (true);
      }

    /// <summary>
    /// HashSet.Add returns false for a repeated name, so two regions both named "A" give false, and
    /// OnCommit_ stops with a warning.
    /// </summary>
    private bool VerifyRegionNames_()
      {
      HashSet<string> names = new HashSet<string>();
      foreach (var region in m_regions.MotionRegions)
        {
        if (!names.Add(region.Name))
          {
          return (false);
          }
        }

      return (true);
      }

    /// <summary>
    /// Reads the checked state of each class and subtype from the event configuration's bitmasks.
    /// It then builds the menu from the comma-separated valid values of the "ClassFilter"
    /// parameter. Returns false when there is no event configuration or no valid values, and the
    /// caller then falls back to the default menu.
    /// </summary>
    private bool MakeObjectTypeMenuFromRuleDescription_(SetupAnalyticRuleDescription smartMotionRuleDesc)
      {
      bool humanClassSelected, vehicleClassSelected, bicyclingSelected, motorcyclingSelected, carSelected, boatSelected, truckSelected, busSelected;

      if (m_eventConfiguration != null)
        {
        humanClassSelected = (((int)(m_eventConfiguration.ObjectTypes) & (int)AnalyticObjectTypes.Human) > 0);
        vehicleClassSelected = (((int)(m_eventConfiguration.ObjectTypes) & (int)AnalyticObjectTypes.Vehicle) > 0);

        bicyclingSelected = (((int)(m_eventConfiguration.ObjectSubtypes) & (int)AnalyticObjectSubtypes.VehicleBicycling) != 0);
        motorcyclingSelected = (((int)(m_eventConfiguration.ObjectSubtypes) & (int)AnalyticObjectSubtypes.VehicleMotorcycling) != 0);
        carSelected = (((int)(m_eventConfiguration.ObjectSubtypes) & (int)AnalyticObjectSubtypes.VehicleCar) != 0);
        boatSelected = (((int)(m_eventConfiguration.ObjectSubtypes) & (int)AnalyticObjectSubtypes.VehicleBoat) != 0);
        truckSelected = (((int)(m_eventConfiguration.ObjectSubtypes) & (int)AnalyticObjectSubtypes.VehicleTruck) != 0);
        busSelected = (((int)(m_eventConfiguration.ObjectSubtypes) & (int)AnalyticObjectSubtypes.VehicleBus) != 0);

        var classFilter = smartMotionRuleDesc.parameters.FirstOrDefault(param => param.Key.Equals("ClassFilter")).Value;

        if (!String.IsNullOrEmpty(classFilter.validValues))
          {
          // Values must match exactly because no whitespace is trimmed, and unrecognized values
          // are skipped. For example, "Human,Vehicle:Car" yields a Human node and a Vehicle node
          // with a single Car child.
          var classFilterList = classFilter.validValues.Split(',');

          var objectSubtypes = new List<ObjectTypeNode>();
          bool humanAndSubtypeIsSelected = false;
          bool vehicleAndSubtypeIsSelected = false;

          foreach (var validValue in classFilterList)
            {
            if (validValue.Equals("Human"))
              {
              humanAndSubtypeIsSelected = true;
              }
            else if (validValue.Equals("Human:Face"))
              {
              humanAndSubtypeIsSelected = true;
              }
            else if (validValue.Equals("Human:Body"))
              {
              humanAndSubtypeIsSelected = true;
              }
            else if (validValue.Equals("Vehicle"))
              {
              vehicleAndSubtypeIsSelected = true;
              }
            else if (validValue.Equals("Vehicle:Bicycle"))
              {
              vehicleAndSubtypeIsSelected = true;
              objectSubtypes.Add(new ObjectTypeNode(DetectionSubclass.BicyclingType, bicyclingSelected));
              }
            else if (validValue.Equals("Vehicle:Car"))
              {
              vehicleAndSubtypeIsSelected = true;
              objectSubtypes.Add(new ObjectTypeNode(DetectionSubclass.CarType, carSelected));
              }
            else if (validValue.Equals("Vehicle:Motorcycle"))
              {
              vehicleAndSubtypeIsSelected = true;
              objectSubtypes.Add(new ObjectTypeNode(DetectionSubclass.MotorcyclingType, motorcyclingSelected));
              }
            else if (validValue.Equals("Vehicle:Bus"))
              {
              vehicleAndSubtypeIsSelected = true;
              objectSubtypes.Add(new ObjectTypeNode(DetectionSubclass.BusType, busSelected));
              }
            else if (validValue.Equals("Vehicle:Truck"))
              {
              vehicleAndSubtypeIsSelected = true;
              objectSubtypes.Add(new ObjectTypeNode(DetectionSubclass.TruckType, truckSelected));
              }
            else if (validValue.Equals("Vehicle:Boat"))
              {
              vehicleAndSubtypeIsSelected = true;
              objectSubtypes.Add(new ObjectTypeNode(DetectionSubclass.BoatType, boatSelected));
              }
            }

          // Human is added before Vehicle. Vehicle carries only the subtypes that appeared in the
          // filter, and a plain "Vehicle" entry gives it no children.
          var objectTypeNodes = new List<ObjectTypeNode>();
          if (humanAndSubtypeIsSelected)
            {
            objectTypeNodes.Add(new ObjectTypeNode(DetectionClass.HumanType, humanClassSelected));
            }
          if (vehicleAndSubtypeIsSelected)
            {
            objectTypeNodes.Add(new ObjectTypeNode(DetectionClass.VehicleType, vehicleClassSelected, objectSubtypes.ToArray()));
            }
          ObjectTypes = new ObservableCollection<ObjectTypeNode>(objectTypeNodes);

          return (true);
          }
        }
      return (false);
      }

    /// <summary>
    /// The filtered menu is used only when the device has a "tavg:SmartMotion" rule description and
    /// the subtype configuration setting is enabled.
    /// </summary>
    private void MakeObjectTypeMenu_()
      {
      var smartMotionRuleDesc = DeviceOps.GetRuleDescription(Device, "tavg:SmartMotion");
      if (smartMotionRuleDesc != null && GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.AllowSubTypeConfiguration))
        {
        if (MakeObjectTypeMenuFromRuleDescription_((SetupAnalyticRuleDescription)smartMotionRuleDesc) == false)
          {
          MakeDefaultClassMenu_();
          }
        }
      else
        {
        MakeDefaultClassMenu_();
        }
      }

    /// <summary>
    /// Builds two nodes without subtypes. With no event configuration, ObjectTypes is left as it
    /// was.
    /// </summary>
    private void MakeDefaultClassMenu_()
      {
      if (m_eventConfiguration != null)
        {
        var humanClassSelected = (((int)(m_eventConfiguration.ObjectTypes) & (int)AnalyticObjectTypes.Human) > 0);
        var vehicleClassSelected = (((int)(m_eventConfiguration.ObjectTypes) & (int)AnalyticObjectTypes.Vehicle) > 0);

        ObjectTypes = new ObservableCollection<ObjectTypeNode>
                        {
                        new ObjectTypeNode(DetectionClass.HumanType, humanClassSelected),
                        new ObjectTypeNode(DetectionClass.VehicleType, vehicleClassSelected)
                        };
        }
      }

    /// <summary>
    /// Rebuilds both bitmasks from scratch on any node change, so they always mirror the tree. For
    /// example, checking only Car under Vehicle sets VehicleCar in ObjectSubtypes and leaves every
    /// other subtype bit cleared.
    /// </summary>
    private void OnObjectTypeNodeChanged_(object sender, PropertyChangedEventArgs e)
      {
      m_eventConfiguration.ObjectTypes = AnalyticObjectTypes.Nothing;
      if (IsClassSelected_(DetectionClass.HumanType))
        {
        m_eventConfiguration.ObjectTypes |= AnalyticObjectTypes.Human;
        }
      if (IsClassSelected_(DetectionClass.VehicleType))
        {
        m_eventConfiguration.ObjectTypes |= AnalyticObjectTypes.Vehicle;
        }

      m_eventConfiguration.ObjectSubtypes = AnalyticObjectSubtypes.Nothing;
      if (IsSubclassSelected_(DetectionClass.VehicleType, DetectionSubclass.BicyclingType))
        {
        m_eventConfiguration.ObjectSubtypes |= AnalyticObjectSubtypes.VehicleBicycling;
        }
      if (IsSubclassSelected_(DetectionClass.VehicleType, DetectionSubclass.MotorcyclingType))
        {
        m_eventConfiguration.ObjectSubtypes |= AnalyticObjectSubtypes.VehicleMotorcycling;
        }
      if (IsSubclassSelected_(DetectionClass.VehicleType, DetectionSubclass.CarType))
        {
        m_eventConfiguration.ObjectSubtypes |= AnalyticObjectSubtypes.VehicleCar;
        }
      if (IsSubclassSelected_(DetectionClass.VehicleType, DetectionSubclass.BoatType))
        {
        m_eventConfiguration.ObjectSubtypes |= AnalyticObjectSubtypes.VehicleBoat;
        }
      if (IsSubclassSelected_(DetectionClass.VehicleType, DetectionSubclass.TruckType))
        {
        m_eventConfiguration.ObjectSubtypes |= AnalyticObjectSubtypes.VehicleTruck;
        }
      if (IsSubclassSelected_(DetectionClass.VehicleType, DetectionSubclass.BusType))
        {
        m_eventConfiguration.ObjectSubtypes |= AnalyticObjectSubtypes.VehicleBus;
        }

      IsAnalyticEventModified = true;

      RaisePropertyChanged_(() => SelectedObjectTypes);
      RaisePropertyChanged_(() => SelectedObjectSubtypes);
      }

    /// <summary>
    /// Flattens the checked types of every node and looks for the given class among them.
    /// </summary>
    private bool IsClassSelected_(DetectionClass detectionClass)
      {
      return ObjectTypes.SelectMany(objectTypeNode => objectTypeNode.GetCheckedTypes())
                        .OfType<DetectionClass>()
                        .Contains(detectionClass);
      }

    /// <summary>
    /// Looks up the class node, then its subtype child. Anything other than an IsChecked value of
    /// true counts as not selected.
    /// </summary>
    private bool IsSubclassSelected_(DetectionClass detectionClass, DetectionSubclass detectionSubclass)
      {
      var match = ObjectTypes.FirstOrDefault(objectTypeNode => objectTypeNode.Class == detectionClass);
      if (match != null)
        {
        var submatch = match.Subtypes.FirstOrDefault(objectTypeNode => objectTypeNode.Subclass == detectionSubclass);
        if (submatch != null)
          {
          return submatch.IsChecked == true;
          }
        }
      return false;
      }
    #endregion
    #region Properties

    public ICommand AddRodCommand { get; protected set; }

    public ICommand ClearRodCommand { get; protected set; }

    /// <summary>
    /// For example, Sensitivity 30 with MaximumSensitivity 100 gives 0.7. With analytics overlays
    /// off, no configuration, or a maximum of 0 (which would divide by zero), the result is 1.0.
    /// </summary>
    public double Confidence
      {
      get
        {
        //Confidence = 1 - Sensitivity / MaxSensitivity
        if ((GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays & ImageOverlayTypes.Analytics) == ImageOverlayTypes.Analytics
            && m_eventConfiguration != null)
          {
          int maxSensitivity = m_eventConfiguration.MaximumSensitivity;

          if (maxSensitivity != 0)
            {
            return k_maxConfidence - (double)m_eventConfiguration.Sensitivity / maxSensitivity;
            }
          }
        return k_maxConfidence;
        }
      }

    /// <summary>
    /// Without an event configuration the getter returns 0 and the setter does nothing.
    /// </summary>
    public int DetectionTime
      {
      get
        {
        if (m_eventConfiguration != null)
          {
          return (m_eventConfiguration.DetectionTime);
          }
        return 0;
        }
      set
        {
        if (m_eventConfiguration != null)
          {
          m_eventConfiguration.DetectionTime = value;
          IsAnalyticEventModified = true;
          }
        }
      }

    public EventConfig EventConfiguration
      {
      get
        {
        return (m_eventConfiguration);
        }
      set
        {
        m_eventConfiguration = value;
        RaisePropertyChanged_(() => EventConfiguration);
        }
      }

    public IEnumerable<MaskItem> ExcludeMaskItems
      {
      get { return (m_excludeMaskItems); }
      }

    /// <summary>
    /// Leaves out the selected item's rect, matched by name. With labels 1 to 3 and label 2
    /// selected, it returns the rects of 1 and 3. With no selection, it returns every rect.
    /// </summary>
    public IEnumerable<Rect> ExcludeRects
      {
      get
        {
        if (SelectedExcludeMaskItem != null)
          {
          ObservableMap<string, MaskItem> oldExcludeMaskItems = new ObservableMap<string, MaskItem>();
          oldExcludeMaskItems.Comparison = delegate (MaskItem r1, MaskItem r2) { return (r1.Name.CompareTo(r2.Name)); };

          foreach (var mItem in m_excludeMaskItems)
            {
            if (mItem.Name != SelectedExcludeMaskItem.Name)
              {
              oldExcludeMaskItems[mItem.Name] = mItem;
              }
            }
          return (oldExcludeMaskItems.Select(maskItem => maskItem.Rect).Cast<Rect>().ToList());
          }
        return (m_excludeMaskItems.Select(maskItem => maskItem.Rect).Cast<Rect>().ToList());
        }
      }

    /// <summary>
    /// True before a mask is loaded, because the limit starts at Int32.MaxValue.
    /// </summary>
    public bool ExcludeRectsEnabled
      {
      get { return (m_maxExcludeRect > 0); }
      }

    /// <summary>
    /// Setting the value writes the whole feature vector to the directory at once. With no vector
    /// loaded, the value is ignored.
    /// </summary>
    public float FeatureVectorSensitivity
      {
      get
        {
        if (m_featureVector != null)
          {
          return (m_featureVector.Sensitivity);
          }
        return 0;
        }
      set
        {
        if (m_featureVector != null)
          {
          m_featureVector.Sensitivity = value;
          RaisePropertyChanged_(() => FeatureVectorSensitivity);
          UpdateFeatureVectorEntry_();
          }
        }
      }

    /// <summary>
    /// Also notifies the string-named FeatureVectorMotionColor, so anything bound to it refreshes
    /// together with the threshold.
    /// </summary>
    public float FeatureVectorThreshold
      {
      get
        {
        if (m_featureVector != null)
          {
          return (m_featureVector.Threshold);
          }
        return 0;
        }
      set
        {
        if (m_featureVector != null)
          {
          m_featureVector.Threshold = value;
          RaisePropertyChanged_(() => FeatureVectorThreshold);
          RaisePropertyChanged_("FeatureVectorMotionColor");
          UpdateFeatureVectorEntry_();
          }
        }
      }

    public IEnumerable<MaskItem> IncludeMaskItems
      {
      get { return (m_includeMaskItems); }
      }

    public IEnumerable<Rect> IncludeRects
      {
      get
        {
        if (SelectedIncludeMaskItem != null)
          {
          ObservableMap<string, MaskItem> oldIncludeMaskItems = new ObservableMap<string, MaskItem>();
          oldIncludeMaskItems.Comparison = delegate (MaskItem r1, MaskItem r2) { return (r1.Name.CompareTo(r2.Name)); };

          foreach (var mItem in m_includeMaskItems)
            {
            if (mItem.Name != SelectedIncludeMaskItem.Name)
              {
              oldIncludeMaskItems[mItem.Name] = mItem;
              }
            }
          return (oldIncludeMaskItems.Select(maskItem => maskItem.Rect).Cast<Rect>().ToList());
          }
        return (m_includeMaskItems.Select(maskItem => maskItem.Rect).Cast<Rect>().ToList());
        }
      }

    public bool IncludeRectsEnabled
      {
      get { return (m_maxIncludeRect > 0); }
      }

    /// <summary>
    /// True when there is no linked device. Otherwise it is the selected mode's panel flag, and any
    /// other mode value, including none, counts as invalid.
    /// </summary>
    private bool IsImagePanelValid
      {
      get
        {
        bool imagePanelValid = true;

        if (LinkedDevice != null)
          {
          switch (SelectedMotionMode)
            {
            case MotionDetectionModes.Pixel:
              imagePanelValid = IsPixelMotionImagePanelValid;
              break;

            case MotionDetectionModes.ClassifiedObject:
              imagePanelValid = IsClassifiedObjectMotionImagePanelValid;
              break;

            case MotionDetectionModes.Motion:
              imagePanelValid = IsMotionRegionImagePanelValid;
              break;

            default:
              imagePanelValid = false;
              break;
            }
          }

        return (imagePanelValid);
        }
      }

    /// <summary>
    /// Setting true forces pending changes. Setting false does not clear ForceChangesPending.
    /// </summary>
    public bool IsAnalyticEventModified
      {
      get
        {
        return (m_isAnalyticEventModified);
        }
      set
        {
        m_isAnalyticEventModified = value;
        if (value)
          {
          ForceChangesPending = true;
          }
        }
      }

    /// <summary>
    /// Reports only that the ROI has loaded, independent of the event configuration.
    /// </summary>
    public bool IsAnalyticRegionLoaded
      {
      get
        {
        return (m_roiLoaded);
        }
      }

    public bool IsAnalyticRegionModified
      {
      get
        {
        return (m_isAnalyticRegionModified);
        }

      set
        {
        m_isAnalyticRegionModified = value;
        if (value)
          {
          ForceChangesPending = true;
          }
        }
      }

    public bool IsClassifiedObjectMotionImagePanelValid
      {
      get { return ((bool)GetValue(IsClassifiedObjectMotionImagePanelValidProperty)); }
      set { SetValue(IsClassifiedObjectMotionImagePanelValidProperty, value); }
      }

    public bool IsGlobalSensitivity
      {
      get { return (m_motionCaps.HasFlag(SetupMotionCaps.GlobalSensitivity)); }
      }

    public bool IsMotionDetectionRegionsConfigOptionsLoaded
      {
      get
        {
        return (m_regionsConfigOptionsLoaded);
        }
      }

    public bool IsMotionDetectionRegionsLoaded
      {
      get
        {
        return (m_regionsLoaded);
        }
      }

    public bool IsMotionDetectionRegionsModified
      {
      get
        {
        return (m_bIsMotionDetecctionRegionsModified);
        }

      set
        {
        m_bIsMotionDetecctionRegionsModified = value;
        if (value)
          {
          ForceChangesPending = true;
          }
        }
      }

    public bool IsMotionRegionImagePanelValid
      {
      get { return ((bool)GetValue(IsMotionRegionImagePanelValidProperty)); }
      set { SetValue(IsMotionRegionImagePanelValidProperty, value); }
      }

    public bool IsPixelMotionImagePanelValid
      {
      get { return ((bool)GetValue(IsPixelMotionImagePanelValidProperty)); }
      set { SetValue(IsPixelMotionImagePanelValidProperty, value); }
      }

    public bool IsPtzHomeDevice
      {
      get { return m_ptzInfo != null && m_ptzInfo.Capabilities.HasFlag(PtzCaps.AutoHoming); }
      }

    /// <summary>
    /// Checked only when the PTZ entity is locked and the classified-object mode is supported. It
    /// compares the login session returned for the PTZ cluster with the lock's controlling session.
    /// If either is missing, the page treats the lock as its own.
    /// </summary>
    public bool IsPtzLockedByOtherUser
      {
      get
        {
        bool isControlledByThisSession = true;
        if (m_ptzInfo != null && m_ptzInfo.IsLocked && SupportedMotionModes.HasFlag(MotionDetectionModes.ClassifiedObject))
          {
          var lockingLoginSessionGid = GuiManager.Instance.LoginManager.GetLoginSession(m_ptzInfo.Id.ToClusterGid);
          var controllingLoginSessionGid = m_ptzInfo.ControllingLockGid;

          if (controllingLoginSessionGid != null
              && lockingLoginSessionGid != null)
            {
            isControlledByThisSession = controllingLoginSessionGid == lockingLoginSessionGid;
            }
          }
        return !isControlledByThisSession;
        }
      }

    public DeviceGid LinkedDevice
      {
      get { return m_linkedDevice; }
      set { m_linkedDevice = value; }
      }

    /// <summary>
    /// A new Command wrapping OnMaskItemChanged_ is built on every read of this property.
    /// </summary>
    public Command MaskItemChangedCommand
      {
      get { return new Command(null, OnMaskItemChanged_, null); }
      }

    public int MaximumSensitivity
      {
      get
        {
        if (m_eventConfiguration != null)
          {
          return (m_eventConfiguration.MaximumSensitivity);
          }
        return 0;
        }
      }

    public int MinimumSensitivity
      {
      get
        {
        if (m_eventConfiguration != null)
          {
          return (m_eventConfiguration.MinimumSensitivity);
          }
        return 0;
        }
      }

    public SetupMotionCaps MotionCaps
      {
      get { return (m_motionCaps); }
      }

    /// <summary>
    /// The amount is recomputed against FeatureVector only when both vectors exist. Otherwise
    /// MotionFeatureVectorAmount keeps its previous value.
    /// </summary>
    public FeatureVector MotionFeatureVector
      {
      get
        {
        return (m_motionFeatureVector);
        }
      set
        {
        m_motionFeatureVector = value;

        if (m_featureVector != null && m_motionFeatureVector != null)
          {
          MotionFeatureVectorAmount = m_featureVector.GetMotionAmount(m_motionFeatureVector);
          }
        }
      }

    public double MotionFeatureVectorAmount
      {
      get { return (m_motionFeatureVectorAmount); }
      set
        {
        m_motionFeatureVectorAmount = value;
        RaisePropertyChanged_(() => MotionFeatureVectorAmount);
        }
      }

    public AnalyticsConfigurationOverlay Overlay
      {
      get { return ((AnalyticsConfigurationOverlay)GetValue(OverlayProperty)); }
      set { SetValue(OverlayProperty, value); }
      }

    public AnalyticRegion OverlayRegion
      {
      get { return (AnalyticRegion)GetValue(OverlayRegionProperty); }
      set { SetValue(OverlayRegionProperty, value); }
      }

    /// <summary>
    /// Detaches the handler from every node of the old tree, including subtypes, before attaching
    /// it to every node of the new tree. This way each node raises OnObjectTypeNodeChanged_ once.
    /// </summary>
    public ObservableCollection<ObjectTypeNode> ObjectTypes
      {
      get
        {
        return (m_objectTypes);
        }
      set
        {
        if (m_objectTypes != null)
          {
          foreach (var objectTypeNode in m_objectTypes)
            {
            foreach (var node in objectTypeNode.GetAllNodes())
              {
              node.PropertyChanged -= OnObjectTypeNodeChanged_;
              }
            }
          }

        SetValue_(ref m_objectTypes, value, nameof(ObjectTypes));

        foreach (var objectTypeNode in m_objectTypes)
          {
          foreach (var node in objectTypeNode.GetAllNodes())
            {
            node.PropertyChanged += OnObjectTypeNodeChanged_;
            }
          }
        }
      }

    public ICommand ResetRodCommand { get; protected set; }

    /// <summary>
    /// Null or the current item is ignored, so the selection cannot be cleared through this setter.
    /// Selecting an exclude item clears the include selection, so at most one item is selected
    /// across both lists.
    /// </summary>
    public MaskItem SelectedExcludeMaskItem
      {
      get { return (m_selectedExcludeMaskItem); }
      set
        {
        if (value != null && m_selectedExcludeMaskItem != value)
          {
          m_selectedExcludeMaskItem = value;
          m_excludeMaskItems[m_selectedExcludeMaskItem.Name] = m_selectedExcludeMaskItem;
          m_selectedIncludeMaskItem = null;

          RaisePropertyChanged_(() => SelectedIncludeMaskItem);
          RaisePropertyChanged_(() => SelectedExcludeMaskItem);
          RaisePropertyChanged_(() => SelectedMaskItem);
          RaisePropertyChanged_(() => IncludeRects);
          RaisePropertyChanged_(() => ExcludeRects);
          }
        }
      }

    public MaskItem SelectedIncludeMaskItem
      {
      get { return (m_selectedIncludeMaskItem); }
      set
        {
        if (value != null && m_selectedIncludeMaskItem != value)
          {
          m_selectedIncludeMaskItem = value;
          m_includeMaskItems[m_selectedIncludeMaskItem.Name] = m_selectedIncludeMaskItem;
          m_selectedExcludeMaskItem = null;

          RaisePropertyChanged_(() => SelectedIncludeMaskItem);
          RaisePropertyChanged_(() => SelectedExcludeMaskItem);
          RaisePropertyChanged_(() => SelectedMaskItem);
          RaisePropertyChanged_(() => IncludeRects);
          RaisePropertyChanged_(() => ExcludeRects);
          }
        }
      }

    /// <summary>
    /// The setter forwards to whichever list currently has a selection. With no selection, the
    /// assignment is ignored.
    /// </summary>
    public MaskItem SelectedMaskItem
      {
      get { return (SelectedIncludeMaskItem ?? SelectedExcludeMaskItem); }
      set
        {
        if (SelectedIncludeMaskItem != null)
          {
          SelectedIncludeMaskItem = value;
          }
        if (SelectedExcludeMaskItem != null)
          {
          SelectedExcludeMaskItem = value;
          }
        }
      }

    /// <summary>
    /// The classified-object and region modes drop the Cancel button. Pixel mode restores it and
    /// also leaves single-video zoom if it is active.
    /// </summary>
    public MotionDetectionModes SelectedMotionMode
      {
      get
        {
        return (m_selectedMotionMode);
        }
      set
        {
        m_selectedMotionMode = value;
        RaisePropertyChanged_(() => SelectedMotionMode);

        switch (m_selectedMotionMode)
          {
          case MotionDetectionModes.ClassifiedObject:
          case MotionDetectionModes.Motion:
            SetupButtons = SetupButtonType.Apply | SetupButtonType.Ok | SetupButtonType.RestoreDefaults;
            break;

          case MotionDetectionModes.Pixel:
            if(GuiManager.Instance.GetStateManager().GetZoomState() == ZoomState_t.SingleVideo)
            {
              GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Normal);
            }
            SetupButtons = SetupButtonType.Apply | SetupButtonType.Cancel | SetupButtonType.Ok | SetupButtonType.RestoreDefaults;
            break;
          }
        }
      }

    public AnalyticObjectTypes SelectedObjectTypes
      {
      get
        {
        if (m_eventConfiguration != null)
          {
          return (m_eventConfiguration.ObjectTypes);
          }
        return (AnalyticObjectTypes.Nothing);
        }
      }

    public AnalyticObjectSubtypes SelectedObjectSubtypes
      {
      get
        {
        if (m_eventConfiguration != null)
          {
          return (m_eventConfiguration.ObjectSubtypes);
          }
        return (AnalyticObjectSubtypes.Nothing);
        }
      }

    /// <summary>
    /// Confidence is derived from this value, so it is notified on every change.
    /// </summary>
    public int Sensitivity
      {
      get
        {
        if (m_eventConfiguration != null)
          {
          return (m_eventConfiguration.Sensitivity);
          }
        return 0;
        }
      set
        {
        if (m_eventConfiguration != null)
          {
          m_eventConfiguration.Sensitivity = value;
          IsAnalyticEventModified = true;
          RaisePropertyChanged_(() => Confidence);
          }
        }
      }

    public MotionDetectionModes SupportedMotionModes
      {
      get { return m_supportedMotionModes; }
      set
        {
        m_supportedMotionModes = value;
        RaisePropertyChanged_(() => SupportedMotionModes);
        }
      }

    public ZoomModeActions ZoomModeActions { get; protected set; }

    #endregion

    #region IAnalyticMotionDetection

    public DeviceGid Device
      {
      get { return m_device; }
      set { m_device = value; }
      }

    /// <summary>
    /// A new vector is subscribed to Changed. Both derived sensitivity and threshold properties are
    /// notified so their bindings reread the new vector.
    /// </summary>
    public FeatureVector FeatureVector
      {
      get
        {
        return (m_featureVector);
        }
      set
        {
        if (m_featureVector != value)
          {
          m_featureVector = value;

          if (m_featureVector != null)
            {
            m_featureVector.Changed += FeatureVectorUpdated_;
            }

          RaisePropertyChanged_(() => FeatureVector);
          RaisePropertyChanged_(() => FeatureVectorSensitivity);
          RaisePropertyChanged_(() => FeatureVectorThreshold);
          }
        }
      }

    public MotionMaskRect MotionMaskRect
      {
      get
        {
        return (m_motionMaskRect);
        }
      set
        {
        if (m_motionMaskRect != value)
          {
          m_motionMaskRect = value;
          RaisePropertyChanged_(() => MotionMaskRect);
          }
        }
      }

    public MotionRegionsOverlay MotionRegionsOverlay
      {
      get { return ((MotionRegionsOverlay)GetValue(MotionRegionsOverlayProperty)); }
      set { SetValue(MotionRegionsOverlayProperty, value); }
      }

    /// <summary>
    /// Called by the region overlay through the interface. It only marks the regions as modified
    /// for commit.
    /// </summary>
    public void MotionRegionsChanged()
      {
      IsMotionDetectionRegionsModified = true;
      }

    /// <summary>
    /// Region sensitivity is updated on the overlay first. Then m_regions is rebuilt from the
    /// overlay's regions, so OnCommit_ serializes exactly what the overlay shows.
    /// </summary>
    public void UpdateMotionRegions()
      {
      if (MotionRegionsOverlay == null)
        {
        return;
        }

      MotionRegionsOverlay.UpdateRegionsSensitivity();

      m_regions.MotionRegions.Clear();

      foreach (var region in MotionRegionsOverlay.Regions)
        {
        m_regions.MotionRegions.Add(ConvertRegion_(region));
        }
      }

    #endregion

    #region SetupPage overrides

    /// <summary>
    /// Detaches every handler this page added to proxies, the feature vector, the mask and its
    /// items, and the PTZ entity. It then disposes the zoom actions before the base class.
    /// </summary>
    public override void Dispose()
      {
      // Clean up event handlers from iota value changed events
      if (m_iotaParamProxyRoi != null)
        {
        m_iotaParamProxyRoi.AttributeChanged -= OnRoiValueChanged_;
        }

      if (m_iotaParamProxyEvent != null)
        {
        m_iotaParamProxyEvent.AttributeChanged -= OnEventValueChanged_;
        }

      if (m_iotaParamProxyRegionsConfigOptions != null)
        {
        m_iotaParamProxyRegionsConfigOptions.AttributeChanged -= OnRegionsConfigOptionsValueChanged_;
        }

      if (m_motionMaskDirectoryProxy != null)
        {
        m_motionMaskDirectoryProxy.AttributeChanged -= OnMotionMaskDirectoryProxyAttributeChanged_;
        }

      if (m_featureVector != null)
        {
        m_featureVector.Changed -= FeatureVectorUpdated_;
        }

      if (m_motionMaskRect != null)
        {
        m_motionMaskRect.ValueChanged -= OnMotionMaskRectOnValueChanged_;

        if (m_includeMaskItems != null)
          {
          // Unsubscribes the items listed in the mask's own lists, which SaveMotionMaskRect_
          // refreshes from the maps.
          foreach (var includeRect in m_motionMaskRect.IncludeRects)
            {
            includeRect.ValueChanged -= OnMaskItemChanged_;
            }
          }
        if (m_excludeMaskItems != null)
          {
          foreach (var excludeRect in m_motionMaskRect.ExcludeRects)
            {
            excludeRect.ValueChanged -= OnMaskItemChanged_;
            }
          }
        }

      if (m_ptzInfo != null)
        {
        GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] -= OnPtzEntityInfoChanged_;
        }

      if (ZoomModeActions != null)
        {
        ZoomModeActions.Dispose();
        }

      base.Dispose();
      }

    #endregion

    #region AnalyticSetupPage overrides

    /// <summary>
    /// Pre/post motion record times and the mask are always attached. The region and config-options
    /// proxies are attached only if the Motion mode was enabled by OnSelectObject_. Each handler is
    /// subscribed only when its attach succeeds.
    /// </summary>
    protected override void AttachDeviceSettingsToDirectories_(string path)
      {
      AttachToDirectory_(path + "/Camera/PreMotionRecTime_s", "PreMotionRecordTime", new UInt32DirectoryDependencyProperty());
      AttachToDirectory_(path + "/Camera/PostMotionRecTime_s", "PostMotionRecordTime", new UInt32DirectoryDependencyProperty());

      if (SupportedMotionModes.HasFlag(MotionDetectionModes.Motion))
        {
        if (AttachToDirectory_(out m_iotaParamProxyRegions, path + k_regionsPath))
          {
          m_iotaParamProxyRegions.AttributeChanged += OnRegionsValueChanged_;
          }

        if (AttachToDirectory_(out m_iotaParamProxyRegionsConfigOptions, path + k_regionsConfigOptionsPath))
          {
          m_iotaParamProxyRegionsConfigOptions.AttributeChanged += OnRegionsConfigOptionsValueChanged_;
          }
        }

      if (AttachToDirectory_(out m_motionMaskDirectoryProxy, path + k_motionMaskPath))
        {
        m_motionMaskDirectoryProxy.AttributeChanged += OnMotionMaskDirectoryProxyAttributeChanged_;
        }
      }

    /// <summary>
    /// The ROI and event proxies exist only for the classified-object mode, so in other modes the
    /// commit code finds no ROI or event iota.
    /// </summary>
    protected override void AttachServerSettingsToDirectories_(string path)
      {
      // Attach to server settings for regional/smart motion
      if (SupportedMotionModes.HasFlag(MotionDetectionModes.ClassifiedObject))
        {
        if (AttachToDirectory_(out m_iotaParamProxyRoi, path + k_roiPath))
          {
          m_iotaParamProxyRoi.AttributeChanged += OnRoiValueChanged_;
          }

        if (AttachToDirectory_(out m_iotaParamProxyEvent, path + k_eventPath))
          {
          m_iotaParamProxyEvent.AttributeChanged += OnEventValueChanged_;
          }
        }
      }

    /// <summary>
    /// Downgrades Loaded to NotLoaded while the image panel of the selected mode is not valid.
    /// </summary>
    protected override SetupDataSourceState DeterminePageState_()
      {
      SetupDataSourceState state = base.DeterminePageState_();

      if (state == SetupDataSourceState.Loaded && !IsImagePanelValid)
        {
        state = SetupDataSourceState.NotLoaded;
        }

      return (state);
      }

    protected override bool HaveDeviceSettings_()
      {
      return (true);
      }

    protected override bool IsApplyCommandAvailable_()
      {
      return IsCommandAvailable_(base.IsApplyCommandAvailable_());
      }

    /// <summary>
    /// For example, in Pixel mode with an invalid pixel panel, Apply, Ok and RestoreDefaults are
    /// unavailable whatever the base class says. A PTZ lock held by another session blocks them
    /// too.
    /// </summary>
    protected bool IsCommandAvailable_(bool baseValue)
      {
      if ((SelectedMotionMode == MotionDetectionModes.ClassifiedObject && !IsClassifiedObjectMotionImagePanelValid) ||
          (SelectedMotionMode == MotionDetectionModes.Pixel && !IsPixelMotionImagePanelValid) ||
          (SelectedMotionMode == MotionDetectionModes.Motion && !IsMotionRegionImagePanelValid))
        {
        return (false);
        }

      if (IsPtzLockedByOtherUser)
        {
        return (false);
        }
      return (baseValue);
      }

    protected override bool IsOkCommandAvailable_()
      {
      return IsCommandAvailable_(base.IsOkCommandAvailable_());
      }

    protected override bool IsRestoreDefaultsCommandAvailable_()
      {
      return IsCommandAvailable_(base.IsRestoreDefaultsCommandAvailable_());
      }

    /// <summary>
    /// Commits server ROI and event data first, then motion regions, then the event configuration
    /// once more if it exists, and finally the base settings. It returns false without committing
    /// the rest when the ROI or event iota was never read, or when region names repeat.
    /// </summary>
    protected override bool OnCommit_(bool bIgnoreNonErrorResults)
      {
      if (SupportedMotionModes.HasFlag(MotionDetectionModes.ClassifiedObject))
        {
        // Server motion settings
        if (IsAnalyticRegionModified || IsAnalyticEventModified)
          {
          var pRoi = OverlayRegion as AnalyticROI;

          if (m_iotaExtendedRoi == null || m_iotaExtendedEvent == null)
            {
            return (false);
            }

          // The name is reset to the base value before the suffix is added, so repeated commits do
          // not stack suffixes.
          m_roi.AnalyticRegion = pRoi;
          m_roi.Name = k_analyticMotionDefaultName;

          UpdateRoiName_(m_roi);

          if (IsAnalyticRegionModified)
            {
            SerializeRoi_();
            }

          if (IsAnalyticEventModified)
            {
            SerializeEventConfiguration_();
            }
          }
        }

      if (SupportedMotionModes.HasFlag(MotionDetectionModes.Motion) && IsMotionDetectionRegionsModified)
        {
        UpdateMotionRegions();

        if (VerifyRegionNames_() == false)
          {
          DialogManager.ShowModalMessageBox(Localization.GetString("MotionDetectionUniqueRegionNamesError"), Localization.GetString("MainWindowTitle"),
          DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
          return (false);
          }

        SerializeMotionRegions_();
        }

      // Device Settings
      if (m_eventConfiguration != null)
        {
        SerializeEventConfiguration_();
        }

      return (base.OnCommit_(bIgnoreNonErrorResults));
      }

    /// <summary>
    /// Clears the feature vector field directly, bypassing the setter, so no change notification is
    /// raised. With the mask flag cleared, the next directory value reloads the mask data.
    /// </summary>
    protected override void OnRestoreDefaults_()
      {
      m_maskLoaded = false;
      m_featureVector = null;

      base.OnRestoreDefaults_();
      }

    /// <summary>
    /// Closes the page for non-device selections or when the server cannot be selected. Otherwise
    /// it resolves the linked analytics device and the caps, tracks the PTZ entity of the linked
    /// root, and adds the classified-object cap when server analytics exist and editing is allowed.
    /// It then derives supported modes, prunes conflicting caps, attaches directories and opens the
    /// view.
    /// </summary>
    protected override void OnSelectObject_()
      {
      if (SelectedObject.Type != GidType.Device)
        {
        Close();
        return;
        }

      m_motionCaps = 0;
      m_device = SelectedObject as DeviceGid;

      if (SelectServer_(m_device) == false)
        {
        Close();
        return;
        }

      m_linkedDevice = m_device;

      m_serializationContext = new SerializationContext(m_device.ToClusterGid);

      IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_device);

      if (rootInfo != null && rootInfo.SetupInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.LinkedAnalytics))
        {
        // The link target replaces the device only while the root is connected. A missing link
        // sets LinkedDevice to null and announces it, so modules know the analytics box is
        // disconnected.
        Link link = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(m_device, LinkType.AssociatedAnalytics)).FirstOrDefault();
        if (link != null && link.Target is DeviceGid && rootInfo != null && rootInfo.IsConnected)
          {
          m_linkedDevice = link.Target as DeviceGid;
          }

        if (link == null)
          {
          // No Link found. Notify Modules selecting this page that their Analytic Box has been disconnected.
          m_linkedDevice = null;
          RaisePropertyChanged_(() => LinkedDevice);
          }
        }

      m_motionCaps = GetMotionSetupCaps_(m_device);

      if (m_linkedDevice != m_device && m_linkedDevice != null)
        {
        rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_linkedDevice);
        }

      if (rootInfo != null)
        {
        EntityInfoPtz entityInfo = GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id)
                                             .Where(e => e.EntityType == EntityInfoType.PtzCapabilities)
                                             .Cast<EntityInfoPtz>()
                                             .FirstOrDefault();

        OnPtzEntityInfoChanged_(entityInfo);
        }

      var galrarelAnalyticExists = IsServerSideAnalyticsAvailable_(m_device);

      if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.EditGeneralSettings, m_device) && galrarelAnalyticExists)
        {
        m_motionCaps |= SetupMotionCaps.ClassifiedObject;
        }

      // Any pixel or region cap enables Pixel mode. A later classified-object cap takes over the
      // selection, and Motion is chosen only when neither Pixel nor ClassifiedObject is supported.
      if (m_motionCaps.HasFlag(SetupMotionCaps.Motion) || m_motionCaps.HasFlag(SetupMotionCaps.MotionRegions) ||
          m_motionCaps.HasFlag(SetupMotionCaps.MotionRegionsSingle) ||
          m_motionCaps.HasFlag(SetupMotionCaps.MotionRegionsModify))
        {
        SupportedMotionModes |= MotionDetectionModes.Pixel;
        SelectedMotionMode = MotionDetectionModes.Pixel;
        }

      // For example, MotionRegionsSingle together with GlobalSensitivity leaves only
      // GlobalSensitivity.
      if (m_motionCaps.HasFlag(SetupMotionCaps.MotionRegionsSingle) && m_motionCaps.HasFlag(SetupMotionCaps.GlobalSensitivity))
        {
        //Remove Single Exclusion Cap
        m_motionCaps &= ~SetupMotionCaps.MotionRegionsSingle;
        RaisePropertyChanged_(() => MotionCaps);
        }

      if (m_motionCaps.HasFlag(SetupMotionCaps.MotionRegionsModify) && m_motionCaps.HasFlag(SetupMotionCaps.MotionMaskCell))
        {
        //Remove Exclusion Mask Cap
        m_motionCaps &= ~SetupMotionCaps.MotionRegionsModify;
        RaisePropertyChanged_(() => MotionCaps);
        }

      // The Motion cap removes both region caps, whatever the two checks above already removed.
      if (m_motionCaps.HasFlag(SetupMotionCaps.Motion))
        {
        //Remove Regions Modification and Regions Single Caps
        m_motionCaps &= ~SetupMotionCaps.MotionRegionsModify;
        m_motionCaps &= ~SetupMotionCaps.MotionRegionsSingle;
        RaisePropertyChanged_(() => MotionCaps);
        }

      if (m_motionCaps.HasFlag(SetupMotionCaps.ClassifiedObject))
        {
        SupportedMotionModes |= MotionDetectionModes.ClassifiedObject;
        SelectedMotionMode = MotionDetectionModes.ClassifiedObject;
        }

      if (rootInfo != null && rootInfo.SetupInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.ClientSideMotionAvailable))
        {
        if (!SupportedMotionModes.HasFlag(MotionDetectionModes.Pixel) && !SupportedMotionModes.HasFlag(MotionDetectionModes.ClassifiedObject))
          {
          SupportedMotionModes |= MotionDetectionModes.Motion;
          SelectedMotionMode = MotionDetectionModes.Motion;
          }
        }

      // Directories are attached under the camera id, with ".ana" mapped to ".cam".
      var deviceName = m_device.DeviceIdString.Replace(".ana", ".cam");

      AttachAllSettingsToDirectories_(galrarelAnalyticExists, deviceName);

      OpenView_();

      GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Normal);

      RaisePropertyChanged_(() => Device);
      RaisePropertyChanged_(() => LinkedDevice);
      }

    #endregion
    }
  }
