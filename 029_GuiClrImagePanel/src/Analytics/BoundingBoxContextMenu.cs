/*
 * Backs the right-click menu on a classified detection box with two kinds of action:
 * teach-by-example markers (true, false, remove) and appearance searches (before, after,
 * advanced). The menu view asks CanShowTeachByExample and CanShowAppearanceSearch which groups to
 * build, binds items to the Command properties, and calls Show once the menu opens, which pauses
 * the owning panel's playback. Every handler acts only when its parameter is a
 * ClassifiedObjectBoundingBoxInfo. Teach actions go to the teach-marker view under limits read
 * from config. Searches turn the box quad into a region geometry, record a tracking event and hand
 * off to the GUI manager.
 */
using GuiClr.App.DataTracking;
using GuiClr.Controls;
using Enums = GuiClr.App.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GuiClr.App;
using GuiClr.Geometry;
using EagleClr;
using EagleCs;
using DataTrackingActions = GuiClr.WpfBase.Enums.DataTrackingActions;
using DataTrackingTags = GuiClr.WpfBase.Enums.DataTrackingTags;
using Localization = EagleClr.Localization;
using Buttons = GuiClr.Controls.DialogManager.Buttons;
using Icon = GuiClr.Controls.DialogManager.Icon;

namespace GuiClr.ImagePanel.Analytics
{
    public class BoundingBoxContextMenu : IBoundingBoxContextMenu
    {
        /// <summary>
        /// Only stores the dependencies. The teach-marker view and the metadata may be null, and
        /// the methods below check for that.
        /// </summary>
        public BoundingBoxContextMenu(IImagePanel imagePanel, ITeachMarkerDeviceView teachMarkerDeviceView,
                                      ISystemCatalog systemCatalog, IPermissionsManager permissionsManager,
                                      IMetadata metadata, IDialogService dialogService, IGuiManager guiManager,
                                      IDataTrackingFacade dataTrackingFacade) {
            m_parentImagePanel = imagePanel;
            m_teachMarkerDeviceView = teachMarkerDeviceView;
            m_systemCatalog = systemCatalog;
            m_permissionsManager = permissionsManager;
            m_metadata = metadata;
            m_dialogService = dialogService;
            m_guiManager = guiManager;
            m_dataTrackingFacade = dataTrackingFacade;
        }
        /// <summary>
        /// Each read creates a new Command that wraps the matching private handler.
        /// </summary>
        public Command TeachByExampleTrueCommand { get { return new Command(null, PerformTeachByExampleTrueAction_);} }
        public Command TeachByExampleFalseCommand { get { return new Command(null, PerformTeachByExampleFalseAction_); } }
        public Command TeachByExampleUnusedCommand { get { return new Command(null, PerformTeachByExampleUnusedAction_); } }
        public Command AppearanceSearchBeforeCommand { get { return new Command(null, PerformAppearanceSearchBeforeAction_); } }
        public Command AppearanceSearchAfterCommand { get { return new Command(null, PerformAppearanceSearchAfterAction_); } }
        public Command AppearanceSearchAdvancedCommand { get { return new Command(null, PerformAppearanceSearchAdvancedAction_); } }

        /// <summary>
        /// All six conditions must hold. Short-circuiting means the analytics capability and
        /// permission are only queried for a real device that is streaming metadata.
        /// </summary>
        public bool CanShowTeachByExample() {
            return m_parentImagePanel.AllowTeachByExample
                && m_teachMarkerDeviceView != null
                && m_parentImagePanel.DeviceId != Gid.Null
                && m_parentImagePanel.StreamMode == StreamMode.Metadata
                && DeviceOps.HasAnalyticsCap(m_parentImagePanel.DeviceId, SetupAnalyticCaps.Teach, m_systemCatalog)
                && m_permissionsManager.IsAllowed(Privilege.TeachByExample, m_parentImagePanel.DeviceId);
        }

        /// <summary>
        /// No device check happens here; ShowAppearanceSearchMenu_ returns false for a null device
        /// unless the config override forces the menu.
        /// </summary>
        public bool CanShowAppearanceSearch(ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
            return m_parentImagePanel.AllowAppearanceSearch
                && m_parentImagePanel.StreamMode == StreamMode.Metadata
                && m_permissionsManager.IsAllowed(Privilege.AppearanceSearch)
                && ShowAppearanceSearchMenu_(m_parentImagePanel.DeviceId, boundingBoxInfo.ObjectClass);
        }

        /// <summary>
        /// The view panel takes precedence over the tab panel. If both are null, or the panel has
        /// no playback, nothing is paused.
        /// </summary>
        public void Show() {
            var tabPanel = m_parentImagePanel.ParentViewPanel ?? m_parentImagePanel.ParentTabPanel;
            if (tabPanel == null) {
                return;
            }
            tabPanel.Playback?.Pause();
        }

        private void PerformTeachByExampleTrueAction_(Object param) {
            if (param is ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
                Teach_(m_parentImagePanel.Timestamp, boundingBoxInfo, true);
            }
        }

        private void PerformTeachByExampleFalseAction_(Object param) {
            if (param is ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
                Teach_(m_parentImagePanel.Timestamp, boundingBoxInfo, false);
            }
        }

        private void PerformTeachByExampleUnusedAction_(Object param) {
            if (param is ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
                Unteach_(boundingBoxInfo);
            }
        }

        private void PerformAppearanceSearchBeforeAction_(Object param) {
            if (param is ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
                BeginAppearanceSearch_(boundingBoxInfo, SearchTimeRangeType.Before);
            }
        }

        private void PerformAppearanceSearchAfterAction_(Object param) {
            if (param is ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
                BeginAppearanceSearch_(boundingBoxInfo, SearchTimeRangeType.After);
            }
        }

        private void PerformAppearanceSearchAdvancedAction_(Object param) {
            if (param is ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
                BeginAppearanceSearch_(boundingBoxInfo);
            }
        }

        /// <summary>
        /// The timestamp is the panel's current time, not the box's own timestamp.
        /// </summary>
        private void Teach_(DateTime timestamp, ClassifiedObjectBoundingBoxInfo box, bool bResponse) {
            if (m_teachMarkerDeviceView == null) {
                return;
            }

            // Count `true` and `false` teach markers to determine if max has been reached
            UInt32 trueCount = 0;
            UInt32 falseCount = 0;
            foreach (var marker in m_teachMarkerDeviceView.MarkerList) {
                if (marker.TeachResponse) {
                    trueCount++;
                }
                else {
                    falseCount++;
                }
            }

            // Example: with a limit of 5 and five true markers present, a true teach shows the
            // warning and adds nothing, while a false teach still goes ahead if the false count is
            // below its limit.
            if (bResponse && trueCount >= k_maxMarkersTrue) {
                var msg = Localization.GetString("TeachSettingsMaxMarkersTrueWarning") % k_maxMarkersTrue;
                m_dialogService.ShowModalMessageBox(msg, null, Buttons.OK, Icon.Warning);
                return;
            }

            if (!bResponse && falseCount >= k_maxMarkersFalse) {
                var msg = Localization.GetString("TeachSettingsMaxMarkersFalseWarning") % k_maxMarkersFalse;
                m_dialogService.ShowModalMessageBox(msg, null, Buttons.OK, Icon.Warning);
                return;
            }

            // The detection class is passed as its numeric value.
            m_teachMarkerDeviceView.AddUpdateMarker(timestamp, box.ObjectId, (UInt32)box.ObjectClass, bResponse, true);
        }

        /// <summary>
        /// Removal has no limit check and does nothing without a teach-marker view.
        /// </summary>
        private void Unteach_(ClassifiedObjectBoundingBoxInfo box) {
            m_teachMarkerDeviceView?.RemoveMarker(box.ObjectId);
        }

        /// <summary>
        /// Checks run in order: the config override forces true, a null device gives false, and a
        /// camera missing from the catalog gives true. Otherwise only Person and Vehicle can pass,
        /// each by whether the camera supports that search type.
        /// </summary>
        private Boolean ShowAppearanceSearchMenu_(DeviceGid device, DetectionClass objectClass) {
            if (GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ForceAppearanceSearch)) {
                return true;
            }

            if (device == Gid.Null) {
                return false;
            }

            // Entities are fetched under the root device, then narrowed to the camera whose id
            // matches exactly.
            var deviceInfo = m_systemCatalog.GetEntities(device.ToRootDeviceGid).OfType<IEntityInfoCamera>().Where(info => info.Id == device).FirstOrDefault();
            if (deviceInfo == null) {
                return true;
            }

            switch (objectClass) {
            case DetectionClass.Person:
                return DeviceOps.CheckCameraSupportsSearchType(deviceInfo, AppearanceDataTypeFlags.Pedestrian, m_systemCatalog);

            case DetectionClass.Vehicle:
                return DeviceOps.CheckCameraSupportsSearchType(deviceInfo, AppearanceDataTypeFlags.Vehicle, m_systemCatalog);

            default:
                return false;
            }
        }

        /// <summary>
        /// The camera list is built first; when it is empty a warning is shown and no event is
        /// recorded or task created.
        /// </summary>
        private void BeginAppearanceSearch_(ClassifiedObjectBoundingBoxInfo boundingBoxInfo, SearchTimeRangeType rangeType) {
            var deviceIds = DeviceOps.GetAvailableAppearanceSearchCameraList(m_parentImagePanel.DeviceId, m_systemCatalog, m_permissionsManager);
            if (!deviceIds.Any()) {
                m_dialogService.ShowModalMessageBox(Localization.GetString("DevicesRequiredErrorMessage"), Localization.GetString("MainWindowTitle"), Buttons.OK, Icon.Warning);
                return;
            }

            // Person maps to People search; every other class falls back to Vehicles.
            var searchMode = GetSearchMode_(boundingBoxInfo.ObjectClass);

            var roiGeometry = GetRoiGeometry_(boundingBoxInfo.Quad);

            RecordDataTrackingEvent_(searchMode.ToString(), rangeType.ToString());

            IAppearanceSearchTask searchTask = m_guiManager.CreateAppearanceSearchTask(searchMode,
                                                                                       m_parentImagePanel.DeviceId,
                                                                                       m_parentImagePanel.Timestamp,
                                                                                       boundingBoxInfo.ObjectId,
                                                                                       boundingBoxInfo.Timestamp,
                                                                                       roiGeometry,
                                                                                       deviceIds,
                                                                                       rangeType);
            // The task's panel is added and focused in the active window before the search starts.
            m_guiManager.ActiveWindow.AddPanelWithFocus(searchTask.TabPanel);
            searchTask.SearchAsync();
        }

        /// <summary>
        /// Opens the search-options dialog instead of searching directly; this path does not check
        /// the camera list.
        /// </summary>
        private void BeginAppearanceSearch_(ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
            IRoiGeometry roiGeometry = GetRoiGeometry_(boundingBoxInfo.Quad);

            var searchMode = GetSearchMode_(boundingBoxInfo.ObjectClass);

            ISearchOptions searchOptions = (m_guiManager.ShowAppearanceSearchOptions(searchMode,
                                                                                     m_parentImagePanel.DeviceId,
                                                                                     m_parentImagePanel.Timestamp,
                                                                                     boundingBoxInfo.ObjectId,
                                                                                     boundingBoxInfo.Timestamp,
                                                                                     roiGeometry));
            // The tracking event is recorded only when the dialog returns true, tagged as a Custom
            // range with the chosen time range.
            if (m_dialogService.ShowModal(searchOptions)) {
                RecordDataTrackingEvent_(searchMode.ToString(), SearchTimeRangeType.Custom.ToString(), searchOptions.TimeRange);
            }
        }

        private Enums.AppearanceSearchMode GetSearchMode_(DetectionClass detectionClass) {
            switch (detectionClass) {
            case DetectionClass.Person:
                return Enums.AppearanceSearchMode.People;

            default:
                return Enums.AppearanceSearchMode.Vehicles;
            }
        }

        /// <summary>
        /// Without metadata the region is the unit rectangle (0,0,1,1), the whole frame in relative
        /// terms.
        /// </summary>
        private IRoiGeometry GetRoiGeometry_(Quad boundingBoxQuadInfo) {
            if (m_metadata == null) {
                return new RectilinearRoiGeometry(new Rect(0, 0, 1, 1));
            }

            // The quad is expressed relative to the analytics bounds, so the region does not
            // depend on the view's pixel size.
            var analyticsRelativeQuad = boundingBoxQuadInfo.Normalize(m_metadata.AnalyticsBounds);

            IRoiGeometry roiGeometry;
            // Only when yaw, pitch, roll and diagonal FOV are all present does the quad stay a
            // quad for fisheye geometry. Otherwise it is reduced to its axis-aligned bounding
            // rect.
            if (m_metadata.Yaw.HasValue && m_metadata.Pitch.HasValue && m_metadata.Roll.HasValue && m_metadata.DiagonalFov.HasValue) {
                roiGeometry = new FisheyeRoiGeometry(analyticsRelativeQuad);
            }
            else {
                var boundingBox = analyticsRelativeQuad.ToBoundingRect();
                roiGeometry = new RectilinearRoiGeometry(boundingBox);
            }

            return roiGeometry;
        }

        /// <summary>
        /// Mode and range type are always tagged. A custom range tag is added only when a time
        /// range is passed; both ends are converted with the shared DateTimeConverter and joined as
        /// "start =&gt; end".
        /// </summary>
        private void RecordDataTrackingEvent_(String mode, String rangeType, TimeRange? timeRange = null) {
            var parameters = new Dictionary<String, String> {
                { DataTrackingTags.AppearanceSearchMode.ToString(), mode },
                { DataTrackingTags.AppearanceSearchRangeType.ToString(), rangeType }
            };

            if (timeRange != null) {
                var startTime = Conv.SingletonConverter<Conv.DateTimeConverter>.Instance.Convert(timeRange.Value.StartTime,
                                                                                                 typeof(DateTime),
                                                                                                 null,
                                                                                                 null);
                var endTime = Conv.SingletonConverter<Conv.DateTimeConverter>.Instance.Convert(timeRange.Value.EndTime,
                                                                                               typeof(DateTime),
                                                                                               null,
                                                                                               null);
                String customRange = $"{startTime} => {endTime}";
                parameters.Add(DataTrackingTags.AppearanceSearchCustomRange.ToString(), customRange);
            }

            m_dataTrackingFacade.RecordEvent(DataTrackingActions.AppearanceSearch, 
                                             parameters, 
                                             Enums.DataTrackingCategories.Analytics);
        }

        /// <summary>
        /// The limits are read from config once per instance, when the object is built. The
        /// int-to-UInt32 cast runs unchecked by default, so a negative setting would wrap to a very
        /// large limit.
        /// </summary>
        private readonly UInt32 k_maxMarkersTrue = (UInt32)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.MaxNumOfTrueTeachMarkers);
        private readonly UInt32 k_maxMarkersFalse = (UInt32)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.MaxNumOfFalseTeachMarkers);
        private IImagePanel m_parentImagePanel;
        private ITeachMarkerDeviceView m_teachMarkerDeviceView;
        private ISystemCatalog m_systemCatalog;
        private IPermissionsManager m_permissionsManager;
        private IMetadata m_metadata;
        private IDialogService m_dialogService;
        private IGuiManager m_guiManager;
        private IDataTrackingFacade m_dataTrackingFacade;
    }
}
