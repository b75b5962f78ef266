/*
 * Combines an image panel's analytics child overlays and keeps them in step with the panel's
 * overlay flags, the client overlay settings and the displayed device. Overlay-flag events from
 * either source recompute whether analytics are shown and push that state to the child overlays. A
 * bounding-box selection sets which object ids the distance overlay tracks, and anomaly visibility
 * drives the dimming overlay. On each device change the system-catalog entity-info subscription is
 * replaced, and the camera's capabilities decide whether classified objects appear. Dispose
 * removes every handler added by the constructor and by device changes.
 */
using EagleCs;
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
   /// <summary>
   /// Adds nothing to the base class; it exists as a concrete type for the shared wiring.
   /// </summary>
   public class AnalyticsOverlay : AnalyticsOverlayBase
   {
      public AnalyticsOverlay(IImagePanel imagePanel,
                              IClientSettingsManager clientSettingsManager,
                              ISystemCatalog systemCatalog,
                              IBoundingBoxOverlay boundingBoxOverlay,
                              IBoundingBoxBlurringOverlay boundingBoxBlurringOverlay,
                              IDistanceOverlay distanceOverlay,
                              IDimmingOverlay dimmingOverlay) :
         base(imagePanel, clientSettingsManager, systemCatalog, boundingBoxOverlay, boundingBoxBlurringOverlay, distanceOverlay, dimmingOverlay)
      { }
   }

   public class AnalyticsOverlayConfiguration : AnalyticsOverlayBase
   {
      /// <summary>
      /// Only stored here; no event of it is subscribed and it is not sent the display state.
      /// </summary>
      public IDeadZoneOverlay DeadZoneOverlay { get; }

      public AnalyticsOverlayConfiguration(IImagePanel imagePanel,
                                           IClientSettingsManager clientSettingsManager,
                                           ISystemCatalog systemCatalog,
                                           IBoundingBoxOverlay boundingBoxOverlay,
                                           IBoundingBoxBlurringOverlay boundingBoxBlurringOverlay,
                                           IDistanceOverlay distanceOverlay,
                                           IDimmingOverlay dimmingOverlay,
                                           IDeadZoneOverlay deadZoneOverlay) :
         base(imagePanel, clientSettingsManager, systemCatalog, boundingBoxOverlay, boundingBoxBlurringOverlay, distanceOverlay, dimmingOverlay)
      {
         DeadZoneOverlay = deadZoneOverlay;
      }
   }

   /// <summary>
   /// Top-level overlay object for analytics-related imagery.
   /// </summary>
   public abstract class AnalyticsOverlayBase : ProxyBase, IDisposable
   {
      public AnalyticsOverlayBase(IImagePanel imagePanel,
                                  IClientSettingsManager clientSettingsManager,
                                  ISystemCatalog systemCatalog,
                                  IBoundingBoxOverlay boundingBoxOverlay,
                                  IBoundingBoxBlurringOverlay boundingBoxBlurringOverlay,
                                  IDistanceOverlay distanceOverlay,
                                  IDimmingOverlay dimmingOverlay)
      {
         m_parentImagePanel = imagePanel;
         m_parentImagePanel.DeviceChanged += OnDeviceChanged_;
         m_parentImagePanel.OverlaysChanged += OnOverlaysChanged_;

         m_clientSettingsManager = clientSettingsManager;
         m_clientSettingsManager.OverlaysChanged += OnOverlaysChanged_;

         m_systemCatalog = systemCatalog;

         BoundingBoxOverlay = boundingBoxOverlay;
         BoundingBoxOverlay.BoundingBoxSelectionChanged += OnBoundingBoxOverlaySelectionChanged_;
         BoundingBoxOverlay.AnomalyVisibilityChanged += OnAnomalyVisibilityChanged_;

         BoundingBoxBlurringOverlay = boundingBoxBlurringOverlay;

         DistanceOverlay = distanceOverlay;

         DimmingOverlay = dimmingOverlay;

         // Must come after all child overlays are assigned, because it calls into them; this gives
         // them the initial display state.
         NotifyChildOverlays_();
      }

      #region Child analytics overlays
      public IBoundingBoxOverlay BoundingBoxOverlay { get; }
      public IDistanceOverlay DistanceOverlay { get; }
      public IDimmingOverlay DimmingOverlay { get; }
      public IBoundingBoxBlurringOverlay BoundingBoxBlurringOverlay { get; }
      #endregion
      #region Public properties
      public bool DisplayAnalyticsOverlay
      {
         get
         {
            // Forcing wins outright. Otherwise the client settings must enable analytics, and the
            // panel must show either analytics or point-of-interest vectors. For example, settings
            // with ANALYTICS_OVERLAY and a panel with only POI_VECTORS give true, but dropping
            // ANALYTICS_OVERLAY from the settings gives false.
            return m_bForceDisplayAnalyticsOverlay ||
                   (m_clientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.ANALYTICS_OVERLAY) &&
                     (m_parentImagePanel.Overlays.HasFlag(ImageOverlayTypes.ANALYTICS_OVERLAY) ||
                      m_parentImagePanel.Overlays.HasFlag(ImageOverlayTypes.POI_VECTORS)));
         }
      }

      public bool ForceDisplayAnalyticsOverlay
      {
         get
         {
            return m_bForceDisplayAnalyticsOverlay;
         }
         set
         {
            // The change is reported under DisplayAnalyticsOverlay because that derived value is
            // what bindings see change.
            SetValue_(ref m_bForceDisplayAnalyticsOverlay, value, nameof(DisplayAnalyticsOverlay));
            NotifyChildOverlays_();
         }
      }
      #endregion
      #region Public methods
      /// <summary>
      /// Update overlay information based on new mouse position.
      /// </summary>
      public void SetMousePosition(Point mousePosition)
      {
         // Mouse positions are dropped while the overlay is hidden, so the bounding-box overlay
         // keeps its last position.
         if (DisplayAnalyticsOverlay)
         {
            BoundingBoxOverlay.MousePosition = mousePosition;
         }
      }
      #endregion
      #region Private methods
      private void OnBoundingBoxOverlaySelectionChanged_(uint? objectId)
      {
         // A fresh set is assigned each time: a null id clears the tracked objects, and id 7
         // becomes the set {7}.
         DistanceOverlay.ObjectIds = objectId == null ? new HashSet<uint>() : new HashSet<uint>() { objectId.Value };
      }

      private void OnAnomalyVisibilityChanged_(bool bAnomaliesVisible)
      {
         DimmingOverlay.HasAnomalies = bAnomaliesVisible;
      }

      private void OnOverlaysChanged_()
      {
         // This handler serves both the panel's and the client settings' OverlaysChanged events,
         // since either can flip DisplayAnalyticsOverlay.
         RaisePropertyChanged_(nameof(DisplayAnalyticsOverlay));
         NotifyChildOverlays_();
      }

      private void OnDeviceChanged_()
      {
         // The previous subscription is removed first, so repeated device changes on the same
         // device do not stack handlers.
         m_unsubscribeEntityInfo?.Invoke();
         m_unsubscribeEntityInfo = null;
         if (m_parentImagePanel.DeviceId != null)
         {
            var deviceId = m_parentImagePanel.DeviceId;
            m_systemCatalog.EntityInfoChanged[deviceId] += UpdateEntityInfo_;
            // The lambda captures the local id, so unsubscribing targets the device that was
            // subscribed even after the panel's DeviceId has moved on.
            m_unsubscribeEntityInfo = () => m_systemCatalog.EntityInfoChanged[deviceId] -= UpdateEntityInfo_;

            // Applies the current entity info at once rather than waiting for the catalog's next
            // change event.
            UpdateEntityInfo_(m_systemCatalog.GetEntity(m_parentImagePanel.DeviceId));
         }
      }

      private void UpdateEntityInfo_(IEntityInfo entityInfo)
      {
         IEntityInfoCamera entityInfoCamera;
         // Entities that are not cameras leave DisplayClassifiedObjects unchanged.
         if ((entityInfoCamera = entityInfo as IEntityInfoCamera) != null)
         {
            // Example: a camera with NO_LIVE_STREAM gives false, unless forcing is on, which gives
            // true. A camera without that flag always gives true.
            BoundingBoxOverlay.DisplayClassifiedObjects = !entityInfoCamera.Capabilities.HasFlag(CameraCaps.NO_LIVE_STREAM) ||
               ForceDisplayAnalyticsOverlay;
         }
      }

      private void NotifyChildOverlays_()
      {
         // Each of these three child overlays is given the same computed display state.
         BoundingBoxOverlay.HandleMetadataUpdates(DisplayAnalyticsOverlay);
         BoundingBoxBlurringOverlay.HandleMetadataUpdates(DisplayAnalyticsOverlay);
         DistanceOverlay.HandleMetadataUpdates(DisplayAnalyticsOverlay);
      }
      #endregion
      #region Private data members
      private bool m_bForceDisplayAnalyticsOverlay;
      private IClientSettingsManager m_clientSettingsManager;
      private ISystemCatalog m_systemCatalog;
      private IImagePanel m_parentImagePanel;
      /// <summary>
      /// Holds the undo step for the current catalog subscription; it is null while no device is
      /// subscribed.
      /// </summary>
      private Action m_unsubscribeEntityInfo;
      #endregion
      #region IDisposable methods
      public void Dispose()
      {
         // Reverses each subscription made in the constructor, one for one.
         m_parentImagePanel.DeviceChanged -= OnDeviceChanged_;
         m_parentImagePanel.OverlaysChanged -= OnOverlaysChanged_;
         m_clientSettingsManager.OverlaysChanged -= OnOverlaysChanged_;
         BoundingBoxOverlay.BoundingBoxSelectionChanged -= OnBoundingBoxOverlaySelectionChanged_;
         BoundingBoxOverlay.AnomalyVisibilityChanged -= OnAnomalyVisibilityChanged_;
         // The catalog handler is keyed by the subscribed device, so that device's subscription
         // is removed.
         m_unsubscribeEntityInfo?.Invoke();
         m_unsubscribeEntityInfo = null;
      }
      #endregion
   }
}
