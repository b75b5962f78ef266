/*
 * Backs the analytic event configuration dialog, mapping its controls onto an EventConfig.
 * Assigning Configuration runs LoadConfiguration_, which picks the activity, copies the values and
 * switches to Advanced mode when any value lies outside what Basic mode offers; reading
 * Configuration writes the current values back through UpdateEventConfiguration_. Changing
 * Activity swaps the overlay between ROI and beam, resets per-activity defaults and lets
 * UpdateValidValues_ recompute ranges and which inputs are available. The activity lists are built
 * from AnalyticCaps, and the PTZ entity of Device is followed through catalog change events until
 * Dispose unsubscribes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Windows;

using EagleClr;
using Localization = EagleClr.Localization;

using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Containers;
using GuiClr.ImagePanel;
using GuiClr.Utils;


namespace GuiClr.Setup
{
   /// <summary>
   /// Enumerator to track IA UI state operations.
   /// </summary>
   public enum EventConfigurationSetupModes
   {
      /// <summary>
      /// Basic limits sensitivity to 6 through 10 and Advanced allows 1 through 10; see
      /// MinSensitivity and MaxSensitivity.
      /// </summary>
      Basic,
      Advanced
   }

   /// <summary>
   /// Adapter class to track the MVVM bindings for the Analytic Event Configuration dialog.
   /// </summary>
   public class AnalyticEventConfiguration
      : DependencyObject,
        INotifyPropertyChanged,
        Controls.IValidatable,
        IDisposable
   {
      /// <summary>
      /// The config last assigned to Configuration; reading Configuration writes into this same
      /// object, and Validate compares names against its Name.
      /// </summary>
      private EventConfig m_loadedConfiguration;

      private ActivityType m_activityType;
      private int m_sensitivity;
      private int m_timeout;
      private int m_objectCount;
      private bool m_enabled;
      private bool m_personSelected;
      private bool m_vehicleSelected;
      private string m_name;

      /// <summary>
      /// Candidate event names; UpdateConfiguredNames_ removes the excluded names from this same
      /// list in place.
      /// </summary>
      private List<string> m_allNames;
      /// <summary>
      /// Names that Validate rejects with the duplicate-name error.
      /// </summary>
      private List<string> m_excludedNames;

      private EventConfigurationSetupModes m_currentSetupMode = EventConfigurationSetupModes.Basic;

      private List<ActivityType> m_allBasicActivityTypes;
      private List<ActivityType> m_basicActivityTypes;

      private List<ActivityType> m_allAdvancedActivityTypes;
      private List<ActivityType> m_advancedActivityTypes;
      /// <summary>
      /// Also serves as minutes per hour in the timeout maximum below.
      /// </summary>
      private const int k_secondsPerMinute = 60;

      /// <summary>
      /// Keyed by the activity's integer value; the basic map reuses the translation objects of the
      /// advanced map.
      /// </summary>
      private ObservableMap<int, ActivityTypeTranslation> m_observableBasicActivityTypes;
      private ObservableMap<int, ActivityTypeTranslation> m_observableAdvancedActivityTypes;

      private ActivityTypeTranslation m_advancedActivity;
      /// <summary>
      /// Kept in the overlay's frame, with the image panel rotation added; RoiDirectionAngle
      /// subtracts the rotation again when read.
      /// </summary>
      private double m_roiDirectionAngle = 0.0;

      private int m_detectionTime;
      private int m_minNumObjects;
      private int m_maxNumObjects;
      private int m_minDetectionTime;
      private int m_maxDetectionTime;
      private int m_minTimeoutTimeSec = 0;
      /// <summary>
      /// 60 * 60 * 24 = 86400 seconds, so a timeout can be at most one day.
      /// </summary>
      private int m_maxTimeoutTimeSec = k_secondsPerMinute * k_secondsPerMinute * 24; 

      private bool m_isThresholdTimeAvailable;
      private bool m_isNumObjectsAvailable;
      private bool m_isDirectionOfTravelAvailable;

      private SetupAnalyticCaps m_analyticCaps;
      /// <summary>
      /// Each read builds a new Command; this and the other overlay commands do nothing while
      /// Overlay is null.
      /// </summary>
      public Command AddRodCommand
      {
         get { return new Command(AddRod_); }
      }

      /// <summary>
      /// Analytics capabilities device supports
      /// </summary>
      public SetupAnalyticCaps AnalyticCaps 
      {
         get { return m_analyticCaps; }
         set 
         { 
            // Every assignment rebuilds the basic and advanced activity lists from these flags.
            m_analyticCaps = value;
            InitializeActivityTypes_();
         }
      }

      private void AddRod_()
      {
         if(Overlay != null)
            Overlay.AddRod();
      }

      public Command RemoveRodCommand
      {
         get { return new Command(RemoveRod_); }
      }

      private void RemoveRod_()
      {
         if(Overlay != null)
            Overlay.DeleteSelectedRod();
      }

      public Command ResetRoiCommand
      {
         get { return new Command(ResetRoi_); }
      }

      private void ResetRoi_()
      {
         if (Overlay != null)
         {
            // After a new region is loaded the bound angle is recomputed from the overlay, minus
            // the panel rotation, so the view shows the reset direction.
            Overlay.LoadNewRegion();
            RoiDirectionAngle = Overlay.DirectionOfTravelRoiAngle - ImagePanelRotationAngle;
         }

         // Re-applied even without an overlay; when there is one, the setter also pushes
         // IsRoiDirectionEnabled onto the fresh region.
         IsDirectionOfTravelAvailable = (m_activityType == ActivityType.DirectionOfTravel);
      }

      public Command ReverseDirectionCommand
      {
         get { return new Command(ReverseDirection_); }
      }

      private void ReverseDirection_()
      {
         if (Overlay != null)
            Overlay.ReverseBeamDirection();
      }

      public Command ToggleDirectionalityCommand
      {
         get { return new Command(ToggleDirectionality_); }
      }

      private void ToggleDirectionality_()
      {
         if (Overlay != null)
         {
            Overlay.IsBeamBidirectional = !Overlay.IsBeamBidirectional;
            // The flag lives on Overlay rather than in this class, so the change is announced by
            // hand.
            OnPropertyChanged_("IsBeamBidirectional");
         }
      }

      public DeviceGid Device
      {
         get { return (DeviceGid)GetValue(DeviceProperty); }
         set { SetValue(DeviceProperty, value); }
      }

      public static readonly DependencyProperty DeviceProperty =
         DependencyProperty.Register("Device",
                                    typeof(DeviceGid),
                                    typeof(AnalyticEventConfiguration),
                                    new UIPropertyMetadata(null,
                                                           OnDeviceChange_));

      /// <summary>
      /// Runs whenever Device changes and refreshes the PTZ subscription for the new device.
      /// </summary>
      private static void OnDeviceChange_(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var analyticEventConfiguration = d as AnalyticEventConfiguration;
         if (analyticEventConfiguration != null)
            analyticEventConfiguration.UpdatePtzState_();
      }

      /// <summary>
      /// Finds the PTZ entity for Device. If Device has an alias-list link whose first target is a
      /// device and Device's root is connected, that target is used instead; the first PTZ entity
      /// under the chosen root goes to OnPtzEntityInfoChanged_. With no root found the earlier
      /// subscription is kept; with a root but no PTZ entity, null is passed, which drops the
      /// subscription.
      /// </summary>
      protected void UpdatePtzState_()
      {
         if (Device == null)
            return;

         DeviceGid device = Device;
         IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(device);

         var linkWithDestination = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(device, LinkType.AliasList)).FirstOrDefault();
         if (linkWithDestination != null)
         {
            if (linkWithDestination.Target is DeviceGid && rootInfo != null && rootInfo.IsConnected)
            {
               device = linkWithDestination.Target as DeviceGid;
            }
         }

         // The root is looked up again only when the alias replaced the device.
         if (device != Device)
         {
            rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(device);
         }

         if (rootInfo != null)
         {
            EntityInfoPtz ptzInfo = GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id)
                                              .Where(e => e.EntityType == EntityInfoType.Ptz).Cast<EntityInfoPtz>().FirstOrDefault();

            OnPtzEntityInfoChanged_(ptzInfo);
         }
      }

      /// <summary>
      /// Serves both as the initial setter and as the catalog's change handler: it unsubscribes
      /// from the previous entity, stores the new one and subscribes to it, so one subscription at
      /// most is held, then re-announces every property that reads m_ptzInfo.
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

         OnPropertyChanged_("IsPtzHomeDevice");
         OnPropertyChanged_("IsPtzLockedByOtherUser");
         OnPropertyChanged_("IsConfigurationValid");
      }
      

      /// <summary>
      /// Gets or sets the existing viewing region.
      /// </summary>
      public AnalyticRegion OverlayRegion
      {
         get { return (AnalyticRegion)GetValue(OverlayRegionProperty); }
         set { SetValue(OverlayRegionProperty, value); }
      }

      // Using a DependencyProperty as the backing store for OverlayRegion.  This enables animation, styling, binding, etc...
      public static readonly DependencyProperty OverlayRegionProperty =
         DependencyProperty.Register("OverlayRegion",
                                    typeof(AnalyticRegion),
                                    typeof(AnalyticEventConfiguration),
                                    new FrameworkPropertyMetadata(null));

      /// <summary>
      /// RoiDirectionAngle is reported relative to this rotation, so it is re-announced as well.
      /// </summary>
      public double ImagePanelRotationAngle
      {
         get { return m_imagePanelRotationAngle; }
         set
         {
            m_imagePanelRotationAngle = value;
            OnPropertyChanged_("ImagePanelRotationAngle");
            OnPropertyChanged_("RoiDirectionAngle");
         }
      }
      
      public string EventName
      {
         get { return m_name; }
         set
         {
            m_name = value;
            OnPropertyChanged_("EventName");
            // An empty name makes the configuration invalid, so validity is re-announced with the
            // name.
            OnPropertyChanged_("IsConfigurationValid");
         }
      }

      public bool PersonSelected
      {
         get { return m_personSelected; }
         set
         {
            m_personSelected = value;
            OnPropertyChanged_("PersonSelected");
            OnPropertyChanged_("IsConfigurationValid");
            // SelectedObjectTypes is computed from both object flags, so it changes with either of
            // them.
            OnPropertyChanged_("SelectedObjectTypes");
         }
      }

      public bool ObjectPresentSelected
      {
         get { return (m_activityType == ActivityType.ObjectEnters); }
         set
         {
            // Acts like a radio button: true switches Activity, false is ignored, and the option
            // clears only when another activity is chosen.
            if(value)
               Activity = ActivityType.ObjectEnters;
         }
      }

      public bool ObjectsCrossedBeamSelected
      {
         get { return (m_activityType == ActivityType.ObjectsCrossedBeam); }
         set
         {
            if(value)
               Activity = ActivityType.ObjectsCrossedBeam;
         }
      }

      public bool ObjectLoiteringSelected
      {
         get { return (m_activityType == ActivityType.ObjectLoitering); }
         set
         {
            if(value)
               Activity = ActivityType.ObjectLoitering;
         }
      }

      public bool VehicleSelected
      {
         get { return m_vehicleSelected; }
         set
         {
            m_vehicleSelected = value;
            OnPropertyChanged_("VehicleSelected");
            OnPropertyChanged_("IsConfigurationValid");
            OnPropertyChanged_("SelectedObjectTypes");
         }
      }

      public AnalyticObjectTypes SelectedObjectTypes
      {
         get
         {
            // Combines the person and vehicle flags; with neither selected the result is None.
            AnalyticObjectTypes types = AnalyticObjectTypes.None;

            if (m_vehicleSelected)
               types |= AnalyticObjectTypes.vehicle;

            if (m_personSelected)
               types |= AnalyticObjectTypes.person;

            return types;
         }
      }

      public double RoiDirectionAngle
      {
         // Reported relative to the image panel: the overlay's angle if there is one, otherwise
         // the stored angle, minus ImagePanelRotationAngle. With rotation 90, setting 30 stores
         // 120 and reads back 120 - 90 = 30.
         get
         {
            if (Overlay != null)
               return Overlay.DirectionOfTravelRoiAngle - ImagePanelRotationAngle;

            return (m_roiDirectionAngle - ImagePanelRotationAngle);
         }
         set
         {
            // The rotation is added back, so the stored angle is in the same frame as the value
            // written to Overlay.
            m_roiDirectionAngle = value + ImagePanelRotationAngle;
            if (Overlay != null)
               Overlay.DirectionOfTravelRoiAngle = (value + ImagePanelRotationAngle);
            OnPropertyChanged_("RoiDirectionAngle");
         }
      }
      public int Sensitivity
      {
         get { return m_sensitivity; }
         set
         {
            m_sensitivity = value;
            OnPropertyChanged_("Sensitivity");
            // Confidence is derived from sensitivity, so it is re-announced with it.
            OnPropertyChanged_("Confidence");
         }
      }

      public bool ShowSensitivityProgress
      {
         get
         {
            return GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.ProgressValues);
         }
      }

      public double Confidence
      {
         get
         {
            // With progress values shown, confidence falls as sensitivity rises: sensitivity 8
            // against a maximum of 10 gives 1 - 0.8 = 0.2. Otherwise confidence is fixed at 1.
            if (GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.ProgressValues))
            {
               return 1 - (m_sensitivity / (double)(MaxSensitivity));
            }
            return 1;
         }
      }

      private const int k_minSensitivityBasic = 6;
      private const int k_maxSensitivityBasic = 10;
      private const int k_minSensitivityAdvanced = 1;
      private const int k_maxSensitivityAdvanced = 10;
      private const double k_maxConfidence = 1;

      public int MinSensitivity
      {
         get
         {
            // Any mode other than Basic gets the advanced limit.
            switch (m_currentSetupMode)
            {
               case EventConfigurationSetupModes.Basic:
                  return k_minSensitivityBasic;

               default:
                  return k_minSensitivityAdvanced;
            }
         }

      }

      public int MaxSensitivity
      {
         get
         {
            switch (m_currentSetupMode)
            {
            case EventConfigurationSetupModes.Basic:
               return k_maxSensitivityBasic;

            default:
               return k_maxSensitivityAdvanced;
            }
         }

      }

      public int DetectionTime
      {
         get { return m_detectionTime; }
         set
         {
            // Clipped into the current activity's range, so a value above MaxDetectionTime becomes
            // the maximum.
            m_detectionTime = (int)NumericOps.Clip(
               value,
               m_minDetectionTime,
               m_maxDetectionTime);
            OnPropertyChanged_("DetectionTime");
            OnPropertyChanged_("DetectionTimeSeconds");
            OnPropertyChanged_("DetectionTimeMinutes");
            // The minute and second limits depend on which minute the time falls in, so they are
            // re-announced too.
            OnPropertyChanged_("MaxDetectionTimeSeconds");
            OnPropertyChanged_("MaxDetectionTimeMinutes");
            OnPropertyChanged_("MinDetectionTimeSeconds");
            OnPropertyChanged_("MinDetectionTimeMinutes");
         }
      }

      public int DetectionTimeSeconds
      {
         // Splits the total into minutes and seconds for the editor: 125 seconds reads as 2
         // minutes 5 seconds, and setting seconds to 30 keeps the 2 minutes and stores 150,
         // clipped like any DetectionTime.
         get { return DetectionTime % k_secondsPerMinute; }
         set { DetectionTime = (DetectionTimeMinutes * k_secondsPerMinute) + value; }
      }

      public int DetectionTimeMinutes
      {
         get { return (DetectionTime / k_secondsPerMinute); }
         // Keeps the seconds part, so setting 3 minutes while at 5 seconds stores 185.
         set { DetectionTime = (value * k_secondsPerMinute) + DetectionTimeSeconds; }
      }
      
      public int Timeout
      {
         get { return m_timeout; }
         set
         {
            // Clipped to 0 through 86400 seconds.
            m_timeout = (int)NumericOps.Clip(
               value,
               m_minTimeoutTimeSec,
               m_maxTimeoutTimeSec);
            OnPropertyChanged_("Timeout");
            OnPropertyChanged_("TimeoutSeconds");
            OnPropertyChanged_("TimeoutMinutes");
            OnPropertyChanged_("MaxTimeoutSeconds");
            OnPropertyChanged_("MaxTimeoutMinutes");
            OnPropertyChanged_("MinTimeoutSeconds");
            OnPropertyChanged_("MinTimeoutMinutes");
         }
      }

      public int TimeoutSeconds
      {
         // The same minutes and seconds split as DetectionTime, applied to Timeout.
         get { return Timeout % k_secondsPerMinute; }
         set { Timeout = (TimeoutMinutes * k_secondsPerMinute) + value; }
      }

      public int TimeoutMinutes
      {
         get { return (Timeout / k_secondsPerMinute); }
         set { Timeout = (value * k_secondsPerMinute) + TimeoutSeconds; }
      }

      public int MaxTimeoutSeconds
      {
         get 
         { 
            // In the top minute, 1440, only 0 seconds are allowed so the total stays within 86400;
            // in every other minute up to 59.
            if ((Timeout / k_secondsPerMinute) == MaxTimeoutMinutes)
               return 0;

            return k_secondsPerMinute-1;
         }
      }

      public int MaxTimeoutMinutes
      {
         get { return (m_maxTimeoutTimeSec / k_secondsPerMinute); }
      }

      public int MinTimeoutMinutes
      {
         get { return (m_minTimeoutTimeSec / k_secondsPerMinute); }
      }

      public int MinTimeoutSeconds
      {
         get 
         {
            // In the lowest minute the seconds cannot go below the minimum's remainder; with the
            // minimum of 0 this is 0.
            if ((Timeout / k_secondsPerMinute) == MinTimeoutMinutes)
               return m_minTimeoutTimeSec % k_secondsPerMinute;

            return 0;
         }
      }
      
      public bool IsRoiAvailable
      {
         get
         {
            // True when the current activity uses an ROI sensor; IsBeamAvailable below does the
            // same for beams.
            return 
               EventConfig.GetSupportedSensorType(Activity)==SensorType.Roi;
         }
      }

      public bool IsBeamAvailable
      {
         get
         {
            return 
               EventConfig.GetSupportedSensorType(Activity)==SensorType.Beam;
         }
      }

      public bool IsBeamBidirectional
      {
         get
         {
            // The overlay is asked first; without one, the stored region counts only if it is a
            // bidirectional beam.
            if (Overlay != null)
               return Overlay.IsBeamBidirectional;
            else
               return (OverlayRegion is AnalyticBeam && (OverlayRegion as AnalyticBeam).IsBidirectional);
         }
      }

      public bool IsPtzHomeDevice
      {
         get
         {
            return m_ptzInfo != null && m_ptzInfo.Capabilities.HasFlag(PtzCaps.HomeDevice);
         }
      }

      public bool IsPtzLockedByOtherUser
      {
         get
         {
            // Starts true, so the PTZ counts as locked by another user only when it is locked,
            // both login sessions are known, and they differ; an unknown session is treated as
            // this session's own lock.
            bool isLockedByCurrentLoginSession = true;

            if(m_ptzInfo != null && m_ptzInfo.IsLocked)
            {
               LoginSessionGid localLoginSession = GuiManager.Instance.LoginManager.GetLoginSession(m_ptzInfo.Id.ToClusterGid);
               LoginSessionGid controllingLoginSession = m_ptzInfo.ControllingLockGid;

               if((controllingLoginSession != null) && (localLoginSession != null))
                  isLockedByCurrentLoginSession = (controllingLoginSession == localLoginSession);
            }

            return !isLockedByCurrentLoginSession;
         }
      }

      public int MinNumObjects
      {
         get { return m_minNumObjects; }
         set
         {
            m_minNumObjects = value;
            OnPropertyChanged_("MinNumObjects");
         }
      }

      public int MaxNumObjects
      {
         get { return m_maxNumObjects; }
         set
         {
            m_maxNumObjects = value;
            OnPropertyChanged_("MaxNumObjects");
         }
      }

      public int MinDetectionTime
      {
         get { return m_minDetectionTime; }
         set
         {
            m_minDetectionTime = value;
            OnPropertyChanged_("MinDetectionTime");
            OnPropertyChanged_("MinDetectionTimeMinutes");
            OnPropertyChanged_("MinDetectionTimeSeconds");
         }
      }

      public int MaxDetectionTime
      {
         get { return m_maxDetectionTime; }
         set
         {
            m_maxDetectionTime = value;
            // Lowering the maximum pulls DetectionTime down through its setter, which clips
            // against the new value.
            if (DetectionTime > MaxDetectionTime)
               DetectionTime = MaxDetectionTime;
            OnPropertyChanged_("MaxDetectionTime");
            OnPropertyChanged_("MaxDetectionTimeSeconds");
            OnPropertyChanged_("MaxDetectionTimeMinutes");
            OnPropertyChanged_("MaxDetectionMinutesAvailable");
         }
      }

      public bool MaxDetectionMinutesAvailable
      {
         // False when the maximum is under one minute; for example, 59 seconds gives 0 minutes.
         get { return (MaxDetectionTimeMinutes > 0); }
      }

      public int MaxDetectionTimeMinutes
      {
         get { return MaxDetectionTime / k_secondsPerMinute; }
      }

      public int MaxDetectionTimeSeconds
      {
         get 
         { 
            // In the last allowed minute the seconds stop at the maximum's remainder, elsewhere at
            // 59. With a maximum of 900, minute 15 allows 0 seconds and minute 14 allows 59.
            if ((DetectionTime / k_secondsPerMinute) == MaxDetectionTimeMinutes)
               return MaxDetectionTime % k_secondsPerMinute;

            return (k_secondsPerMinute-1);
         }
      }

      public int MinDetectionTimeMinutes
      {
         get { return MinDetectionTime / k_secondsPerMinute; }
      }

      public int MinDetectionTimeSeconds
      {
         get 
         {
            // In the lowest allowed minute the seconds start at the minimum's remainder, elsewhere
            // at 0; a minimum of 1 second means minute 0 starts at 1.
            if ((DetectionTime / k_secondsPerMinute) == MinDetectionTimeMinutes)
               return MinDetectionTime % k_secondsPerMinute;

            return 0;
         }
      }

      public bool IsThresholdTimeAvailable
      {
         get { return m_isThresholdTimeAvailable; }
         set
         {
            m_isThresholdTimeAvailable = value;
            OnPropertyChanged_("IsThresholdTimeAvailable");
         }
      }

      public bool IsDirectionOfTravelAvailable
      {
         get { return m_isDirectionOfTravelAvailable; }
         set
         {
            m_isDirectionOfTravelAvailable = value;
            // The flag is also pushed to the overlay, so its ROI direction setting follows it.
            if (Overlay != null)
               Overlay.IsRoiDirectionEnabled = value;

            OnPropertyChanged_("IsDirectionOfTravelAvailable");
         }
      }

      public bool IsNumObjectsAvailable
      {
         get { return m_isNumObjectsAvailable; }
         set
         {
            m_isNumObjectsAvailable = value;

            // Turning the count off resets it to 1 by writing the field directly, so
            // UpdateValidValues_, which calls this setter, is not re-entered through
            // NumberOfObjects.
            if(!value)
            {
               m_objectCount = 1;
               OnPropertyChanged_("NumberOfObjects");
            }

            OnPropertyChanged_("IsNumObjectsAvailable");
         }
      }

      public bool RoiDirectionOfTravelEnabled { get; set; }

      public List<string> ConfiguredNames
      {
         get { return m_allNames; }
         set 
         { 
            // Both name setters re-run the filtering, which waits until both lists are set.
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

      private void UpdateConfiguredNames_()
      {
         // Nothing happens until both lists are set.
         if (m_allNames == null || m_excludedNames == null)
            return;

         // Names are removed from the list the caller assigned, not from a copy.
         foreach (var name in m_excludedNames)
            m_allNames.Remove(name);

         // The first remaining name becomes the event name; with none left the name is unchanged.
         // Only EventName is announced here.
         if (m_allNames.Count > 0)
         {
            m_name = m_allNames.First();
            OnPropertyChanged_("EventName");
         }
      }

      public EventConfig Configuration
      {
         get
         {
            // Reading writes the dialog's values into the loaded config itself, so repeated reads
            // change that object; without a loaded config, each read builds a fresh EventConfig.
            if (m_loadedConfiguration != null)
               return UpdateEventConfiguration_(m_loadedConfiguration);

            return UpdateEventConfiguration_(new EventConfig());
         }
         set
         {
            LoadConfiguration_(value);
         }
      }

      /// <summary>
      /// Gets or sets the existing Overlay.
      /// </summary>
      public AnalyticsConfigurationOverlay Overlay
      {
         get { return (AnalyticsConfigurationOverlay)GetValue(OverlayProperty); }
         set { SetValue(OverlayProperty, value); }
      }

      // Using a DependencyProperty as the backing store for Overlay.
      public static readonly DependencyProperty OverlayProperty =
         DependencyProperty.Register("Overlay",
                                    typeof(AnalyticsConfigurationOverlay),
                                    typeof(AnalyticEventConfiguration),
                                    new UIPropertyMetadata(null));

      public ActivityType Activity
      {
         get { return m_activityType; }
         set
         {
            // When the sensor type changes, the region drawn for the old type is remembered, and
            // the new type gets its own remembered region or the overlay default. Switching from
            // ROI to beam and back therefore restores the drawn ROI. Types with neither sensor
            // turn the sensor view off.
            SensorType oldSensor = EventConfig.GetSupportedSensorType(m_activityType);
            SensorType newSensor = EventConfig.GetSupportedSensorType(value);
            if (newSensor != oldSensor && Overlay != null)
            {
               if (oldSensor == SensorType.Roi)
                  m_previousRoi = Overlay.ROI;
               else if (oldSensor == SensorType.Beam)
                  m_previousBeam = Overlay.Beam;

               if (newSensor == SensorType.Roi)
                  Overlay.ReloadRoi(m_previousRoi != null ? m_previousRoi : Overlay.DefaultRoi);
               else if (newSensor == SensorType.Beam)
                  Overlay.ReloadBeam(m_previousBeam != null ? m_previousBeam : Overlay.DefaultBeam);
               else
                  Overlay.ViewingMode = AnalyticRegionType.NoSensor;
            }

            // The field is set before these calls because both switch on m_activityType;
            // SetDefaultValues_ then overwrites detection time, sensitivity or object count with
            // the new activity's defaults.
            m_activityType = value;
            UpdateValidValues_();
            SetDefaultValues_();
            OnPropertyChanged_("IsBeamAvailable");
            OnPropertyChanged_("IsBeamBidirectional");
            OnPropertyChanged_("IsRoiAvailable");
            OnPropertyChanged_("IsConfigurationValid");
            OnPropertyChanged_("DetectionTime");
            OnPropertyChanged_("ObjectPresentSelected");
            OnPropertyChanged_("ObjectsCrossedBeamSelected");
            OnPropertyChanged_("ObjectLoiteringSelected");
         }
      }

      public bool Enabled
      {
         get { return m_enabled; }
         set
         {
            // Stored without a change notification.
            m_enabled = value;
         }
      }

      public int NumberOfObjects
      {
         get { return m_objectCount; }
         set
         {
            m_objectCount = value;
            OnPropertyChanged_("NumberOfObjects");
            // The count decides whether threshold time is offered for ObjectsCrossedBeam,
            // DwellingObject and ObjectStuck, so the valid values are recomputed.
            UpdateValidValues_();
         }
      }

      public bool IsConfigurationValid
      {
         get
         {
            // The configuration is invalid when no activity is chosen, no object type is picked,
            // the name is empty, or a PTZ home device is locked by another user.
            if(Activity == GuiClr.ImagePanel.ActivityType.Invalid)
               return false;

            if (!PersonSelected && !VehicleSelected)
               return false;

            if (String.IsNullOrEmpty(EventName))
               return false;

            if(IsPtzHomeDevice && IsPtzLockedByOtherUser)
               return false;

            return true;
         }
      }

      public EventConfigurationSetupModes SetupMode
      {
         get { return m_currentSetupMode; }
         set
         {
            m_currentSetupMode = value;
            OnPropertyChanged_("SetupMode");
            OnPropertyChanged_("MaxSensitivity");
            OnPropertyChanged_("MinSensitivity");
         }
      }

      public IEnumerable AdvancedActivityTypes
      {
         get { return m_observableAdvancedActivityTypes; }
      }

      public IEnumerable BasicActivityTypes
      {
         get { return m_observableBasicActivityTypes; }
      }

      public ActivityTypeTranslation SelectedActivity
      {
         get { return m_advancedActivity; }
         set
         {
            m_advancedActivity = value;
            // Clearing the selection sets Activity to Invalid, which makes the configuration
            // invalid.
            Activity = (m_advancedActivity != null)?(m_advancedActivity.Activity):(ActivityType.Invalid);
            UpdateValidValues_();

            OnPropertyChanged_("Activity");
            OnPropertyChanged_("AdvancedActivity");
            OnPropertyChanged_("IsBeamAvailable");
            OnPropertyChanged_("IsRoiAvailable");
            OnPropertyChanged_("IsConfigurationValid");
            OnPropertyChanged_("SelectedActivity");
         }
      }

      public bool Validate()
      {
         // The checks run in this order. An unchanged name of the loaded config passes. A name
         // among the excluded names shows an error, reverts and fails. For a loaded config, a name
         // not among the remaining configured names prompts with OK and Cancel: OK passes, while
         // Cancel reverts to the loaded name and fails.
         if (m_name != null && m_loadedConfiguration != null)
         {
            if (m_name == m_loadedConfiguration.Name)
                  return true;
         }

         if (m_excludedNames != null && m_excludedNames.Count > 0)
         {
            if (m_excludedNames.Contains(m_name))
            {
               DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticEventConfigurationDuplicateNameChangeError"),
                                 null,
                                 DialogManager.Buttons.Ok,
                                 DialogManager.Icon.Error);
               // Without a loaded config the name reverts to empty, which also makes
               // IsConfigurationValid false.
               EventName = m_loadedConfiguration != null ? m_loadedConfiguration.Name : "";
               return false;
            }
         }

         if (m_loadedConfiguration != null && m_allNames != null && m_allNames.Count > 0)
         {
            // If all names contains the original name then we should notify the user in case 
            // they do not have permission to change the existing rule from that stream for some reason
            if (!m_allNames.Contains(m_name))
            {
               if (DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticEventConfigurationNameChangeWarning"),
                                 null,
                                 DialogManager.Buttons.OkCancel,
                                 DialogManager.Icon.Warning))
               {
                  return true;
               }
               else
               {
                  EventName = m_loadedConfiguration.Name;
                  return false;
               }
            }
         }

         return true;
      }

      public void Dispose()
      {
         // Drops the catalog subscription made in OnPtzEntityInfoChanged_; nothing else is
         // released.
         if (m_ptzInfo != null)
         {
            GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] -= OnPtzEntityInfoChanged_;
         }
      }

      /// <summary>
      /// Switches to Advanced mode and, when nothing is selected, restores the activity that
      /// ShowBasicOptions_ remembered; if no entry matches, the selection stays null and Activity
      /// becomes Invalid.
      /// </summary>
      private void ShowAdvancedOptions_()
      {
         SetupMode = EventConfigurationSetupModes.Advanced;
         if (SelectedActivity == null)
         {
            SelectedActivity = m_observableAdvancedActivityTypes
               .FirstOrDefault(e => e.Activity == m_previousAdvancedActivity);
         }
         UpdateValidValues_();
      }

      private void ShowBasicOptions_()
      {
         SetupMode = EventConfigurationSetupModes.Basic;
         // An activity that Basic mode cannot show is remembered for ShowAdvancedOptions_ and
         // cleared, which sets Activity to Invalid; this happens only while the basic list has
         // entries.
         if (!m_basicActivityTypes.Contains(m_activityType) && m_observableBasicActivityTypes.Count > 0)
         {
            m_previousAdvancedActivity = m_activityType;
            SelectedActivity = null;
         }
         SetDefaultValues_();
      }

      private void OnPropertyChanged_(string propertyName)
      {
         if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

      public event PropertyChangedEventHandler PropertyChanged;

      private bool LoadConfiguration_(EventConfig config)
      {
         // Loading starts in Basic mode; the checks at the end switch to Advanced when needed.
         SetupMode = EventConfigurationSetupModes.Basic;
         if(config == null)
         {
            // Without a config the first advanced activity is selected and false is returned;
            // m_loadedConfiguration keeps any earlier value.
            SelectedActivity = m_observableAdvancedActivityTypes.FirstOrDefault();
            var sensorType = EventConfig.GetSupportedSensorType(m_activityType);
            return false;
         }

         m_loadedConfiguration = config;

         // The activity is applied first because the Activity setter resets defaults, which the
         // values below then overwrite; if no translation matches, the activity is left as it was.
         foreach (var translation in m_observableAdvancedActivityTypes.Where(e => e.Activity == config.Activity))
            SelectedActivity = translation;

         Enabled = config.Enabled;
         // Clipped to the range the new activity just set, so an out-of-range stored time changes
         // on load.
         DetectionTime = config.DetectionTime;
         PersonSelected = ((config.ObjectTypes & AnalyticObjectTypes.person) > 0);
         // Written directly to the field, without an EventName or validity notification.
         m_name = config.Name;
         Sensitivity = config.Sensitivity;
         VehicleSelected = ((config.ObjectTypes & AnalyticObjectTypes.vehicle) > 0);
         // Clipped to 0 through 86400 seconds.
         Timeout = config.Timeout;
         NumberOfObjects = config.Limit;

         if (config.SupportedSensorType == SensorType.Roi)
         {
            if (config.Roi != null)
            {
               OverlayRegion = config.Roi.AnalyticRegion;
               // The stored angle goes through the setter, which adds the panel rotation.
               RoiDirectionAngle = config.Roi.DirectionAngle;
            }
            else
            {
               // No ROI configured yet, fall back to the default one
               if (Overlay != null)
                  OverlayRegion = Overlay.DefaultRoi;
            }
         }
         else if (config.SupportedSensorType == SensorType.Beam)
         {
            if (config.Beam != null)
            {
               OverlayRegion = config.Beam.AnalyticRegion;
            }
            else
            {
               // Some options can only be configured as beams (probably will never happen to choose beam and not have it configured so protect against it)
               if (Overlay != null)
                  OverlayRegion = Overlay.DefaultBeam;
            }
            OnPropertyChanged_("IsBeamBidirectional");
         }

         // Each check below can force Advanced mode: an activity outside the basic list,
         // sensitivity outside 6 through 10, more than one object, a timeout other than 3600
         // seconds, or ObjectEnters with more than 4 seconds of detection. A stored sensitivity of
         // 4, for example, opens the dialog in Advanced mode.
         if (!m_basicActivityTypes.Contains(m_activityType) && m_activityType != ActivityType.Invalid)
         {
            SetupMode = EventConfigurationSetupModes.Advanced;
         }

         if (Sensitivity < k_minSensitivityBasic || Sensitivity > k_maxSensitivityBasic)
         {
            SetupMode = EventConfigurationSetupModes.Advanced;
         }

         if (NumberOfObjects > 1)
         {
            SetupMode = EventConfigurationSetupModes.Advanced;
         }

         if (Timeout != 3600)
         {
            SetupMode = EventConfigurationSetupModes.Advanced;
         }

         if (m_activityType == ActivityType.ObjectEnters && DetectionTime > 4)
         {
            SetupMode = EventConfigurationSetupModes.Advanced;
         }

         // OverlayRegion is a dependency property, so PropertyChanged listeners hear of it only
         // through this explicit notification.
         OnPropertyChanged_("OverlayRegion");

         return true;
      }

      private void InitializeActivityTypes_()
      {
         // Both lists restart from the full sets, so activities removed for an earlier set of
         // capabilities can come back.
         m_basicActivityTypes.Clear();

         foreach (var activityType in m_allBasicActivityTypes)
            m_basicActivityTypes.Add(activityType);

         m_advancedActivityTypes.Clear();

         foreach (var activityType in m_allAdvancedActivityTypes)
            m_advancedActivityTypes.Add(activityType);

         // Walks single flag bits from 0x10 up to 0x8000 by doubling, twelve bits in all, and
         // removes the mapped activity for each bit the device lacks; every such bit needs an
         // entry in m_analyticCapsActivityMapping, or the indexer throws KeyNotFoundException.
         for (int i = 0x10; i <= 0x8000; i *= 2)
         {
            if (!AnalyticCaps.HasFlag((SetupAnalyticCaps)i))
            {
               m_basicActivityTypes.Remove(m_analyticCapsActivityMapping[((SetupAnalyticCaps)i)]);
               m_advancedActivityTypes.Remove(m_analyticCapsActivityMapping[((SetupAnalyticCaps)i)]);
            }
         }

         // Rank follows the order of the remaining advanced list.
         int index = 0;
         foreach (var value in m_advancedActivityTypes)
         {
            ActivityTypeTranslation translation = new ActivityTypeTranslation
            {
               Activity = value,
               Text = EventConfig.GetActivityString(value),
               Rank = index++
            };
            m_observableAdvancedActivityTypes.Add((int)value, translation);
         }

         // The basic map reuses the advanced translations, keeping their rank and text.
         foreach (var translation in m_observableAdvancedActivityTypes)
         {
            if (m_basicActivityTypes.Contains(translation.Activity))
               m_observableBasicActivityTypes.Add((int)translation.Activity, translation);
         }

         OnPropertyChanged_("AdvancedActivityTypes");
         OnPropertyChanged_("BasicActivityTypes");
      }

      /// <summary>
      /// Updates the Event Configuration with the current UI values.
      /// </summary>
      /// <param name="config">An already allocated Event Configuration object to load with the current values.</param>
      private EventConfig UpdateEventConfiguration_(EventConfig config)
      {
         // Null input is returned as null.
         if (config == null)
            return null;

         config.Activity = Activity;

         // Only a beam or ROI region is written; any other region leaves the config's existing
         // Beam and Roi untouched.
         if (OverlayRegion is AnalyticBeam)
         {
            Beam beam = new Beam()
            {
               AnalyticRegion = OverlayRegion as AnalyticBeam,
            };
            config.Beam = beam;
         }
         else if (OverlayRegion is AnalyticROI)
         {
            Roi roi = new Roi()
            {
               AnalyticRegion = OverlayRegion as AnalyticROI,
            };
            config.Roi = roi;
         }

         config.Enabled = Enabled;
         config.DetectionTime = DetectionTime;
         config.Limit = NumberOfObjects;

         AnalyticObjectTypes types = AnalyticObjectTypes.None;

         if (PersonSelected)
            types |= AnalyticObjectTypes.person;
         if (VehicleSelected)
            types |= AnalyticObjectTypes.vehicle;

         config.ObjectTypes = types;
         config.Sensitivity = Sensitivity;
         // The sensor id is always written as 0.
         config.SensorId = 0;
         config.Timeout = Timeout;
         config.Name = EventName;

         return config;
      }

      private void SetDefaultValues_()
      {
         // Defaults go straight into the fields, bypassing the clipping setters;
         // UpdateValidValues_ then applies the activity's limits and raises the notifications.
         // Activities without a case keep their current values.
         switch (m_activityType)
         { 
            case ActivityType.ObjectEnters:
               m_detectionTime = 2;
               m_sensitivity = 8;
               break;
            case ActivityType.ObjectLoitering:
               m_detectionTime = 30;
               break;
            case ActivityType.ObjectsCrossedBeam:
               m_objectCount = 1;
               break;
            case ActivityType.ItemAppears:
               m_detectionTime = 0;
               break;
            case ActivityType.ObjectApproaches:
               m_detectionTime = 2;
               break;
            case ActivityType.DwellingObject:
               m_detectionTime = 10;
               break;
            case ActivityType.ObjectStuck:
               m_detectionTime = 10;
               break;
            case ActivityType.OccupancyCount:
               m_detectionTime = 10;
               break;
            case ActivityType.DirectionOfTravel:
               m_detectionTime = 2;
               break;
            case ActivityType.LineCrossing:
               break;
            case ActivityType.PeopleAndVehicleCounting:
               break;
            case ActivityType.Tampering:
               break;
            case ActivityType.ObjectVanishes:
               break;
            case ActivityType.ObjectScans:
               break;
            case ActivityType.ObjectConcealed:
               break;
            case ActivityType.ObjectRemoval:
               break;
            case ActivityType.HighDensityCounting:
               break;
            default:
               break;    
         }
         UpdateValidValues_();
      }

      private void UpdateValidValues_()
      {
         // This is the baseline for every activity: 1 to 20 objects, minimum detection 0 and no
         // direction of travel. The maximum detection time is not reset, so activities without a
         // case keep the previous maximum.
         MinNumObjects = 1;
         MaxNumObjects = 20;
         MinDetectionTime = 0;
         IsDirectionOfTravelAvailable = false;

         switch (m_activityType)
         {
            case ActivityType.ObjectEnters:
               // Written without a notification; the list at the end announces it.
               m_minDetectionTime = 0;
               MaxDetectionTime = 59;
               IsThresholdTimeAvailable = true;
               IsNumObjectsAvailable = true;
               IsDirectionOfTravelAvailable = false;
               break;
            case ActivityType.ObjectLoitering:
               MinDetectionTime = 0;
               MaxDetectionTime = 1800;
               IsThresholdTimeAvailable = true;
               IsNumObjectsAvailable = false;
               IsDirectionOfTravelAvailable = false;
               break;
            case ActivityType.ObjectsCrossedBeam:
               MinDetectionTime = 0;
               MaxDetectionTime = 900;
               IsNumObjectsAvailable = true;
               IsDirectionOfTravelAvailable = false;
               // For this activity, as for DwellingObject and ObjectStuck, threshold time applies
               // only when counting more than one object; a single object forces the detection
               // time to 0.
               if (NumberOfObjects <= 1)
               {
                  IsThresholdTimeAvailable = false;
                  DetectionTime = 0;
               }
               else
               {
                  IsThresholdTimeAvailable = true;
                  MinDetectionTime = 1;
                  // because we're canging the min value
                  if (DetectionTime < MinDetectionTime)
                     DetectionTime = 1;
               }
               break;
            case ActivityType.ItemAppears:
               IsNumObjectsAvailable = false;
               IsThresholdTimeAvailable = true;
               IsDirectionOfTravelAvailable = false;
               MaxDetectionTime = 59;
               break;
            case ActivityType.ObjectApproaches:
               IsNumObjectsAvailable = false;
               IsThresholdTimeAvailable = true;
               IsDirectionOfTravelAvailable = false;
               MinDetectionTime = 0;
               MaxDetectionTime = 3600;
               break;
            case ActivityType.DwellingObject:
               IsThresholdTimeAvailable = true;
               IsNumObjectsAvailable = true;
               IsDirectionOfTravelAvailable = false;
               if (NumberOfObjects <= 1)
               {
                  IsThresholdTimeAvailable = false;
                  DetectionTime = 0;
               }
               else
               {
                  // Unlike ObjectsCrossedBeam, a time below the new minimum of 1 is raised to 10
                  // here, so 3 objects with time 0 end up at 10.
                  IsThresholdTimeAvailable = true;
                  MinDetectionTime = 1;
                  // because we're very likely to be changing the min value
                  if (DetectionTime < MinDetectionTime)
                     DetectionTime = 10;
               }
               // Set after the count branch, so a time above 900 is pulled down only at this
               // point.
               MaxDetectionTime = 900;
               break;
            case ActivityType.ObjectStuck:
               IsNumObjectsAvailable = true;
               IsDirectionOfTravelAvailable = false;
               MinDetectionTime = 0;
               MaxDetectionTime = 900;
               if (NumberOfObjects <= 1)
               {
                  IsThresholdTimeAvailable = false;
                  DetectionTime = 0;
               }
               else
               {
                  IsThresholdTimeAvailable = true;
                  MinDetectionTime = 1;
                  // because we're very likely to be changing the min value
                  if (DetectionTime < MinDetectionTime)
                     DetectionTime = 10;
               }
               break;
            case ActivityType.OccupancyCount:
               IsThresholdTimeAvailable = true;
               IsNumObjectsAvailable = false;
               IsDirectionOfTravelAvailable = false;
               MinDetectionTime = 0;
               MaxDetectionTime = 900;
               break;
            case ActivityType.DirectionOfTravel:
               IsThresholdTimeAvailable = true;
               IsNumObjectsAvailable = false;
               IsDirectionOfTravelAvailable = true;
               MinDetectionTime = 0;
               MaxDetectionTime = 15;
               break;
            case ActivityType.LineCrossing:
               break;
            case ActivityType.PeopleAndVehicleCounting:
               break;
            case ActivityType.Tampering:
               break;
            case ActivityType.ObjectVanishes:
               break;
            case ActivityType.ObjectScans:
               break;
            case ActivityType.ObjectConcealed:
               break;
            case ActivityType.ObjectRemoval:
               break;
            case ActivityType.HighDensityCounting:
               break;
            default:
               break;
         }

         // Every derived value is announced at once, since several fields above change without
         // their own notification.
         OnPropertyChanged_("MinNumObjects");
         OnPropertyChanged_("MaxNumObjects");
         OnPropertyChanged_("MinDetectionTime");
         OnPropertyChanged_("MinDetectionTimeMinutes");
         OnPropertyChanged_("MinDetectionTimeSeconds");
         OnPropertyChanged_("MaxDetectionTime");
         OnPropertyChanged_("MaxDetectionTimeMinutes");
         OnPropertyChanged_("MaxDetectionTimeSeconds");
         OnPropertyChanged_("DetectionTime");
         OnPropertyChanged_("DetectionTimeSeconds");
         OnPropertyChanged_("DetectionTimeMinutes");
         OnPropertyChanged_("IsThresholdTimeAvailable");
         OnPropertyChanged_("IsNumObjectsAvailable");
         OnPropertyChanged_("IsDirectionOfTravelAvailable");
         OnPropertyChanged_("RoiDirectionAngle");
         OnPropertyChanged_("Sensitivity");
         OnPropertyChanged_("Confidence");
      }

      private double m_imagePanelRotationAngle;
      /// <summary>
      /// The advanced activity remembered when Basic mode clears it; Invalid until then.
      /// </summary>
      private ActivityType m_previousAdvancedActivity = ActivityType.Invalid;

      /// <summary>
      /// The last regions drawn for each sensor type, restored when Activity switches back to that
      /// type.
      /// </summary>
      private AnalyticROI m_previousRoi;
      private AnalyticBeam m_previousBeam;

      /// <summary>
      /// Maps IA analytic activity types to SetupAnalyticCaps codes. The SetupAnalyticCaps enumeration 
      /// provides "OR" functionality. One Translation of SetupAnalyticCaps is then used to reliably 
      /// remove a single item from either the observable basic objects or advanced objects list. 
      /// This also prevents duplicate strings and removal of multiple items in unexpected cases.
      /// </summary>
      private Dictionary<SetupAnalyticCaps, ActivityType> m_analyticCapsActivityMapping = new Dictionary<SetupAnalyticCaps, ActivityType>();

      /// <summary>
      /// The PTZ entity currently subscribed to in the catalog, or null.
      /// </summary>
      private EntityInfoPtz m_ptzInfo;
   }
}
