/*
 * Edits one analytic event rule for a WPF setup screen and converts between the on-screen fields
 * and a TEventConfig. The constructor builds the activity list from AnalyticCaps. Assigning
 * Configuration loads a rule through LoadConfiguration_. Choosing an activity resets every
 * availability flag, range and default from that activity's rule description in SetDefaultValues_.
 * Reading Configuration writes the current fields back through UpdateEventConfiguration_. Range
 * setters pull the current value inside the new bounds, so bounds must be set before values. A PTZ
 * lock watch, started by the Device dependency property and ended by Dispose, feeds
 * IsConfigurationValid.
 */
using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Res;
using GuiClr.Setup;
using GuiClr.Utils;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System;
using System.Globalization;
using GuiClr.Configs;

namespace GuiClr.Setup
{
    /// <summary>
    /// Base view-model for one analytic rule. TEventConfig needs a public parameterless constructor
    /// because Configuration creates a fresh instance when no rule was loaded.
    /// </summary>
    public abstract class AnalyticEventConfigurationBase<TEventConfig> : DependencyObject, INotifyPropertyChanged, Controls.IValidatable, IDisposable where TEventConfig : EventConfigBase, new()
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Commands

        /// <summary>
        /// Each read of a command property builds a new Command. Its label and icon come from the
        /// localization and resource lookups. The action forwards to Overlay and does nothing while
        /// Overlay is null.
        /// </summary>
        public ICommand AddRodCommand
        {
            get
            {
                return new Command(() => AddRod_(), null, null, null, null, Localization.GetString("AnalyticMotionDetectionImagePanelAddRod"), ResourceLoader.GetSvgSource("SvgIconsPixelToolsAddExclusionArea"));
            }
        }

        public ICommand RemoveRodCommand
        {
            get
            {
                return new Command(() => RemoveRod_(), null, null, null, null, Localization.GetString("AnalyticMotionDetectionImagePanelRemoveRod"), ResourceLoader.GetSvgSource("SvgIconsPixelToolsClearExclusionArea"));
            }
        }

        public ICommand ResetRoiCommand
        {
            get
            {
                return new Command(() => ResetRoi_(), null, null, null, null, Localization.GetString("AnalyticMotionDetectionImagePanelResetRoi"), ResourceLoader.GetSvgSource("SvgIconsPixelToolsResetExclusionArea"));
            }
        }

        /// <summary>
        /// Takes only the action: no label or icon is attached, unlike the three region commands
        /// above.
        /// </summary>
        public Command ReverseDirectionCommand
        {
            get
            {
                return new Command(() => ReverseDirection_());
            }
        }

        public Command ToggleDirectionalityCommand
        {
            get
            {
                return new Command(() => ToggleDirectionality_());
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Non-null exactly when an existing rule was loaded, which is the test IsEditing uses.
        /// Configuration writes back into this same instance, so its Name and Message change on
        /// every read of Configuration.
        /// </summary>
        protected TEventConfig m_loadedConfiguration;
        private static readonly Logger ms_logger = new Logger("AnalyticEventConfigurationBase");
        /// <summary>
        /// Both static tables are read by InitializeActivityTypes_. Any activity in the list, after
        /// the HumanFace remap, must have a key in the mapping, or the dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly List<ActivityType> k_allActivityTypes;
        private static readonly Dictionary<ActivityType, SetupAnalyticCaps> k_activityAnalyticCapsMapping;

        protected ActivityType m_activityType = ActivityType.None;
        protected string m_name = "";
        /// <summary>
        /// Keyed by the activity's integer value. The comparison set in the constructor orders
        /// entries by Rank, so the list follows the order in k_allActivityTypes.
        /// </summary>
        protected ObservableMap<int, ActivityTypeTranslation> m_observableActivityTypes = new ObservableMap<int, ActivityTypeTranslation>();

        private bool m_isObjectTypesAvailable;
        private ObservableCollection<ObjectTypeNode> m_objectTypes;
        private bool m_isEnabled;
        private bool m_isEnabledAvailable;
        private ActivityTypeTranslation m_activityTranslation;
        private List<string> m_allNames = new List<string>();
        private List<string> m_excludedNames = new List<string>();
        private int m_objectCount;
        /// <summary>
        /// Starts at 1..1, so before any rule sets the range, any assigned object count is clipped
        /// into that one-value range.
        /// </summary>
        private int m_minObjectCount = 1;
        private int m_maxObjectCount = 1;
        private bool m_isNumObjectsAvailable;
        private Utils.Length m_distance = Utils.Length.FromMeters(0);
        private Utils.Length m_minDistance = Utils.Length.FromMeters(0);
        private Utils.Length m_maxDistance = Utils.Length.FromMeters(0);
        private bool m_isDistanceAvailable;
        private TimeSpan m_detectionTime;
        private TimeSpan m_minDetectionTime;
        private TimeSpan m_maxDetectionTime;
        private bool m_isThresholdTimeAvailable;
        private TimeSpan m_timeout;
        private TimeSpan m_minTimeout;
        private TimeSpan m_maxTimeout;
        private bool m_isTimeoutAvailable;
        private double m_roiDirectionAngle;
        private bool m_isDirectionOfTravelAvailable;
        private SetupAnalyticCaps m_analyticCaps;
        private int m_sensitivity;
        private int m_minSensitivity;
        private int m_maxSensitivity;
        private bool m_isSensitivityAvailable;
        /// <summary>
        /// Upper end of the Confidence scale; Sensitivity is subtracted from it as a fraction of
        /// MaxSensitivity.
        /// </summary>
        private const double k_maxConfidence = 1.0;
        private double m_imagePanelRotationAngle;
        /// <summary>
        /// The ROI and beam kept when Activity switches between camera and radar activities, so
        /// switching back restores the user's last region instead of the overlay default.
        /// </summary>
        private AnalyticROI m_previousRoi;
        private bool m_isRoiAvailable;
        private AnalyticBeam m_previousBeam;
        private bool m_isBeamAvailable;
        /// <summary>
        /// True until the first SetDefaultValues_ call, which resets it to false. After that only a
        /// Beam parameter in the rule description sets it back to true.
        /// </summary>
        private bool m_isBeamBidirectionalAllowed = true;
        private Utils.Temperature m_elevatedTemperatureThresold = Utils.Temperature.FromCelsius(0);
        private Utils.Temperature m_minElevatedTemperature = Utils.Temperature.FromCelsius(0);
        private Utils.Temperature m_maxElevatedTemperature = Utils.Temperature.FromCelsius(0);
        private Utils.Temperature m_lowerTemperatureThresold = Utils.Temperature.FromCelsius(0);
        private Utils.Temperature m_minLowerTemperature = Utils.Temperature.FromCelsius(0);
        private Utils.Temperature m_maxLowerTemperature = Utils.Temperature.FromCelsius(0);
        private bool m_bIsElevatedTemperatureAvailable;
        private bool m_bIsLowerTemperatureAvailable;
        /// <summary>
        /// The PTZ controller watched for lock and home-device state. OnPtzEntityInfoChanged_
        /// subscribes to catalog changes for its Id, and Dispose unsubscribes them.
        /// </summary>
        private EntityInfoPtz m_ptzInfo;
        private ZoomModeActions m_zoomModeActions;
        private string m_message;
        private bool m_shouldShowMessageField;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Changing Device re-resolves the PTZ controller through OnDeviceChange_, which refreshes
        /// the lock state that IsConfigurationValid checks.
        /// </summary>
        public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register("Device", typeof(DeviceGid), typeof(AnalyticEventConfigurationBase<TEventConfig>), new PropertyMetadata(null, OnDeviceChange_));
        public DeviceGid Device
        {
            get
            {
                return (DeviceGid)GetValue(DeviceProperty);
            }
            set
            {
                SetValue(DeviceProperty, value);
            }
        }

        /// <summary>
        /// The region that is loaded and saved. LoadRegion_ fills it from the rule, and
        /// UpdateEventRegion_ wraps it into the rule according to its runtime type.
        /// </summary>
        public static readonly DependencyProperty OverlayRegionProperty = DependencyProperty.Register("OverlayRegion", typeof(AnalyticRegion), typeof(AnalyticEventConfigurationBase<TEventConfig>), new PropertyMetadata(null));
        public AnalyticRegion OverlayRegion
        {
            get
            {
                return (AnalyticRegion)GetValue(OverlayRegionProperty);
            }
            set
            {
                SetValue(OverlayRegionProperty, value);
            }
        }

        /// <summary>
        /// The drawing surface. When it is set, the ROI direction angle, beam direction and region
        /// commands operate on it instead of on the local fields.
        /// </summary>
        public static readonly DependencyProperty OverlayProperty = DependencyProperty.Register("Overlay", typeof(AnalyticsConfigurationOverlay), typeof(AnalyticEventConfigurationBase<TEventConfig>), new PropertyMetadata(null));
        public AnalyticsConfigurationOverlay Overlay
        {
            get { return (AnalyticsConfigurationOverlay)GetValue(OverlayProperty); }
            set { SetValue(OverlayProperty, value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The rule descriptions are keyed by rule name and are looked up through
        /// AnalyticSetupPage.ActivityRuleNameMapping when an activity is chosen. The activity list
        /// is built here from the current AnalyticCaps and rebuilt when AnalyticCaps is assigned.
        /// </summary>
        public AnalyticEventConfigurationBase(Dictionary<string, SetupAnalyticRuleDescription> analyticRuleDescriptions, IStateManager stateManager = null)
        {
            AnalyticRuleDescriptions = analyticRuleDescriptions;

            // Must be set before the first Add so that entries sort by Rank, the order in which
            // InitializeActivityTypes_ numbers them.
            m_observableActivityTypes.Comparison = (c1, c2) => { return c1.Rank.CompareTo(c2.Rank); };

            InitializeActivityTypes_();

            // A placeholder selection with ActivityType.None, so SelectedActivity is non-null
            // before any rule or activity is chosen.
            m_activityTranslation = new ActivityTypeTranslation { Activity = ActivityType.None };

            //Open range of movement during activity configuration.
            if (stateManager != null)
            {
                // An injected state manager takes precedence; only without one does the global
                // GuiManager state manager get the neutral zoom state.
                stateManager.SetZoomState(ZoomState_t.NeutralState);
            }
            else
            {
                GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.NeutralState);
            }
        }

        /// <summary>
        /// Removes the catalog subscription made by OnPtzEntityInfoChanged_. Without it the catalog
        /// keeps a delegate to this instance and keeps calling it after the screen closes.
        /// </summary>
        public void Dispose()
        {
            if (m_ptzInfo != null)
            {
                GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] -= OnPtzEntityInfoChanged_;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created on first read and then reused for the life of the instance.
        /// </summary>
        public ZoomModeActions ZoomModeActions
        {
            get
            {
                if (m_zoomModeActions == null)
                {
                    m_zoomModeActions = new ZoomModeActions();
                }
                return m_zoomModeActions;
            }
        }

        /// <summary>
        /// RoiDirectionAngle is computed relative to this rotation, so both names are raised when
        /// it changes.
        /// </summary>
        public double ImagePanelRotationAngle
        {
            get { return m_imagePanelRotationAngle; }
            set
            {
                m_imagePanelRotationAngle = value;
                OnPropertyChanged_(nameof(ImagePanelRotationAngle));
                OnPropertyChanged_(nameof(RoiDirectionAngle));
            }
        }

        public string Message
        {
            get { return m_message; }
            set
            {
                m_message = value;
                OnPropertyChanged_(nameof(Message));
            }
        }

        /// <summary>
        /// IsConfigurationValid is raised too, because an empty name makes the rule invalid.
        /// </summary>
        public string EventName
        {
            get { return m_name; }
            set
            {
                m_name = value;
                OnPropertyChanged_(nameof(EventName));
                OnPropertyChanged_(nameof(IsConfigurationValid));
            }
        }

        /// <summary>
        /// Rebuilds the activity list from the new capability flags through
        /// InitializeActivityTypes_.
        /// </summary>
        public SetupAnalyticCaps AnalyticCaps
        {
            get { return m_analyticCaps; }
            set
            {
                m_analyticCaps = value;
                InitializeActivityTypes_();
                OnPropertyChanged_(nameof(AnalyticCaps));
            }
        }

        public Dictionary<string, SetupAnalyticRuleDescription> AnalyticRuleDescriptions { get; }

        /// <summary>
        /// Before the new value is stored, the region is swapped when the sensor type changes. For
        /// example, going from a camera activity to a radar activity saves Overlay.ROI, then
        /// reloads the last beam or the overlay's default beam. A sensor type that is neither
        /// camera nor radar hides the region. After that, UpdateValidValues_ and SetDefaultValues_
        /// rebuild ranges and flags for the new activity, which overwrites every per-activity
        /// value.
        /// </summary>
        public ActivityType Activity
        {
            get { return m_activityType; }
            set
            {
                // Both sensor types are computed before m_activityType changes, so the old type is
                // still readable.
                SensorType previousSensorType = EventConfigBase.GetSupportedSensorType(m_activityType);
                SensorType newSensorType = EventConfigBase.GetSupportedSensorType(value);
                if (newSensorType != previousSensorType && Overlay != null)
                {
                    if (previousSensorType == SensorType.Camera)
                    {
                        m_previousRoi = Overlay.ROI;
                    }
                    else if (previousSensorType == SensorType.Radar)
                    {
                        m_previousBeam = Overlay.Beam;
                    }

                    if (newSensorType == SensorType.Camera)
                    {
                        Overlay.ReloadRoi(m_previousRoi ?? Overlay.DefaultRoi);
                    }
                    else if (newSensorType == SensorType.Radar)
                    {
                        Overlay.ReloadBeam(m_previousBeam ?? Overlay.DefaultBeam);
                    }
                    else
                    {
                        Overlay.ViewingMode = AnalyticRegionType.None;
                    }
                }

                // The field must be assigned before UpdateValidValues_ and SetDefaultValues_,
                // because both branch on m_activityType.
                m_activityType = value;
                UpdateValidValues_();
                SetDefaultValues_();
                OnPropertyChanged_(nameof(Activity));
                OnPropertyChanged_(nameof(IsBeamBidirectional));
                OnPropertyChanged_(nameof(IsConfigurationValid));
                OnPropertyChanged_(nameof(IsLowerTemperatureAvailable));
                OnPropertyChanged_(nameof(IsElevatedTemperatureAvailable));
                // DetectionTime is raised because its getter depends on IsThresholdTimeAvailable,
                // which SetDefaultValues_ just changed.
                OnPropertyChanged_(nameof(DetectionTime));
            }
        }

        public IEnumerable<ActivityTypeTranslation> ActivityTypes
        {
            get { return m_observableActivityTypes; }
        }

        /// <summary>
        /// Setting this drives Activity. A null selection becomes ActivityType.None, which makes
        /// the configuration invalid.
        /// </summary>
        public ActivityTypeTranslation SelectedActivity
        {
            get { return m_activityTranslation; }
            set
            {
                m_activityTranslation = value;
                Activity = m_activityTranslation != null ? m_activityTranslation.Activity : ActivityType.None;
                OnPropertyChanged_(nameof(IsConfigurationValid));
                OnPropertyChanged_(nameof(SelectedActivity));
            }
        }

        /// <summary>
        /// All four conditions must hold: an activity chosen, at least one checked class or
        /// subclass node, a non-empty name, and no PTZ home-device lock held by another session. A
        /// null ObjectTypes counts as nothing checked.
        /// </summary>
        public bool IsConfigurationValid
        {
            get
            {
                if (Activity == ActivityType.None)
                {
                    return false;
                }

                if (ObjectTypes == null || !ObjectTypes.SelectMany(objectTypeNode => objectTypeNode.GetCheckedTypes()).Any())
                {
                    return false;
                }

                if (string.IsNullOrEmpty(EventName))
                {
                    return false;
                }

                if (IsPtzHomeDevice && IsPtzLockedByOtherUser)
                {
                    return false;
                }

                return true;
            }
        }

        public bool IsEnabled
        {
            get { return m_isEnabled; }
            set
            {
                m_isEnabled = value;
                OnPropertyChanged_(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// False when the rule fixes a single count, for example a range of 1..1.
        /// </summary>
        public bool IsNumberOfObjectsEditable
        {
            get { return MinNumberOfObjects != MaxNumberOfObjects; }
        }

        /// <summary>
        /// The assigned value is clipped to MinNumberOfObjects..MaxNumberOfObjects.
        /// UpdateValidValues_ then runs because the count decides whether detection time applies to
        /// some activities.
        /// </summary>
        public int NumberOfObjects
        {
            get { return m_objectCount; }
            set
            {
                m_objectCount = NumericOps.Clip(value, MinNumberOfObjects, MaxNumberOfObjects);
                UpdateValidValues_();
                OnPropertyChanged_(nameof(NumberOfObjects));
            }
        }

        /// <summary>
        /// After the minimum changes, a count below it is raised to it through the NumberOfObjects
        /// setter, which re-runs UpdateValidValues_.
        /// </summary>
        public int MinNumberOfObjects
        {
            get { return m_minObjectCount; }
            set
            {
                m_minObjectCount = value;
                if (NumberOfObjects < MinNumberOfObjects)
                {
                    NumberOfObjects = MinNumberOfObjects;
                }
                OnPropertyChanged_(nameof(MinNumberOfObjects));
                OnPropertyChanged_(nameof(IsNumberOfObjectsEditable));
            }
        }

        public int MaxNumberOfObjects
        {
            get { return m_maxObjectCount; }
            set
            {
                m_maxObjectCount = value;
                if (NumberOfObjects > MaxNumberOfObjects)
                {
                    NumberOfObjects = MaxNumberOfObjects;
                }
                OnPropertyChanged_(nameof(MaxNumberOfObjects));
                OnPropertyChanged_(nameof(IsNumberOfObjectsEditable));
            }
        }

        /// <summary>
        /// Clipped to MinDistance..MaxDistance, so MinDistance and MaxDistance must already hold
        /// the rule's range when a loaded distance is assigned.
        /// </summary>
        public Utils.Length Distance
        {
            get { return m_distance; }
            set
            {
                m_distance = value.Clip(MinDistance, MaxDistance);
                UpdateValidValues_();
                OnPropertyChanged_(nameof(Distance));
            }
        }

        public Utils.Length MinDistance
        {
            get { return m_minDistance; }
            set
            {
                m_minDistance = value;
                // The null check covers a Distance that has never been assigned a real length; it
                // is then forced to the minimum.
                if (Distance == null || Distance < MinDistance)
                {
                    Distance = MinDistance;
                }
                OnPropertyChanged_(nameof(MinDistance));
            }
        }

        public Utils.Length MaxDistance
        {
            get { return m_maxDistance; }
            set
            {
                m_maxDistance = value;
                if (Distance == null || Distance > m_maxDistance)
                {
                    Distance = m_maxDistance;
                }
                OnPropertyChanged_(nameof(MaxDistance));
            }
        }

        /// <summary>
        /// Node listeners are moved from the old tree to the new one so that checkbox changes
        /// anywhere in the tree raise the derived selection properties. The new value must not be
        /// null, because the subscribe loop iterates it unconditionally.
        /// </summary>
        public ObservableCollection<ObjectTypeNode> ObjectTypes
        {
            get { return m_objectTypes; }
            set
            {
                // Every node of the old tree is unhooked first, so a replaced tree no longer calls
                // OnObjectTypeNodeChanged_.
                if (m_objectTypes != null)
                {
                    foreach (ObjectTypeNode objectType in m_objectTypes)
                    {
                        foreach (ObjectTypeNode node in objectType.GetAllNodes())
                        {
                            node.PropertyChanged -= OnObjectTypeNodeChanged_;
                        }
                    }
                }

                m_objectTypes = value;

                foreach (ObjectTypeNode objectType in m_objectTypes)
                {
                    foreach (ObjectTypeNode node in objectType.GetAllNodes())
                    {
                        node.PropertyChanged += OnObjectTypeNodeChanged_;
                    }
                }

                OnPropertyChanged_(nameof(ObjectTypes));
                OnPropertyChanged_(nameof(IsConfigurationValid));
                OnPropertyChanged_(nameof(SelectedObjectTypes));
                OnPropertyChanged_(nameof(SelectedObjectSubtypes));
            }
        }

        /// <summary>
        /// The getter reads the checked types across the whole tree. The setter checks or unchecks
        /// only the top-level Person node and does nothing when that node is absent.
        /// </summary>
        public bool IsPersonSelected
        {
            get { return IsClassSelected_(DetectionClass.Person); }
            set
            {
                if (ObjectTypes != null)
                {
                    var personNode = ObjectTypes.FirstOrDefault(objectTypeNode => objectTypeNode.Class == DetectionClass.Person);
                    if (personNode != null)
                    {
                        personNode.IsChecked = value;
                    }
                }
            }
        }

        public bool IsVehicleSelected
        {
            get { return IsClassSelected_(DetectionClass.Vehicle); }
            set
            {
                if (ObjectTypes != null)
                {
                    var vehicleNode = ObjectTypes.FirstOrDefault(objectTypeNode => objectTypeNode.Class == DetectionClass.Vehicle);
                    if (vehicleNode != null)
                    {
                        vehicleNode.IsChecked = value;
                    }
                }
            }
        }

        /// <summary>
        /// The subclass properties only reach Vehicle's children. Each is false, and setting it is
        /// ignored, when the tree has no node for that subclass, as with the default two-node menu.
        /// </summary>
        public bool IsVehicleBicycleSelected
        {
            get { return IsSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Bicycle); }
            set { SetSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Bicycle, value); }
        }

        public bool IsVehicleMotorcycleSelected
        {
            get { return IsSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Motorcycle); }
            set { SetSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Motorcycle, value); }
        }

        public bool IsVehicleCarSelected
        {
            get { return IsSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Car); }
            set { SetSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Car, value); }
        }

        public bool IsVehicleTruckSelected
        {
            get { return IsSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Truck); }
            set { SetSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Truck, value); }
        }

        public bool IsVehicleBusSelected
        {
            get { return IsSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Bus); }
            set { SetSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Bus, value); }
        }

        public bool IsVehicleBoatSelected
        {
            get { return IsSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Boat); }
            set { SetSubclassSelected_(DetectionClass.Vehicle, DetectionSubclass.Boat, value); }
        }

        /// <summary>
        /// Combines the two class checks into flags. For example, Person and Vehicle both checked
        /// gives Person | Vehicle, and nothing checked gives None.
        /// </summary>
        public AnalyticObjectTypes SelectedObjectTypes
        {
            get
            {
                AnalyticObjectTypes objectTypes = AnalyticObjectTypes.None;
                if (IsPersonSelected)
                {
                    objectTypes |= AnalyticObjectTypes.Person;
                }

                if (IsVehicleSelected)
                {
                    objectTypes |= AnalyticObjectTypes.Vehicle;
                }
                return objectTypes;
            }
        }

        public AnalyticObjectSubtypes SelectedObjectSubtypes
        {
            get
            {
                AnalyticObjectSubtypes objectSubtypes = AnalyticObjectSubtypes.None;
                if (IsVehicleBicycleSelected)
                {
                    objectSubtypes |= AnalyticObjectSubtypes.Bicycle;
                }

                if (IsVehicleMotorcycleSelected)
                {
                    objectSubtypes |= AnalyticObjectSubtypes.Motorcycle;
                }

                if (IsVehicleCarSelected)
                {
                    objectSubtypes |= AnalyticObjectSubtypes.Car;
                }

                if (IsVehicleTruckSelected)
                {
                    objectSubtypes |= AnalyticObjectSubtypes.Truck;
                }

                if (IsVehicleBusSelected)
                {
                    objectSubtypes |= AnalyticObjectSubtypes.Bus;
                }

                if (IsVehicleBoatSelected)
                {
                    objectSubtypes |= AnalyticObjectSubtypes.Boat;
                }
                return objectSubtypes;
            }
        }

        /// <summary>
        /// The user-facing angle excludes the image panel rotation, while the stored and overlay
        /// angles include it. With a rotation of 90, setting 30 stores 120, and reading gives 120 -
        /// 90 = 30.
        /// </summary>
        public double RoiDirectionAngle
        {
            get
            {
                if (Overlay != null)
                {
                    // The overlay's angle takes precedence over the local field whenever an
                    // overlay is attached.
                    return Overlay.DirectionOfTravelRoiAngle - ImagePanelRotationAngle;
                }
                return m_roiDirectionAngle - ImagePanelRotationAngle;
            }
            set
            {
                m_roiDirectionAngle = value + ImagePanelRotationAngle;
                if (Overlay != null)
                {
                    Overlay.DirectionOfTravelRoiAngle = value + ImagePanelRotationAngle;
                }
                OnPropertyChanged_(nameof(RoiDirectionAngle));
            }
        }

        /// <summary>
        /// Confidence is derived from Sensitivity and MaxSensitivity, so both setters raise it.
        /// </summary>
        public int Sensitivity
        {
            get { return m_sensitivity; }
            set
            {
                m_sensitivity = value;
                OnPropertyChanged_(nameof(Sensitivity));
                OnPropertyChanged_(nameof(Confidence));
            }
        }

        public int MinSensitivity
        {
            get { return m_minSensitivity; }
            set
            {
                m_minSensitivity = value;
                OnPropertyChanged_(nameof(MinSensitivity));
            }
        }

        public int MaxSensitivity
        {
            get { return m_maxSensitivity; }
            set
            {
                m_maxSensitivity = value;
                OnPropertyChanged_(nameof(MaxSensitivity));
                OnPropertyChanged_(nameof(Confidence));
            }
        }

        public Utils.Temperature MinElevatedTemperature
        {
            get { return m_minElevatedTemperature; }
            set
            {
                m_minElevatedTemperature = value;
                // A null threshold, or one below the new minimum, is moved to the minimum. The
                // threshold setter then clips it again against both bounds.
                if (ElevatedTemperatureThreshold == null || ElevatedTemperatureThreshold < MinElevatedTemperature)
                {
                    ElevatedTemperatureThreshold = MinElevatedTemperature;
                }
                OnPropertyChanged_(nameof(MinElevatedTemperature));
            }
        }

        public Utils.Temperature MaxElevatedTemperature
        {
            get { return m_maxElevatedTemperature; }
            set
            {
                m_maxElevatedTemperature = value;
                if (ElevatedTemperatureThreshold == null || ElevatedTemperatureThreshold > MaxElevatedTemperature)
                {
                    ElevatedTemperatureThreshold = MaxElevatedTemperature;
                }
                OnPropertyChanged_(nameof(MaxElevatedTemperature));
            }
        }

        /// <summary>
        /// Clipped to the elevated-temperature range on every assignment, including values loaded
        /// from a rule.
        /// </summary>
        public Utils.Temperature ElevatedTemperatureThreshold
        {
            get { return m_elevatedTemperatureThresold; }
            set
            {
                m_elevatedTemperatureThresold = value.Clip(MinElevatedTemperature, MaxElevatedTemperature);
                OnPropertyChanged_(nameof(ElevatedTemperatureThreshold));
            }
        }

        public Utils.Temperature MinLowerTemperature
        {
            get { return m_minLowerTemperature; }
            set
            {
                m_minLowerTemperature = value;
                if (LowerTemperatureThreshold == null || LowerTemperatureThreshold < MinLowerTemperature)
                {
                    LowerTemperatureThreshold = MinLowerTemperature;
                }
                OnPropertyChanged_(nameof(MinLowerTemperature));
            }
        }

        public Utils.Temperature MaxLowerTemperature
        {
            get { return m_maxLowerTemperature; }
            set
            {
                m_maxLowerTemperature = value;
                if (LowerTemperatureThreshold == null || LowerTemperatureThreshold > MaxLowerTemperature)
                {
                    LowerTemperatureThreshold = MaxLowerTemperature;
                }
                OnPropertyChanged_(nameof(MaxLowerTemperature));
            }
        }

        public Utils.Temperature LowerTemperatureThreshold
        {
            get { return m_lowerTemperatureThresold; }
            set
            {
                m_lowerTemperatureThresold = value.Clip(MinLowerTemperature, MaxLowerTemperature);
                OnPropertyChanged_(nameof(LowerTemperatureThreshold));
            }
        }

        public bool IsElevatedTemperatureAvailable
        {
            get { return m_bIsElevatedTemperatureAvailable; }
            set
            {
                m_bIsElevatedTemperatureAvailable = value;
                OnPropertyChanged_(nameof(IsElevatedTemperatureAvailable));
            }
        }

        public bool IsLowerTemperatureAvailable
        {
            get { return m_bIsLowerTemperatureAvailable; }
            set
            {
                m_bIsLowerTemperatureAvailable = value;
                OnPropertyChanged_(nameof(IsLowerTemperatureAvailable));
            }
        }

        /// <summary>
        /// The four labels pair the elevated or lower caption with the metric or imperial unit
        /// caption, joined by the % operator of the value that Localization.GetString returns.
        /// </summary>
        public string ElevatedTemperatureThresholdCelsiusLabel
        {
            get { return Localization.GetString("AnalyticEventConfigurationEventElevatedThresholdTemperature") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitMetric"); }
        }

        public string ElevatedTemperatureThresholdFahrenheitLabel
        {
            get { return Localization.GetString("AnalyticEventConfigurationEventElevatedThresholdTemperature") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitImperial"); }
        }

        public string LowerTemperatureThresholdCelsiusLabel
        {
            get { return Localization.GetString("AnalyticEventConfigurationEventLowerThresholdTemperature") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitMetric"); }
        }

        public string LowerTemperatureThresholdFahrenheitLabel
        {
            get { return Localization.GetString("AnalyticEventConfigurationEventLowerThresholdTemperature") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitImperial"); }
        }

        /// <summary>
        /// Returns k_maxConfidence unless the Confidence image overlay flag is on. With it on,
        /// Sensitivity 30 and MaxSensitivity 100 give 1.0 - 0.3 = 0.7. The int-to-double division
        /// does not throw: with MaxSensitivity 0 it gives negative infinity, or NaN when
        /// Sensitivity is also 0.
        /// </summary>
        public double Confidence
        {
            get
            {
                if (GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.Confidence))
                {
                    return k_maxConfidence - (double)Sensitivity / MaxSensitivity;
                }
                return k_maxConfidence;
            }
        }

        /// <summary>
        /// Reads as zero while threshold time is unavailable, although the stored value is kept. A
        /// saved rule therefore gets 0 seconds for an activity without a Duration parameter.
        /// </summary>
        public TimeSpan DetectionTime
        {
            get
            {
                if (!IsThresholdTimeAvailable)
                {
                    return new TimeSpan(0, 0, 0);
                }
                return m_detectionTime;
            }
            set
            {
                // Checked against the maximum first, then the minimum. If the bounds are inverted,
                // a value above the maximum still ends at the maximum.
                if (value > MaxDetectionTime)
                {
                    m_detectionTime = MaxDetectionTime;
                }
                else if (value < MinDetectionTime)
                {
                    m_detectionTime = MinDetectionTime;
                }
                else
                {
                    m_detectionTime = value;
                }
                OnPropertyChanged_(nameof(DetectionTime));
            }
        }

        public TimeSpan MinDetectionTime
        {
            get { return m_minDetectionTime; }
            set
            {
                m_minDetectionTime = value;
                // Compares using the getter, which reads zero while threshold time is unavailable.
                // So a positive minimum also rewrites the stored time to the minimum in that
                // state.
                if (DetectionTime < MinDetectionTime)
                {
                    DetectionTime = MinDetectionTime;
                }
                OnPropertyChanged_(nameof(MinDetectionTime));
            }
        }

        public TimeSpan MaxDetectionTime
        {
            get { return m_maxDetectionTime; }
            set
            {
                m_maxDetectionTime = value;
                if (DetectionTime > MaxDetectionTime)
                {
                    DetectionTime = MaxDetectionTime;
                }
                OnPropertyChanged_(nameof(MaxDetectionTime));
                // Raised here because the minutes field depends only on MaxDetectionTime.
                OnPropertyChanged_(nameof(IsThresholdTimeMinutesAvailable));
            }
        }

        /// <summary>
        /// Clamped against the fields rather than the properties; the result is the same because
        /// the properties return the fields unchanged.
        /// </summary>
        public TimeSpan Timeout
        {
            get { return m_timeout; }
            set
            {
                if (value > m_maxTimeout)
                {
                    m_timeout = m_maxTimeout;
                }
                else if (value < m_minTimeout)
                {
                    m_timeout = m_minTimeout;
                }
                else
                {
                    m_timeout = value;
                }
                OnPropertyChanged_(nameof(Timeout));
            }
        }

        public TimeSpan MinTimeout
        {
            get { return m_minTimeout; }
            set
            {
                m_minTimeout = value;
                if (Timeout < MinTimeout)
                {
                    Timeout = MinTimeout;
                }
                OnPropertyChanged_(nameof(MinTimeout));
            }
        }

        public TimeSpan MaxTimeout
        {
            get { return m_maxTimeout; }
            set
            {
                m_maxTimeout = value;
                if (Timeout > MaxTimeout)
                {
                    Timeout = MaxTimeout;
                }
                OnPropertyChanged_(nameof(MaxTimeout));
            }
        }

        public bool IsRoiAvailable
        {
            get { return m_isRoiAvailable; }
            set
            {
                m_isRoiAvailable = value;
                OnPropertyChanged_(nameof(IsRoiAvailable));
            }
        }

        public bool IsBeamAvailable
        {
            get { return m_isBeamAvailable; }
            set
            {
                m_isBeamAvailable = value;
                OnPropertyChanged_(nameof(IsBeamAvailable));
            }
        }

        public bool IsBeamBidirectionalAllowed
        {
            get { return m_isBeamBidirectionalAllowed; }
            set
            {
                m_isBeamBidirectionalAllowed = value;
                OnPropertyChanged_(nameof(IsBeamBidirectionalAllowed));
            }
        }

        /// <summary>
        /// Reads the overlay's state when an overlay is attached. Otherwise it is true only when
        /// OverlayRegion is a bidirectional AnalyticBeam.
        /// </summary>
        public bool IsBeamBidirectional
        {
            get
            {
                if (Overlay != null)
                {
                    return Overlay.IsBeamBidirectional;
                }
                return OverlayRegion is AnalyticBeam beam && beam.IsBidirectional;
            }
        }

        public bool IsObjectTypesAvailable
        {
            get { return m_isObjectTypesAvailable; }
            set
            {
                m_isObjectTypesAvailable = value;
                OnPropertyChanged_(nameof(IsObjectTypesAvailable));
            }
        }

        public bool IsEnabledAvailable
        {
            get { return m_isEnabledAvailable; }
            set
            {
                m_isEnabledAvailable = value;
                OnPropertyChanged_(nameof(IsEnabledAvailable));
            }
        }

        public bool IsSensitivityAvailable
        {
            get { return m_isSensitivityAvailable; }
            set
            {
                m_isSensitivityAvailable = value;
                OnPropertyChanged_(nameof(IsSensitivityAvailable));
            }
        }

        /// <summary>
        /// Also raises a change notification under the name Duration, besides its own name.
        /// </summary>
        public bool IsThresholdTimeAvailable
        {
            get { return m_isThresholdTimeAvailable; }
            set
            {
                m_isThresholdTimeAvailable = value;
                OnPropertyChanged_(nameof(IsThresholdTimeAvailable));
                OnPropertyChanged_("Duration");
            }
        }

        /// <summary>
        /// The whole-minute part must be at least 1. A maximum of 59 seconds gives 0 and false; a
        /// maximum of 60 seconds gives 1 and true.
        /// </summary>
        public bool IsThresholdTimeMinutesAvailable
        {
            get { return (int)MaxDetectionTime.TotalMinutes > 0; }
        }

        public bool IsTimeoutAvailable
        {
            get { return m_isTimeoutAvailable; }
            set
            {
                m_isTimeoutAvailable = value;
                OnPropertyChanged_(nameof(IsTimeoutAvailable));
            }
        }

        /// <summary>
        /// Also pushes the flag to the overlay, so the direction control on the drawing surface
        /// follows the rule description.
        /// </summary>
        public bool IsDirectionOfTravelAvailable
        {
            get { return m_isDirectionOfTravelAvailable; }
            set
            {
                m_isDirectionOfTravelAvailable = value;
                if (Overlay != null)
                {
                    Overlay.IsRoiDirectionEnabled = value;
                }
                OnPropertyChanged_(nameof(IsDirectionOfTravelAvailable));
            }
        }

        public bool ShouldShowMessageField
        {
            get { return m_shouldShowMessageField; }
            set
            {
                m_shouldShowMessageField = value;
                OnPropertyChanged_(nameof(ShouldShowMessageField));
            }
        }

        public bool IsNumObjectsAvailable
        {
            get { return m_isNumObjectsAvailable; }
            set
            {
                m_isNumObjectsAvailable = value;
                OnPropertyChanged_(nameof(IsNumObjectsAvailable));
            }
        }

        public bool IsDistanceAvailable
        {
            get { return m_isDistanceAvailable; }
            set
            {
                m_isDistanceAvailable = value;
                OnPropertyChanged_(nameof(IsDistanceAvailable));
            }
        }

        /// <summary>
        /// False when no PTZ controller has been resolved. Otherwise it reflects the HomeDevice
        /// capability flag.
        /// </summary>
        public bool IsPtzHomeDevice
        {
            get { return m_ptzInfo != null && m_ptzInfo.Capabilities.HasFlag(PtzCaps.HomeDevice); }
        }

        /// <summary>
        /// Starts as owned by this session and becomes foreign only when the PTZ is locked and both
        /// the controlling lock session and this client's login session on that cluster are known
        /// and differ. A missing session on either side counts as not locked by another user.
        /// </summary>
        public bool IsPtzLockedByOtherUser
        {
            get
            {
                bool isLockedByCurrentSession = true;
                if (m_ptzInfo != null && m_ptzInfo.IsLocked)
                {
                    LoginSessionGid currentSession = GuiManager.Instance.LoginManager.GetLoginSession(m_ptzInfo.Id.ToClusterGid);
                    LoginSessionGid controllingSession = m_ptzInfo.ControllingLockGid;
                    if (controllingSession != null && currentSession != null)
                    {
                        isLockedByCurrentSession = controllingSession == currentSession;
                    }
                }
                return !isLockedByCurrentSession;
            }
        }

        public List<string> PreviousMessages { get; internal set; }

        /// <summary>
        /// The assigned list is kept by reference. UpdateConfiguredNames_ then removes excluded
        /// names from it, so the caller's own list is changed.
        /// </summary>
        public List<string> ConfiguredNames
        {
            get { return m_allNames; }
            set
            {
                m_allNames = value;
                UpdateConfiguredNames_();
            }
        }

        public List<string> ExcludedNames
        {
            get { return m_excludedNames; }
            set
            {
                m_excludedNames = value;
                UpdateConfiguredNames_();
            }
        }

        /// <summary>
        /// Reading writes every current field into the loaded rule in place, or into a new
        /// TEventConfig when nothing was loaded. Assigning loads the given rule, or with null picks
        /// the first activity and stays in create mode.
        /// </summary>
        public TEventConfig Configuration
        {
            get
            {
                if (m_loadedConfiguration != null)
                {
                    return UpdateEventConfiguration_(m_loadedConfiguration);
                }
                return UpdateEventConfiguration_(new TEventConfig());
            }
            set
            {
                LoadConfiguration_(value);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true when the name may be kept. Because reading Configuration copies EventName
        /// into the loaded rule, Validate must run before Configuration is read if it is to compare
        /// against the name the rule was loaded with.
        /// </summary>
        public bool Validate()
        {
            // An edited rule that keeps its loaded name passes at once, even if that name is also
            // in the excluded list.
            if (m_name != null && IsEditing && m_name == m_loadedConfiguration.Name)
            {
                return true;
            }

            // A name in the excluded list is rejected with an error box. The name and message are
            // reset to the loaded rule's values, or to empty strings in create mode.
            if (m_excludedNames != null && m_excludedNames.Count > 0 && m_excludedNames.Contains(m_name))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticEventConfigurationDuplicateNameChangeError"), null, DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                EventName = IsEditing ? m_loadedConfiguration.Name : "";
                Message = IsEditing ? m_loadedConfiguration.Message : "";
                return false;
            }

            // When editing and the new name is outside the configured names, the user confirms
            // with Yes/No. No restores the loaded name and message and returns false. An empty or
            // null name list skips this check.
            if (IsEditing && m_allNames != null && m_allNames.Count > 0 && !m_allNames.Contains(m_name))
            {
                if (DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticEventConfigurationNameChangeWarning"), null, DialogManager.Buttons.YesNo, DialogManager.Icon.Warning))
                {
                    return true;
                }

                EventName = m_loadedConfiguration.Name;
                Message = m_loadedConfiguration.Message;
                return false;
            }

            return true;
        }

        #endregion

        #region Protected Methods

        protected void OnPropertyChanged_(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Virtual so that derived classes can add region details. The shown version wraps
        /// OverlayRegion into a Beam or a Roi according to its runtime type. With a null
        /// OverlayRegion, neither field of the rule is touched.
        /// </summary>
        protected virtual void UpdateEventRegion_(TEventConfig config)
        {
            if (config == null)
            {
                return;
            }

            if (OverlayRegion is AnalyticBeam)
            {
                config.Beam = new Beam { AnalyticRegion = (AnalyticBeam)OverlayRegion };
            }
            else if (OverlayRegion is AnalyticROI)
            {
                config.Roi = new Roi { AnalyticRegion = (AnalyticROI)OverlayRegion };
            }
        }

        #endregion

        #region Private Methods

        private void AddRod_()
        {
            if (Overlay != null)
            {
                Overlay.AddRod();
            }
        }

        private void RemoveRod_()
        {
            if (Overlay != null)
            {
                Overlay.DeleteSelectedRod();
            }
        }

        /// <summary>
        /// Reloads the overlay region and copies its angle back into the user-facing angle, in
        /// unrotated form. Direction of travel is then offered only for ZoneTraversal.
        /// SelectedActivity must be non-null here, because its Activity is read even without an
        /// overlay.
        /// </summary>
        private void ResetRoi_()
        {
            if (Overlay != null)
            {
                Overlay.LoadNewRegion();
                RoiDirectionAngle = Overlay.DirectionOfTravelRoiAngle - ImagePanelRotationAngle;
            }
            IsDirectionOfTravelAvailable = (SelectedActivity.Activity == GuiClr.ImagePanel.ActivityType.ZoneTraversal);
        }

        private void ReverseDirection_()
        {
            if (Overlay != null)
            {
                Overlay.ReverseBeamDirection();
            }
        }

        /// <summary>
        /// The overlay has no change event used here, so IsBeamBidirectional is raised by hand
        /// after the flip.
        /// </summary>
        private void ToggleDirectionality_()
        {
            if (Overlay != null)
            {
                Overlay.IsBeamBidirectional = !Overlay.IsBeamBidirectional;
                OnPropertyChanged_(nameof(IsBeamBidirectional));
            }
        }

        /// <summary>
        /// Static change callback for DeviceProperty; it routes the change to the instance whose
        /// Device changed.
        /// </summary>
        private static void OnDeviceChange_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is AnalyticEventConfigurationBase<TEventConfig> control)
            {
                control.UpdatePtzState_();
            }
        }

        /// <summary>
        /// Resolves the device to the PTZ controller entity to watch. A double-head camera with a
        /// DoubleHeadPtzParent link under a connected root is replaced by its linked parent device,
        /// and the root is looked up again for that parent. The first PtzController entity under
        /// the final root is then passed to OnPtzEntityInfoChanged_, which sets up the
        /// subscription.
        /// </summary>
        protected void UpdatePtzState_()
        {
            if (Device == null)
            {
                return;
            }

            var parentPtzGid = Device;
            // Get root info
            var nvr = GuiManager.Instance.SystemCatalog.GetRoot(parentPtzGid);
            // Get link to see if there is a double head's parent
            var link = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(parentPtzGid, LinkType.DoubleHeadPtzParent)).FirstOrDefault();
            // If connecting to a NVR
            if (link?.Target is DeviceGid && nvr != null && nvr.IsConnected)
            {
                parentPtzGid = link.Target as DeviceGid;
            }

            // if it's a double head, need another root info
            if (parentPtzGid != Device)
            {
                nvr = GuiManager.Instance.SystemCatalog.GetRoot(parentPtzGid);
            }

            // Get the PTZ EntityInfo
            if (nvr != null)
            {
                // Cast<EntityInfoPtz> runs only on the PtzController entities, and FirstOrDefault
                // gives null when there are none. A null result clears m_ptzInfo and its
                // subscription.
                var cameraEntity = GuiManager.Instance.SystemCatalog.GetEntities(nvr.Id).Where(e => e.EntityType == EntityInfoType.PtzController).Cast<EntityInfoPtz>().FirstOrDefault();
                OnPtzEntityInfoChanged_(cameraEntity);
            }
        }

        /// <summary>
        /// Serves both as the direct setter from UpdatePtzState_ and as the catalog change handler.
        /// Unsubscribing the old Id before subscribing the new one keeps at most one subscription.
        /// A non-PTZ entity clears the watch.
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

            // The lock and home-device state changed, so the three properties that depend on them
            // are raised.
            OnPropertyChanged_(nameof(IsPtzHomeDevice));
            OnPropertyChanged_(nameof(IsPtzLockedByOtherUser));
            OnPropertyChanged_(nameof(IsConfigurationValid));
        }

        /// <summary>
        /// Removes every excluded name from the configured list, then takes the first remaining
        /// name as the event name. Nothing happens if either list is null, and the name is left as
        /// it was when no names remain.
        /// </summary>
        private void UpdateConfiguredNames_()
        {
            if (m_allNames == null || m_excludedNames == null)
            {
                return;
            }

            foreach (string name in m_excludedNames)
            {
                m_allNames.Remove(name);
            }

            //Set default name.
            if (m_allNames.Count > 0)
            {
                // Assigned to the field, so only EventName is raised here and IsConfigurationValid
                // is not.
                m_name = m_allNames.First();
                OnPropertyChanged_(nameof(EventName));
            }
        }

        /// <summary>
        /// A camera rule loads its ROI and direction angle, and a radar rule loads its beam. Either
        /// falls back to the overlay default when the rule has no region and an overlay is
        /// attached. Other sensor types leave OverlayRegion as it was.
        /// </summary>
        private void LoadRegion_(TEventConfig config)
        {
            //Load Roi
            if (config.SupportedSensorType == SensorType.Camera)
            {
                if (config.Roi != null)
                {
                    OverlayRegion = config.Roi.AnalyticRegion;
                    RoiDirectionAngle = config.Roi.DirectionAngle;
                }
                else if (Overlay != null)
                {
                    OverlayRegion = Overlay.DefaultRoi;
                }
            }
            //Load beam
            else if (config.SupportedSensorType == SensorType.Radar)
            {
                if (config.Beam != null)
                {
                    OverlayRegion = config.Beam.AnalyticRegion;
                }
                else if (Overlay != null)
                {
                    OverlayRegion = Overlay.DefaultBeam;
                }

                OnPropertyChanged_(nameof(IsBeamBidirectional));
            }
        }

        public bool IsEditing
        {
            get { return m_loadedConfiguration != null; }
        }


        /// <summary>
        /// Returns false with null, after choosing the first activity. Otherwise the rule becomes
        /// the edited one and its fields are applied in a fixed order.
        /// </summary>
        private bool LoadConfiguration_(TEventConfig config)
        {
            if (config == null)
            {
                SelectedActivity = m_observableActivityTypes.FirstOrDefault();
                var supportedSensor = EventConfigBase.GetSupportedSensorType(m_activityType);
                return false;
            }

            m_loadedConfiguration = config;
            // The activity is selected first, because that resets ranges and the object-type tree
            // through SetDefaultValues_. Every value assigned below is then clipped to the rule
            // description's ranges; assigning values before the activity would let the defaults
            // overwrite them. HumanFace rules select the HumanAny entry, and no match selects
            // null.
            SelectedActivity = m_observableActivityTypes.Where(e => e.Activity == GetAdjustedActivityType_(config.Activity)).FirstOrDefault();

            IsEnabled = config.Enabled;
            // The rule stores durations and timeouts as whole seconds.
            DetectionTime = new TimeSpan(0, 0, config.DetectionTime);
            // The field is written directly, so the EventName setter's notifications are skipped
            // at this point.
            m_name = config.Name;
            Message = config.Message;
            Sensitivity = config.Sensitivity;
            // Flags are decoded bit by bit. For example, ObjectTypes holding Person | Vehicle
            // checks both nodes. These setters do nothing for nodes that the tree built by
            // SetDefaultValues_ does not contain.
            IsPersonSelected = ((int)config.ObjectTypes & (int)AnalyticObjectTypes.Person) > 0;
            IsVehicleSelected = ((int)config.ObjectTypes & (int)AnalyticObjectTypes.Vehicle) > 0;
            IsVehicleBicycleSelected = ((long)config.ObjectSubtypes & (long)AnalyticObjectSubtypes.Bicycle) != 0;
            IsVehicleMotorcycleSelected = ((long)config.ObjectSubtypes & (long)AnalyticObjectSubtypes.Motorcycle) != 0;
            IsVehicleCarSelected = ((long)config.ObjectSubtypes & (long)AnalyticObjectSubtypes.Car) != 0;
            IsVehicleBoatSelected = ((long)config.ObjectSubtypes & (long)AnalyticObjectSubtypes.Boat) != 0;
            IsVehicleTruckSelected = ((long)config.ObjectSubtypes & (long)AnalyticObjectSubtypes.Truck) != 0;
            IsVehicleBusSelected = ((long)config.ObjectSubtypes & (long)AnalyticObjectSubtypes.Bus) != 0;
            Timeout = new TimeSpan(0, 0, config.Timeout);
            Distance = Utils.Length.FromMeters(config.Distance);
            ElevatedTemperatureThreshold = Utils.Temperature.FromCelsius(config.ElevatedTemperatureThreshold);
            LowerTemperatureThreshold = Utils.Temperature.FromCelsius(config.LowerTemperatureThreshold);

            // Assigned after the ranges are in place. Through the NumberOfObjects setter this
            // re-runs UpdateValidValues_, which can turn the detection-time field on or off for
            // the count-dependent activities.
            NumberOfObjects = config.Limit;
            LoadRegion_(config);

            OnPropertyChanged_(nameof(OverlayRegion));
            OnPropertyChanged_(nameof(IsEditing));
            return true;
        }

        /// <summary>
        /// Used both when building the list and when matching a loaded rule, so HumanFace and
        /// HumanAny resolve to the same list entry.
        /// </summary>
        private ActivityType GetAdjustedActivityType_(ActivityType activityType)
        {
            //Remap face detection to any human detection.
            return (activityType == ActivityType.HumanFace ? ActivityType.HumanAny : activityType);
        }

        /// <summary>
        /// Adds one entry for each listed activity whose required capability flag is present in
        /// AnalyticCaps. Rank counts only the entries added: if the third listed activity is the
        /// first one supported, it gets rank 0. Each tooltip key is built as
        /// "AnalyticsActivityType" plus the activity name plus "Tooltip".
        /// </summary>
        private void InitializeActivityTypes_()
        {
            int rank = 0;
            foreach (var activityType in k_allActivityTypes)
            {
                ActivityType activity = GetAdjustedActivityType_(activityType);
                if (AnalyticCaps.HasFlag(k_activityAnalyticCapsMapping[activity]))
                {
                    ActivityTypeTranslation activityTranslation = new ActivityTypeTranslation
                    {
                        Activity = activity,
                        Text = EventConfigBase.GetActivityString(activity),
                        Rank = rank++,
                        Description = Localization.GetString("AnalyticsActivityType" + activity.ToString() + "Tooltip"),
                    };

                    m_observableActivityTypes.Add((int)activity, activityTranslation);
                }
            }
        }

        /// <summary>
        /// Copies every field into the given rule: durations in whole seconds, distance in meters
        /// and temperatures in Celsius as floats, and object classes rebuilt as bit flags. The
        /// region comes last through the overridable UpdateEventRegion_. Null returns null.
        /// </summary>
        private TEventConfig UpdateEventConfiguration_(TEventConfig config)
        {
            if (config == null)
            {
                return null;
            }

            config.Activity = Activity;
            config.Enabled = IsEnabled;
            // The cast drops fractions of a second; 2.9 seconds is stored as 2.
            config.DetectionTime = (int)DetectionTime.TotalSeconds;
            config.Limit = NumberOfObjects;
            AnalyticObjectTypes objectTypes = AnalyticObjectTypes.None;
            if (IsPersonSelected)
            {
                objectTypes |= AnalyticObjectTypes.Person;
            }

            if (IsVehicleSelected)
            {
                objectTypes |= AnalyticObjectTypes.Vehicle;
            }
            config.ObjectTypes = objectTypes;

            AnalyticObjectSubtypes objectSubtypes = AnalyticObjectSubtypes.None;
            if (IsVehicleBicycleSelected)
            {
                objectSubtypes |= AnalyticObjectSubtypes.Bicycle;
            }

            if (IsVehicleMotorcycleSelected)
            {
                objectSubtypes |= AnalyticObjectSubtypes.Motorcycle;
            }

            if (IsVehicleCarSelected)
            {
                objectSubtypes |= AnalyticObjectSubtypes.Car;
            }

            if (IsVehicleBoatSelected)
            {
                objectSubtypes |= AnalyticObjectSubtypes.Boat;
            }

            if (IsVehicleTruckSelected)
            {
                objectSubtypes |= AnalyticObjectSubtypes.Truck;
            }

            if (IsVehicleBusSelected)
            {
                objectSubtypes |= AnalyticObjectSubtypes.Bus;
            }
            config.ObjectSubtypes = objectSubtypes;

            config.Sensitivity = Sensitivity;
            config.Timeout = (int)Timeout.TotalSeconds;
            config.Distance = Convert.ToSingle(Distance.Meters);
            config.ElevatedTemperatureThreshold = Convert.ToSingle(ElevatedTemperatureThreshold.Celsius);
            config.LowerTemperatureThreshold = Convert.ToSingle(LowerTemperatureThreshold.Celsius);
            config.Name = EventName;
            config.Message = Message;

            //===== Update Event Region (Region Of Interest or Line of Interest) =====//
            UpdateEventRegion_(config);

            return config;
        }

        /// <summary>
        /// Resets every availability flag and the count, message and detection time, then reads the
        /// activity's rule description. Each parameter found turns its field on and sets min, max
        /// and default in that order. A value that does not parse is skipped, leaving the earlier
        /// bound or value in place.
        /// </summary>
        private void SetDefaultValues_()
        {
            IsObjectTypesAvailable = true;
            IsEnabledAvailable = false;
            IsThresholdTimeAvailable = false;
            IsSensitivityAvailable = false;
            IsNumObjectsAvailable = false;
            IsTimeoutAvailable = false;
            IsDirectionOfTravelAvailable = false;
            IsRoiAvailable = false;
            IsBeamAvailable = false;
            IsDistanceAvailable = false;
            IsLowerTemperatureAvailable = false;
            IsElevatedTemperatureAvailable = false;
            IsBeamBidirectionalAllowed = false;
            ShouldShowMessageField = false;

            NumberOfObjects = 0;
            Message = null;
            DetectionTime = TimeSpan.FromSeconds(0);

            // The activity needs both a rule-name mapping entry and a matching rule description;
            // missing either one logs an error and falls back to fixed ranges.
            if (AnalyticRuleDescriptions == null || !AnalyticSetupPage.ActivityRuleNameMapping.ContainsKey(m_activityType) || !AnalyticRuleDescriptions.ContainsKey(AnalyticSetupPage.ActivityRuleNameMapping[m_activityType]))
            {
                ms_logger.Error("Rule not found for ActivityType: " + EventConfigBase.GetActivityString(m_activityType));

                //Assume defaults
                MinTimeout = new TimeSpan(0, 0, 60);
                // The fallback ranges are a 60 to 3600 second timeout and a 0 to 3600 second
                // detection time, with defaults of 3600 and 2 seconds. Detection time still reads
                // as zero, because threshold time stays unavailable.
                MaxTimeout = new TimeSpan(0, 0, 3600);
                Timeout = new TimeSpan(0, 0, 3600);
                MinDetectionTime = new TimeSpan(0, 0, 0);
                MaxDetectionTime = new TimeSpan(0, 0, 3600);
                DetectionTime = new TimeSpan(0, 0, 2);
                return;
            }

            if (m_activityType == ActivityType.Generic)
            {
                IsObjectTypesAvailable = false;
            }

            var ruleDescription = AnalyticRuleDescriptions[AnalyticSetupPage.ActivityRuleNameMapping[m_activityType]];
            if (ruleDescription.parameters.ContainsKey("Enabled"))
            {
                IsEnabledAvailable = true;

                int tempEnabled;
                // The default is parsed as an integer and converted: 0 gives false and any other
                // number gives true. Text that does not parse leaves IsEnabled unchanged.
                if (int.TryParse(ruleDescription.parameters["Enabled"].defaultValue, out tempEnabled))
                {
                    IsEnabled = Convert.ToBoolean(tempEnabled);
                }
            }

            //Duration
            if (ruleDescription.parameters.ContainsKey("Duration"))
            {
                // For Loitering, StoppedVehicle and Detention, this flag may be changed again by
                // UpdateValidValues_ when an object-count parameter below assigns NumberOfObjects,
                // so for those activities the object count has the final say.
                IsThresholdTimeAvailable = true;
                var parameters = ruleDescription.parameters["Duration"];

                int tempValue;
                if (int.TryParse(parameters.min, out tempValue))
                {
                    MinDetectionTime = new TimeSpan(0, 0, tempValue);
                }

                if (int.TryParse(parameters.max, out tempValue))
                {
                    MaxDetectionTime = new TimeSpan(0, 0, tempValue);
                }

                if (int.TryParse(parameters.defaultValue, out tempValue))
                {
                    DetectionTime = new TimeSpan(0, 0, tempValue);
                }
            }

            //Sensitivity
            if (ruleDescription.parameters.ContainsKey("Sensitivity"))
            {
                IsSensitivityAvailable = true;
                var parameters = ruleDescription.parameters["Sensitivity"];

                int tempValue;
                if (int.TryParse(parameters.min, out tempValue))
                {
                    MinSensitivity = tempValue;
                }

                if (int.TryParse(parameters.max, out tempValue))
                {
                    MaxSensitivity = tempValue;
                }

                if (int.TryParse(parameters.defaultValue, out tempValue))
                {
                    Sensitivity = tempValue;
                }
            }

            //ElevatedTemperatureThreshold
            if (ruleDescription.parameters.ContainsKey("ElevatedTemperatureThreshold"))
            {
                // Temperature rules hide the object count and object-type fields. A later
                // MinimumObjectCount or MaximumObjectCount parameter can still show the count
                // field again.
                IsElevatedTemperatureAvailable = true;
                IsNumObjectsAvailable = false;
                IsObjectTypesAvailable = false;
                var parameters = ruleDescription.parameters["ElevatedTemperatureThreshold"];

                float tempValue;
                if (TryParseFloat_(parameters.min, out tempValue))
                {
                    MinElevatedTemperature = Utils.Temperature.FromCelsius(tempValue);
                }

                if (TryParseFloat_(parameters.max, out tempValue))
                {
                    MaxElevatedTemperature = Utils.Temperature.FromCelsius(tempValue);
                }

                if (TryParseFloat_(parameters.defaultValue, out tempValue))
                {
                    ElevatedTemperatureThreshold = Utils.Temperature.FromCelsius(tempValue);
                }
            }

            //LowerTemperatureThreshold
            if (ruleDescription.parameters.ContainsKey("LowerTemperatureThreshold"))
            {
                IsLowerTemperatureAvailable = true;
                IsNumObjectsAvailable = false;
                IsObjectTypesAvailable = false;
                var parameters = ruleDescription.parameters["LowerTemperatureThreshold"];

                float tempValue;
                if (TryParseFloat_(parameters.min, out tempValue))
                {
                    MinLowerTemperature = Utils.Temperature.FromCelsius(tempValue);
                }

                if (TryParseFloat_(parameters.max, out tempValue))
                {
                    MaxLowerTemperature = Utils.Temperature.FromCelsius(tempValue);
                }

                if (TryParseFloat_(parameters.defaultValue, out tempValue))
                {
                    LowerTemperatureThreshold = Utils.Temperature.FromCelsius(tempValue);
                }
            }

            //MinimumObjectCount
            if (ruleDescription.parameters.ContainsKey("MinimumObjectCount"))
            {
                // Both object-count parameters write the same min, max and count. When a rule has
                // both, the MaximumObjectCount block runs second and its values win.
                IsNumObjectsAvailable = true;
                var parameters = ruleDescription.parameters["MinimumObjectCount"];

                int tempValue;
                if (int.TryParse(parameters.min, out tempValue))
                {
                    MinNumberOfObjects = tempValue;
                }

                if (int.TryParse(parameters.max, out tempValue))
                {
                    MaxNumberOfObjects = tempValue;
                }

                if (int.TryParse(parameters.defaultValue, out tempValue))
                {
                    NumberOfObjects = tempValue;
                }
            }

            //MaximumObjectCount
            if (ruleDescription.parameters.ContainsKey("MaximumObjectCount"))
            {
                IsNumObjectsAvailable = true;
                var parameters = ruleDescription.parameters["MaximumObjectCount"];

                int tempValue;
                if (int.TryParse(parameters.min, out tempValue))
                {
                    MinNumberOfObjects = tempValue;
                }

                if (int.TryParse(parameters.max, out tempValue))
                {
                    MaxNumberOfObjects = tempValue;
                }

                if (int.TryParse(parameters.defaultValue, out tempValue))
                {
                    NumberOfObjects = tempValue;
                }
            }

            //Timeout
            if (ruleDescription.parameters.ContainsKey("Timeout"))
            {
                IsTimeoutAvailable = true;
                var parameters = ruleDescription.parameters["Timeout"];

                int tempValue;
                if (int.TryParse(parameters.min, out tempValue))
                {
                    MinTimeout = new TimeSpan(0, 0, tempValue);
                }

                if (int.TryParse(parameters.max, out tempValue))
                {
                    MaxTimeout = new TimeSpan(0, 0, tempValue);
                }

                if (int.TryParse(parameters.defaultValue, out tempValue))
                {
                    Timeout = new TimeSpan(0, 0, tempValue);
                }
            }

            if (ruleDescription.parameters.ContainsKey("Distance"))
            {
                IsDistanceAvailable = true;
                var parameters = ruleDescription.parameters["Distance"];


                float tempValue;
                if (TryParseFloat_(parameters.min, out tempValue))
                {
                    MinDistance = Utils.Length.FromMeters(tempValue);
                }

                if (TryParseFloat_(parameters.max, out tempValue))
                {
                    MaxDistance = Utils.Length.FromMeters(tempValue);
                }

                if (TryParseFloat_(parameters.defaultValue, out tempValue))
                {
                    Distance = Utils.Length.FromMeters(tempValue);
                }
            }

            //ClassFilter for detection+
            if (GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.enableV2aHumanDetectionPlus) && ruleDescription.parameters.ContainsKey("ClassFilter"))
            {
                var person = false;
                var vehicle = false;
                var personChecked = false;
                var vehicleChecked = false;
                var bicycle = false;
                var motorcycle = false;
                var car = false;
                var truck = false;
                var bus = false;
                var boat = false;
                var subtypes = new List<ObjectTypeNode>();

                var classFilterParams = ruleDescription.parameters["ClassFilter"];
                var defaultValues = classFilterParams.defaultValue.Split(',');
                // Each supported token adds its class, and a node is checked when the defaults
                // contain the exact same token. Splitting on commas keeps any spaces, so "
                // Vehicle" would not match. With validValues "Human,Vehicle:Car,Vehicle:Bus" and
                // default "Vehicle:Car", Person is unchecked and Vehicle is unchecked with Car
                // checked and Bus unchecked. Subtype nodes keep the order of validValues.
                foreach (var v in classFilterParams.validValues.Split(','))
                {
                    // Do not show radio button if it is not supported.
                    if (v.Equals("Human"))
                    {
                        person = true;
                        // Human, Human:Face and Human:Body all feed the single Person node; any
                        // one of them present in the defaults checks it.
                        personChecked |= defaultValues.Contains("Human");
                    }
                    else if (v.Equals("Human:Face"))
                    {
                        person = true;
                        personChecked |= defaultValues.Contains("Human:Face");
                    }
                    else if (v.Equals("Human:Body"))
                    {
                        person = true;
                        personChecked |= defaultValues.Contains("Human:Body");
                    }
                    else if (v.Equals("Vehicle"))
                    {
                        vehicle = true;
                        vehicleChecked |= defaultValues.Contains("Vehicle");
                    }
                    else if (v.Equals("Vehicle:Bicycle"))
                    {
                        vehicle = true;
                        bicycle |= defaultValues.Contains("Vehicle:Bicycle");
                        subtypes.Add(new ObjectTypeNode(DetectionSubclass.Bicycle, bicycle));
                    }
                    else if (v.Equals("Vehicle:Car"))
                    {
                        vehicle = true;
                        car |= defaultValues.Contains("Vehicle:Car");
                        subtypes.Add(new ObjectTypeNode(DetectionSubclass.Car, car));
                    }
                    else if (v.Equals("Vehicle:Motorcycle"))
                    {
                        vehicle = true;
                        motorcycle |= defaultValues.Contains("Vehicle:Motorcycle");
                        subtypes.Add(new ObjectTypeNode(DetectionSubclass.Motorcycle, motorcycle));
                    }
                    else if (v.Equals("Vehicle:Bus"))
                    {
                        vehicle = true;
                        bus |= defaultValues.Contains("Vehicle:Bus");
                        subtypes.Add(new ObjectTypeNode(DetectionSubclass.Bus, bus));
                    }
                    else if (v.Equals("Vehicle:Truck"))
                    {
                        vehicle = true;
                        truck |= defaultValues.Contains("Vehicle:Truck");
                        subtypes.Add(new ObjectTypeNode(DetectionSubclass.Truck, truck));
                    }
                    else if (v.Equals("Vehicle:Boat"))
                    {
                        vehicle = true;
                        boat |= defaultValues.Contains("Vehicle:Boat");
                        subtypes.Add(new ObjectTypeNode(DetectionSubclass.Boat, boat));
                    }
                }

                var objTypes = new List<ObjectTypeNode>();
                if (person)
                {
                    objTypes.Add(new ObjectTypeNode(DetectionClass.Person, personChecked));
                }

                if (vehicle)
                {
                    objTypes.Add(new ObjectTypeNode(DetectionClass.Vehicle, vehicleChecked, subtypes.ToArray()));
                }

                // Assigning through the property moves the node listeners onto the new tree.
                ObjectTypes = new ObservableCollection<ObjectTypeNode>(objTypes);
            }
            else // hard coded for backward compatibility
            {
                int tempFilterObj;
                // ObjectType is an integer bit mask of AnalyticObjectTypes. When it is missing or
                // does not parse, ObjectTypes keeps whatever tree the previous activity left.
                if (ruleDescription.parameters.ContainsKey("ObjectType") && int.TryParse(ruleDescription.parameters["ObjectType"].defaultValue, out tempFilterObj))
                {
                    MakeDefaultClassMenu_();
                    IsPersonSelected = (tempFilterObj & (int)AnalyticObjectTypes.Person) != 0;
                    IsVehicleSelected = (tempFilterObj & (int)AnalyticObjectTypes.Vehicle) != 0;
                }
            }

            //Direction
            if (ruleDescription.parameters.ContainsKey("Direction"))
            {
                // Direction of travel becomes available, and a parseable default is taken as an
                // unrotated angle; the setter adds the panel rotation before storing it.
                IsDirectionOfTravelAvailable = true;

                int tempValue;
                if (int.TryParse(ruleDescription.parameters["Direction"].defaultValue, out tempValue))
                {
                    RoiDirectionAngle = tempValue;
                }
            }

            //Message
            if (ruleDescription.parameters.ContainsKey("Message"))
            {
                ShouldShowMessageField = true;
            }

            //Region
            if (ruleDescription.parameters.ContainsKey("Roi"))
            {
                IsRoiAvailable = true;
            }

            if (ruleDescription.parameters.ContainsKey("Beam"))
            {
                IsBeamAvailable = true;
                IsBeamBidirectionalAllowed = true;
            }

            // Checked after Beam, so a rule with both parameters ends with bidirectional beams
            // disallowed.
            if (ruleDescription.parameters.ContainsKey("BeamUnidirectional"))
            {
                IsBeamAvailable = true;
                IsBeamBidirectionalAllowed = false;
            }
        }

        /// <summary>
        /// The decimal separator is always a dot, whatever the machine culture, so "2.5" reads as
        /// 2.5 everywhere. NumberStyles.Any also admits signs, exponents and thousands separators.
        /// </summary>
        private bool TryParseFloat_(string stringValue, out float value)
        {
            return float.TryParse(stringValue, NumberStyles.Any, new NumberFormatInfo { NumberDecimalSeparator = "." }, out value);
        }

        /// <summary>
        /// Applies only to Loitering, StoppedVehicle and Detention. With a count of one or less,
        /// detection time is hidden. With more, it is shown with a minimum of one second. Other
        /// activities are untouched.
        /// </summary>
        private void UpdateValidValues_()
        {
            if (NumberOfObjects <= 1)
            {
                switch (Activity)
                {
                    case ActivityType.Loitering:
                    case ActivityType.StoppedVehicle:
                    case ActivityType.Detention:
                        IsThresholdTimeAvailable = false;
                        break;
                }
            }
            else
            {
                switch (Activity)
                {
                    case ActivityType.Loitering:
                    case ActivityType.StoppedVehicle:
                    case ActivityType.Detention:
                        IsThresholdTimeAvailable = true;
                        MinDetectionTime = new TimeSpan(0, 0, 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds Person and Vehicle nodes with no subtypes, so every vehicle subclass property
        /// reads false and ignores assignments.
        /// </summary>
        private void MakeDefaultClassMenu_()
        {
            ObjectTypes = new ObservableCollection<ObjectTypeNode>()
            {
                new ObjectTypeNode(DetectionClass.Person),
                new ObjectTypeNode(DetectionClass.Vehicle),
            };
        }

        /// <summary>
        /// Intercept a change in one of the object type nodes, and update the person and vehicle TreeView Items.
        /// This is due to using single select in TreeView, so the node is not updated.
        /// </summary>
        private void OnObjectTypeNodeChanged_(object sender, PropertyChangedEventArgs e)
        {
            // Any single node change can alter any class or subclass result and the validity, so
            // every derived property is raised rather than only the one that changed.
            OnPropertyChanged_(nameof(IsPersonSelected));
            OnPropertyChanged_(nameof(IsVehicleSelected));
            OnPropertyChanged_(nameof(IsVehicleBicycleSelected));
            OnPropertyChanged_(nameof(IsVehicleMotorcycleSelected));
            OnPropertyChanged_(nameof(IsVehicleCarSelected));
            OnPropertyChanged_(nameof(IsVehicleTruckSelected));
            OnPropertyChanged_(nameof(IsVehicleBusSelected));
            OnPropertyChanged_(nameof(IsVehicleBoatSelected));
            OnPropertyChanged_(nameof(IsConfigurationValid));
            OnPropertyChanged_(nameof(SelectedObjectTypes));
            OnPropertyChanged_(nameof(SelectedObjectSubtypes));
            OnPropertyChanged_(nameof(ObjectTypes));
        }

        /// <summary>
        /// Flattens the checked types of the whole tree and keeps only DetectionClass values, so a
        /// checked subclass does not count as its class here.
        /// </summary>
        private bool IsClassSelected_(DetectionClass detectionClass)
        {
            if (ObjectTypes != null)
            {
                var checkedTypes = ObjectTypes.SelectMany(objectTypeNode => objectTypeNode.GetCheckedTypes());
                var detectionClasses = checkedTypes.OfType<DetectionClass>();
                return detectionClasses.Contains(detectionClass);
            }

            return false;
        }

        private bool IsSubclassSelected_(DetectionClass detectionClass, DetectionSubclass detectionSubclass)
        {
            if (ObjectTypes != null)
            {
                var classNode = ObjectTypes.FirstOrDefault(objectTypeNode => objectTypeNode.Class == detectionClass);
                if (classNode != null)
                {
                    var subclassNode = classNode.Subtypes.FirstOrDefault(objectTypeNode => objectTypeNode.Subclass == detectionSubclass);
                    if (subclassNode != null)
                    {
                        // Nodes hold a nullable check state; an undetermined null state counts as
                        // not selected.
                        return subclassNode.IsChecked ?? false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sets only the child node; the parent class node is not changed here. Nothing happens
        /// when the class or subclass node is missing.
        /// </summary>
        private void SetSubclassSelected_(DetectionClass detectionClass, DetectionSubclass detectionSubclass, bool value)
        {
            if (ObjectTypes != null)
            {
                var classNode = ObjectTypes.FirstOrDefault(objectTypeNode => objectTypeNode.Class == detectionClass);
                if (classNode != null)
                {
                    var subclassNode = classNode.Subtypes.FirstOrDefault(objectTypeNode => objectTypeNode.Subclass == detectionSubclass);
                    if (subclassNode != null)
                    {
                        subclassNode.IsChecked = value;
                    }
                }
            }
        }
        #endregion
    }
}
