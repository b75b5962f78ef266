/*
 * Turns the current analytics metadata into per-kind bounding-box render infos in view coordinates
 * and merges them into SortedBoxes, which is used to hit-test the mouse position. A rebuild
 * happens when the metadata or the view size changes, and it reads the filter and highlight
 * settings as they stand at that moment. Selecting a box raises BoundingBoxSelectionChanged,
 * AnomalyVisibilityChanged fires only when the anomaly flag actually flips, and
 * BoundingBoxesChanged fires after each rebuild that has boxes before or after it. Separately, a
 * teach-marker view is kept per device: it is opened or switched when the device changes and
 * teaching is permitted, and closed when the device is cleared, when opening fails, or on Dispose.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Geometry;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
   public class BoundingBoxOverlay : MetadataOverlay, IBoundingBoxOverlay
   {
      private IBoundingBoxRenderInfo m_selectedBoxInfo;
      public event BoundingBoxSelectionChangedEventHandler BoundingBoxSelectionChanged;
      public event AnomalyVisiblityChangedEventHandler AnomalyVisibilityChanged;
      public event BoundingBoxesChangedEventHandler BoundingBoxesChanged;
      private bool m_bForceDisplayClassifiedObjectConfidences;
      private AnalyticObjectTypes m_classifiedObjectSelectedTypes;
      private AnalyticObjectSubtypes m_classifiedObjectSelectedSubtypes;
      private double m_classifiedObjectHighlightConfidence;
      private bool m_bDisplayClassifiedObjects = true;
      private Dictionary<uint, ClassifiedObjectBoundingBoxColor> m_highlightedObjectIds;
      private bool m_bShowOnlyHighlightedBoxes;
      private uint m_zoomOnObjectId;
      private const double k_zoomBoxPadding = 0.5;
      private IClientSettingsManager m_clientSettingsManager;
      private IPermissionsManager m_permissionsManager;
      private ITeachMarkerViewFactory m_teachMarkerViewFactory;
      private ITeachMarkerDeviceView m_teachMarkerView;
      private Point m_mousePosition;
      private bool m_bHasAnomalies;

      public BoundingBoxOverlay(IImagePanel imagePanel, IClientSettingsManager clientSettingsManager, IPermissionsManager permissionsManager, ITeachMarkerViewFactory teachMarkerViewFactory) : base(imagePanel)
      {
         // Starting the mouse at extreme negative coordinates keeps the hit test from matching a
         // box before a real position has been set.
         m_mousePosition = new Point(Single.MinValue, Single.MinValue);
         m_clientSettingsManager = clientSettingsManager;
         m_permissionsManager = permissionsManager;
         m_teachMarkerViewFactory = teachMarkerViewFactory;
         ParentImagePanel.DeviceChanged += OnDeviceChanged_;
      }

      /// <summary>
      /// Unsubscribes from device changes and closes any teach-marker view this overlay opened.
      /// </summary>
      public void Dispose()
      {
         ParentImagePanel.DeviceChanged -= OnDeviceChanged_;
         if (m_teachMarkerView != null)
         {
            m_teachMarkerViewFactory.ViewClose(m_teachMarkerView.Device);
         }
      }

      public Point MousePosition
      {
         get => m_mousePosition;
         set
         {
            m_mousePosition = value;
            // Hit-tests against the last built SortedBoxes, so the selection follows the mouse
            // without a rebuild.
            SelectedBoxInfo = SortedBoxes.FirstOrDefault(renderInfo => renderInfo.Box.Contains(MousePosition));
         }
      }

      public IEnumerable<ChipBoundingBoxInfo> ChipBoundingBoxInfos { get; set; } = Enumerable.Empty<ChipBoundingBoxInfo>();

      public IEnumerable<ClassifiedObjectBoundingBoxRenderInfo> ClassifiedObjectBoxes { get; private set; } = Enumerable.Empty<ClassifiedObjectBoundingBoxRenderInfo>();
      public IEnumerable<UmdBoundingBoxRenderInfo> UmdBoxes { get; private set; } = Enumerable.Empty<UmdBoundingBoxRenderInfo>();
      public IEnumerable<UmdCellBoundingBoxRenderInfo> UmdCellBoxes { get; private set; } = Enumerable.Empty<UmdCellBoundingBoxRenderInfo>();
      public IEnumerable<TemperatureBoundingBoxRenderInfo> TemperatureBoxes { get; private set; } = Enumerable.Empty<TemperatureBoundingBoxRenderInfo>();
      public IEnumerable<ChipBoundingBoxRenderInfo> ChipBoxes { get; private set; } = Enumerable.Empty<ChipBoundingBoxRenderInfo>();
      public IEnumerable<BlackBodyBoundingBoxRenderInfo> BlackBodyBoxes { get; private set; } = Enumerable.Empty<BlackBodyBoundingBoxRenderInfo>();
      public IEnumerable<IBoundingBoxRenderInfo> SortedBoxes { get; private set; } = new List<IBoundingBoxRenderInfo>();

      /// <summary>
      /// Builds a new menu on every read, capturing the teach-marker view and metadata current at
      /// that moment.
      /// </summary>
      public IBoundingBoxContextMenu ContextMenu => new BoundingBoxContextMenu(
         ParentImagePanel,
         m_teachMarkerView,
         GuiManager.Instance.SystemCatalog,
         GuiManager.Instance.PermissionsManager,
         m_metadata,
         new DialogService(),
         GuiManager.Instance,
         GuiManager.Instance.DataTrackingFacade);

      public bool IsDebugOverlayEnabled => m_clientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.AnalyticObjectDebugInfo);

      public bool DisplayClassifiedObjects
      {
         get => m_bDisplayClassifiedObjects;
         set => SetValue_(ref m_bDisplayClassifiedObjects, value, nameof(DisplayClassifiedObjects));
      }

      public bool ForceDisplayClassifiedObjectConfidences
      {
         get => m_bForceDisplayClassifiedObjectConfidences;
         set => SetValue_(ref m_bForceDisplayClassifiedObjectConfidences, value, nameof(ForceDisplayClassifiedObjectConfidences));
      }

      public AnalyticObjectTypes ClassifiedObjectSelectedTypes
      {
         get => m_classifiedObjectSelectedTypes;
         set => SetValue_(ref m_classifiedObjectSelectedTypes, value, nameof(ClassifiedObjectSelectedTypes));
      }

      public AnalyticObjectSubtypes ClassifiedObjectSelectedSubtypes
      {
         get => m_classifiedObjectSelectedSubtypes;
         set => SetValue_(ref m_classifiedObjectSelectedSubtypes, value, nameof(ClassifiedObjectSelectedSubtypes));
      }

      public double ClassifiedObjectHighlightConfidence
      {
         get => m_classifiedObjectHighlightConfidence;
         set => SetValue_(ref m_classifiedObjectHighlightConfidence, value, nameof(ClassifiedObjectHighlightConfidence));
      }

      public Dictionary<uint, ClassifiedObjectBoundingBoxColor> HighlightedObjectIds
      {
         get => m_highlightedObjectIds;
         set => SetValue_(ref m_highlightedObjectIds, value, nameof(HighlightedObjectIds));
      }

      public bool ShowOnlyHighlightedBoxes
      {
         get => m_bShowOnlyHighlightedBoxes;
         set => SetValue_(ref m_bShowOnlyHighlightedBoxes, value, nameof(ShowOnlyHighlightedBoxes));
      }

      public uint ZoomOnObjectId
      {
         get => m_zoomOnObjectId;
         set => SetValue_(ref m_zoomOnObjectId, value, nameof(ZoomOnObjectId));
      }

      public bool ShowMouseInteractionPointer
      {
         get
         {
            if (SelectedBoxInfo == null)
            {
               return false;
            }

            return SelectedBoxInfo.IsInteractable;
         }
      }

      public IBoundingBoxRenderInfo SelectedBoxInfo
      {
         get { return m_selectedBoxInfo; }
         // The change check runs before the swap. The old box is always unselected and the new one
         // selected, even when they are equal; only the event depends on a real change. Boxes that
         // are not classified objects report a null id.
         set
         {
            var bSelectionChanged = !Equals(m_selectedBoxInfo, value);

            m_selectedBoxInfo?.Unselect();

            m_selectedBoxInfo = value;

            m_selectedBoxInfo?.Select();

            if (bSelectionChanged)
            {
               BoundingBoxSelectionChanged?.Invoke((m_selectedBoxInfo as ClassifiedObjectBoundingBoxRenderInfo)?.DerivedBoxInfo.ObjectId);
            }
         }
      }

      public override Size ViewSize
      {
         get => m_viewSize;
         set
         {
            // The base setter runs first, and the boxes are then rebuilt because their rectangles
            // and the zoom box depend on the view state.
            base.ViewSize = value;
            UpdateDetectionBoxes_();
         }
      }

      /// <summary>
      /// Chip boxes are kept only when their timestamp is strictly within 125 ms of the metadata
      /// timestamp, in either direction. For example, +100 ms is kept and -130 ms is dropped.
      /// </summary>
      public TimeSpan ChipBoxMaximumOffset => TimeSpan.FromMilliseconds(125);

      private bool HasAnomalies
      {
         get => m_bHasAnomalies;
         set
         {
            var bChanged = m_bHasAnomalies != value;
            m_bHasAnomalies = value;

            if (bChanged)
            {
               AnomalyVisibilityChanged?.Invoke(value);
            }
         }
      }

      /// <summary>
      /// Returns true only for a live stream with no debug overlay, no forced confidences, and a
      /// live-analytics option that is neither All nor Motion on a moving object. For example, with
      /// Live and Motion selected, a stationary object is hidden and a moving one is shown.
      /// </summary>
      public bool HideClassifiedObjectBoundingBox(ClassifiedObjectBoundingBoxInfo boundingBoxInfo)
      {
         if (ParentImagePanel.StreamMode != StreamMode.Live ||
            IsDebugOverlayEnabled ||
            ForceDisplayClassifiedObjectConfidences ||
            m_clientSettingsManager.ViewLiveAnalytics == ViewLiveAnalyticsOption.All ||
            (m_clientSettingsManager.ViewLiveAnalytics == ViewLiveAnalyticsOption.Motion && boundingBoxInfo.MotionState != MotionState.Stationary))
         {
            return false;
         }

         return true;
      }

      protected override void OnMetadataChanged_(IMetadata newMetadata)
      {
         base.OnMetadataChanged_(newMetadata);

         UpdateDetectionBoxes_();
      }

      private void UpdateDetectionBoxes_()
      {
         // With no metadata the previous box lists, selection and events are left unchanged.
         if (m_metadata == null)
         {
            return;
         }

         // This is a deferred query, not a list. Each enumeration (Any below, Union) reruns the
         // filter and lambda, which creates new render-info objects and may repeat the zoom call.
         ClassifiedObjectBoxes = m_metadata.DetectionBoxes
            .Where(boundingBoxInfo => !DropClassifiedObjectBoundingBox_(boundingBoxInfo))
            .Select(boundingBoxInfo =>
            {
               var boundingBoxRenderInfo = new ClassifiedObjectBoundingBoxRenderInfo(this, boundingBoxInfo, GetBox_(boundingBoxInfo));

               // Zooming happens only while the panel is not already zoomed in, so a tracked
               // object does not re-zoom on every frame once the zoom is active.
               if (boundingBoxInfo.ObjectId == ZoomOnObjectId && !ParentImagePanel.IsZoomedIn)
               {
                  ParentImagePanel.AbsoluteZoomIn(GetZoomBox_(boundingBoxInfo));
               }

               if (HighlightedObjectIds != null &&
                   HighlightedObjectIds.TryGetValue(boundingBoxInfo.ObjectId, out var color))
               {
                  // When the highlight colour compares greater than the box's own colour it
                  // replaces it; otherwise the box keeps its colour but is still marked
                  // highlighted.
                  if (color > boundingBoxRenderInfo.Color)
                  {
                     boundingBoxRenderInfo.Color = color;
                  }
                  boundingBoxRenderInfo.IsHighlighted = true;
               }
               boundingBoxRenderInfo.IsHighlighted |=
                  ShouldHighlightBoxBasedOnConfidence_(boundingBoxInfo, ClassifiedObjectSelectedTypes,
                     ClassifiedObjectSelectedSubtypes);

               // The OR can only turn visibility on; a box the render info already made visible
               // stays visible.
               boundingBoxRenderInfo.IsVisible |= !HideClassifiedObjectBoundingBox(boundingBoxInfo);

               return boundingBoxRenderInfo;
            });

         UmdBoxes = m_metadata.AnomalyBoxes
            .Select(boundingBoxInfo => new UmdBoundingBoxRenderInfo(this, boundingBoxInfo, GetBox_(boundingBoxInfo)));

         if (IsDebugOverlayEnabled)
         {
            // Per-cell anomaly boxes are built only for the debug overlay.
            UmdCellBoxes = m_metadata.AnomalyBoxes.SelectMany(boundingBoxInfo => boundingBoxInfo.CellInfos.Select(cellBoundingBoxInfo =>
               new UmdCellBoundingBoxRenderInfo(this, cellBoundingBoxInfo, GetBox_(cellBoundingBoxInfo))));
         }
         else
         {
            UmdCellBoxes = Enumerable.Empty<UmdCellBoundingBoxRenderInfo>();
         }

         TemperatureBoxes = m_metadata.TemperatureBoxes
            .Select(boundingBoxInfo => new TemperatureBoundingBoxRenderInfo(this, boundingBoxInfo, GetBox_(boundingBoxInfo)));

         ChipBoxes =
            from boundingBoxInfo in ChipBoundingBoxInfos
            where m_metadata != null && (boundingBoxInfo.Timestamp - m_metadata.Timestamp).Duration() < ChipBoxMaximumOffset
            select new ChipBoundingBoxRenderInfo(this, boundingBoxInfo, GetBox_(boundingBoxInfo, denormalize: true));

         if (m_metadata.SceneDescription?.BlackBody != null)
         {
            var boundingBoxInfo = m_metadata.SceneDescription.BlackBody;
            var renderInfo = new BlackBodyBoundingBoxRenderInfo(this, boundingBoxInfo, GetBox_(boundingBoxInfo));
            // The single black-body box is wrapped in a one-element sequence so that it can join
            // the Union below.
            BlackBodyBoxes = Enumerable.Repeat(renderInfo, 1);
         }
         else
         {
            BlackBodyBoxes = Enumerable.Empty<BlackBodyBoundingBoxRenderInfo>();
         }

         // Anomalies count as present when there is any UMD box, or any displayed classified
         // object that has anomalous behaviours.
         HasAnomalies = UmdBoxes.Any() ||
             ClassifiedObjectBoxes.Any(
                 boxRenderInfo => boxRenderInfo.DerivedBoxInfo.AnomalousBehaviors?.Any() == true);

         var oldSortedBoxes = SortedBoxes;
         // The order sets hit-test priority: black body first, then classified, temperature and
         // UMD boxes by ascending area, then cells, then chips. Union also drops duplicates. For
         // example, with the mouse inside both a 10×10 box (area 100) and a 100×50 box (area
         // 5000), the smaller one is selected. ToList fixes the set so that later hit tests do not
         // rebuild it.
         SortedBoxes =
            BlackBodyBoxes
            .Union(ClassifiedObjectBoxes
                .Union<IBoundingBoxRenderInfo>(TemperatureBoxes)
                .Union(UmdBoxes)
                .OrderBy(renderInfo => renderInfo.Box.Width * renderInfo.Box.Height))
            .Union(UmdCellBoxes)
            .Union(ChipBoxes)
            .ToList();
         SelectedBoxInfo = SortedBoxes.FirstOrDefault(renderInfo => renderInfo.Box.Contains(MousePosition));

         // The event is skipped only when the set stays empty, and it still fires when a non-empty
         // set is rebuilt unchanged.
         if (oldSortedBoxes.Any() || SortedBoxes.Any())
         {
            BoundingBoxesChanged?.Invoke();
         }
      }

      /// <summary>
      /// Unclassified and non-target objects are always dropped. With ShowOnlyHighlightedBoxes, a
      /// box whose id is not among the highlighted ids is dropped. Anything left is dropped only
      /// when classified objects are turned off.
      /// </summary>
      private bool DropClassifiedObjectBoundingBox_(ClassifiedObjectBoundingBoxInfo boundingBoxInfo)
      {
         if (boundingBoxInfo.ObjectClass == DetectionClass.Unclassified ||
             boundingBoxInfo.ObjectClass == DetectionClass.NonTarget)
         {
            return true;
         }

         if (ShowOnlyHighlightedBoxes)
         {
            if (HighlightedObjectIds == null || !HighlightedObjectIds.ContainsKey(boundingBoxInfo.ObjectId))
            {
               return true;
            }
         }

         return !DisplayClassifiedObjects;
      }

      /// <summary>
      /// Only chip boxes pass denormalize, which scales their quad against AnalyticsBounds first.
      /// Every quad is then clipped to those bounds, mapped through the view transform, and reduced
      /// to its axis-aligned bounding rectangle.
      /// </summary>
      private Rect GetBox_(IBoundingBoxInfo boxInfo, bool denormalize = false)
      {
         var quad = boxInfo.Quad;
         if (denormalize)
         {
            quad = quad.Denormalize(m_metadata.AnalyticsBounds);
         }

         return quad.Clip(m_metadata.AnalyticsBounds).Transform(m_transform).ToBoundingRect();
      }

      private Rect GetZoomBox_(IBoundingBoxInfo boxInfo)
      {
         var quadBoundingBox = boxInfo.Quad;
         var boundingRect = quadBoundingBox.ToBoundingRect();

         // When the image is rotated sideways the ratio is width over height; otherwise it is
         // height over width.
         var deviceAspectRatio =
            RotationOps.IsSideways(m_metadata.ImageRotation)
            ? ViewSize.Width / ViewSize.Height
            : ViewSize.Height / ViewSize.Width;

         var horizontalPadding = 0.0;
         var verticalPadding = 0.0;
         // The longer side is padded by half its length, and the other side is padded to match the
         // view's aspect. For example, a 40×20 box in an 800×600 unrotated view has ratio 0.75:
         // horizontal padding is 20 and vertical padding is 0.75×60−20 = 25. A 20×40 box gets
         // vertical padding 20 and horizontal padding 40×1.5/0.75−20 = 60.
         if (boundingRect.Width > boundingRect.Height)
         {
            verticalPadding = deviceAspectRatio * (boundingRect.Width * (1 + k_zoomBoxPadding)) - boundingRect.Height;
            horizontalPadding = boundingRect.Width * k_zoomBoxPadding;
         }
         else
         {
            horizontalPadding = boundingRect.Height * (1 + k_zoomBoxPadding) / deviceAspectRatio - boundingRect.Width;
            verticalPadding = boundingRect.Height * k_zoomBoxPadding;
         }

         // The padded quad is moved back inside the analytics bounds, normalized against them and
         // rotated to match the image, which is the form passed to AbsoluteZoomIn.
         boundingRect = quadBoundingBox.ExpandBy(horizontalPadding, verticalPadding).MoveIntoBounds(m_metadata.AnalyticsBounds).Normalize(m_metadata.AnalyticsBounds).ToBoundingRect();
         return boundingRect.RotateRoi(m_metadata.ImageRotation);
      }


      private bool ShouldHighlightBoxBasedOnConfidence_(
          ClassifiedObjectBoundingBoxInfo box,
          AnalyticObjectTypes selectedObjectTypes,
          AnalyticObjectSubtypes selectedObjectSubtypes)
      {
         // A box qualifies if its class confidence meets the threshold and its class is selected,
         // or if its subclass confidence meets the threshold and its subclass is selected. The
         // threshold is inclusive.
         return (box.ClassConfidence >= ClassifiedObjectHighlightConfidence &&
             AnalyticsPanelHelper.MatchesSelectedDetectionClasses(box.ObjectClass, selectedObjectTypes)) ||
             (box.SubclassConfidence >= ClassifiedObjectHighlightConfidence &&
             AnalyticsPanelHelper.MatchesSelectedDetectionSubclasses(box.ObjectSubclass, selectedObjectSubtypes));
      }

      private void OnDeviceChanged_()
      {
         // Clearing the device closes any open teach-marker view.
         if (ParentImagePanel.DeviceId == null)
         {
            if (m_teachMarkerViewFactory != null && m_teachMarkerView != null)
            {
               m_teachMarkerViewFactory.ViewClose(m_teachMarkerView.Device);
               m_teachMarkerView = null;
            }

            return;
         }

         // Opening needs either privilege on this device, teach-by-example allowed on the panel,
         // and a factory. An existing view on the same device is kept; a view on a different
         // device is closed and reopened for the new one.
         if ((m_permissionsManager.IsAllowed(Privilege.RoiCustomize, ParentImagePanel.DeviceId) ||
            m_permissionsManager.IsAllowed(Privilege.AnalyticObjectCustomize, ParentImagePanel.DeviceId))
             && ParentImagePanel.AllowTeachByExample
             && m_teachMarkerViewFactory != null)
         {
            if (m_teachMarkerView == null)
            {
               m_teachMarkerView = m_teachMarkerViewFactory.ViewOpen(
                   ParentImagePanel.DeviceId, null, null, OnTeachMarkerFactoryViewOpenFail_);
            }
            else if (ParentImagePanel.DeviceId != m_teachMarkerView.Device)
            {
               m_teachMarkerViewFactory.ViewClose(m_teachMarkerView.Device);
               m_teachMarkerView = m_teachMarkerViewFactory.ViewOpen(ParentImagePanel.DeviceId, null, null, OnTeachMarkerFactoryViewOpenFail_);
            }
         }
      }

      private static Logger ms_logger = new Logger("GuiClr.ImagePanel.Analytics.BoundingBoxOverlay");

      /// <summary>
      /// Turning off AllowTeachByExample makes later device changes skip opening a view for as long
      /// as it stays false.
      /// </summary>
      private void OnTeachMarkerFactoryViewOpenFail_(Error error)
      {
         if (ParentImagePanel != null)
         {
            ParentImagePanel.AllowTeachByExample = false;
         }

         if (m_teachMarkerView != null)
         {
            m_teachMarkerViewFactory.ViewClose(m_teachMarkerView.Device);
         }
      }
   }
}
