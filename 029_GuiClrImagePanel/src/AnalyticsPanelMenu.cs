/*
 * Builds the right-click menu for the detection box the user clicked on an AnalyticsPanel. The
 * constructor fills a first group with up to three teach-by-example items and two
 * appearance-search items. It fills a second group with an optional advanced-search item, then
 * joins both groups as the menu's ItemsSource. Teach items work on the panel's
 * TeachMarkerDeviceView through m_panel, and search items call the panel's BeginAppearanceSearch.
 * Dispose sets m_panel to null, so Teach_ and Unteach_ rely on being invoked before disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;

using App = GuiClr.App;
using Behaviours = GuiClr.Behaviours;
using Controls = GuiClr.Controls;

using ConfigItems = EagleClr.ConfigItems;
using Localization = EagleClr.Localization;

namespace GuiClr.ImagePanel
{
    class AnalyticsPanelMenu : ContextMenu, IDisposable
    {
        public AnalyticsPanelMenu(AnalyticsPanel panel)
        {
            Style = (Style)FindResource("AnalyticsPanelDropMenuStyle");
            SetValue(AutomationProperties.AutomationIdProperty, @"AppearanceSearchContextMenu");
            m_panel = panel;

            App.DeviceGid device = panel.Device;

            var firstGroup = new List<MenuItem>();
            var secondGroup = new List<MenuItem>();

            // Teach items are offered only for person or vehicle boxes.
            if (panel.AnalyticsBoxClicked.m_objectClass == App.DetectionClass.hdpPeople ||
                panel.AnalyticsBoxClicked.m_objectClass == App.DetectionClass.hdpVehicle)
            {
                // All four must hold: the panel enables teaching, the user has the teach privilege
                // for this device, a device exists, and it reports the match-signatures analytics
                // capability.
                if (panel.AllowTeachByExample &&
                    App.GuiManager.Instance.PermissionsManager.IsAllowed(App.Privilege.gpTeachObjects, device) &&
                    device != null &&
                    App.DeviceOps.HasAnalyticsCap(device, App.SetupAnalyticCaps.satMatchSignatures))
                {
                    // The outer check allows only people or vehicles, so any class other than
                    // people here is a vehicle.
                    string trueText = panel.AnalyticsBoxClicked.m_objectClass == App.DetectionClass.hdpPeople
                        ? "AnalyticsMenuTruePerson"
                        : "AnalyticsMenuTrueVehicle";

                    string falseText = panel.AnalyticsBoxClicked.m_objectClass == App.DetectionClass.hdpPeople
                        ? "AnalyticsMenuFalsePerson"
                        : "AnalyticsMenuFalseVehicle";

                    // The lambdas read panel.Timestamp and panel.AnalyticsBoxClicked when the item
                    // is clicked, not when the menu is built.
                    var teachMenuItem = Behaviours.ContextMenuBehaviours.CreateMenuItem(
                        trueText,
                        () => Teach_(panel.Timestamp, device, panel.AnalyticsBoxClicked, true),
                        "",
                        false,
                        "",
                        "",
                        true);
                    var unTeachMenuItem = Behaviours.ContextMenuBehaviours.CreateMenuItem(
                        falseText,
                        () => Teach_(panel.Timestamp, device, panel.AnalyticsBoxClicked, false),
                        "",
                        false,
                        "",
                        "",
                        true);
                    // Removes the marker by the box's object id alone, whether it was taught as
                    // true or false.
                    var removeTeachMenuItem = Behaviours.ContextMenuBehaviours.CreateMenuItem(
                        "AnalyticsMenuNotUsed",
                        () => Unteach_(panel.Timestamp, device, panel.AnalyticsBoxClicked),
                        "",
                        false,
                        "",
                        "",
                        true);

                    firstGroup.Add(teachMenuItem);
                    firstGroup.Add(unTeachMenuItem);
                    firstGroup.Add(removeTeachMenuItem);
                }
            }

            // The search items need both the panel's own flag and a camera that supports the box's
            // class, unless the ForceAppearanceSearch config item overrides that check.
            if (panel.AllowAppearanceSearch && ShowAppearanceSearchMenu_(device, panel.AnalyticsBoxClicked.m_objectClass))
            {
                // Subtexts default to the person wording and only a vehicle box switches them. A
                // class let through by ForceAppearanceSearch that is neither person nor vehicle
                // therefore gets the person wording.
                string afterTimelineSubtext = @"AnalyticsAppearanceSearchPersonAfterSubtext";
                string beforeTimelineSubtext = @"AnalyticsAppearanceSearchPersonBeforeSubtext";

                if (panel.AnalyticsBoxClicked.m_objectClass == App.DetectionClass.hdpVehicle)
                {
                    afterTimelineSubtext = @"AnalyticsAppearanceSearchVehicleAfterSubtext";
                    beforeTimelineSubtext = @"AnalyticsAppearanceSearchVehicleBeforeSubtext";
                }

                MenuItem searchAfter = Behaviours.ContextMenuBehaviours.CreateMenuItemWithSubText(
                    "AnalyticsAppearanceSearchAfter",
                    () => { panel.BeginAppearanceSearch(AppearanceSearchContextMenuOption.SearchAfterThis); },
                    afterTimelineSubtext,
                    "GlyphIconsAfterResults", false);
                MenuItem searchBefore = Behaviours.ContextMenuBehaviours.CreateMenuItemWithSubText(
                    "AnalyticsAppearanceSearchBefore",
                    () => { panel.BeginAppearanceSearch(AppearanceSearchContextMenuOption.SearchPriorThis); },
                    beforeTimelineSubtext,
                    "GlyphIconsPriorResults", false);

                firstGroup.Add(searchAfter);
                firstGroup.Add(searchBefore);

                // With the config item absent the advanced option is shown, because the default is
                // true.
                if (ConfigItems.GetBoolConfigItem(
                        "CmnClient/Gui",
                        "EnableAdvancedAppearanceSearchOption",
                        true))
                {
                    // BeginAppearanceSearch is passed as a method group, so the search starts
                    // without a preset after or before option.
                    MenuItem searchOptions = Behaviours.ContextMenuBehaviours.CreateMenuItem(
                        "AnalyticsAppearanceSearch",
                        panel.BeginAppearanceSearch,
                        "GlyphIconsSearchOptionsLarge",
                        false,
                        "",
                        "",
                        true);

                    secondGroup.Add(searchOptions);
                }
            }

            ItemsSource = Behaviours.ContextMenuBehaviours.JoinMenuGroups(firstGroup, secondGroup);
        }

        /// <summary>
        /// Counts the existing markers by their response and refuses to add a marker of a kind
        /// whose cap is already reached; otherwise it adds or updates the marker for this object.
        /// For example, with both caps at 200 and 200 true markers present, choosing "true" shows a
        /// warning and returns, while choosing "false" still succeeds if fewer than 200 false
        /// markers exist.
        /// </summary>
        private void Teach_(DateTime timestamp, App.DeviceGid deviceId, DetectionBoxInfo box, bool response)
        {
            uint numOfCurrentTrue = 0;
            uint numOfCurrentFalse = 0;
            foreach (var marker in m_panel.TeachMarkerDeviceView.MarkerList)
            {
                if (marker.TeachResponse)
                {
                    numOfCurrentTrue++;
                }
                else
                {
                    numOfCurrentFalse++;
                }
            }

            if (response && numOfCurrentTrue >= k_maxMarkersTrue)
            {
                // Both caps are fed into the localized warning text with the % operator, true cap
                // first.
                Controls.DialogManager.ShowModalMessageBox(
                    Localization.GetString("TeachSettingsMaxMarkersTrueWarning") % k_maxMarkersTrue % k_maxMarkersFalse,
                    null, Controls.DialogManager.Buttons.OK, Controls.DialogManager.Icon.Warning);
                return;
            }

            if (response == false && numOfCurrentFalse >= k_maxMarkersFalse)
            {
                Controls.DialogManager.ShowModalMessageBox(
                    Localization.GetString("TeachSettingsMaxMarkersFalseWarning") % k_maxMarkersTrue % k_maxMarkersFalse,
                    null, Controls.DialogManager.Buttons.OK, Controls.DialogManager.Icon.Warning);
                return;
            }

            // The detection class enum is stored on the marker as a uint.
            m_panel.TeachMarkerDeviceView.AddUpdateMarker(timestamp, box.m_objectId, (uint)box.m_objectClass, response,
                true);
        }

        private void Unteach_(DateTime timestamp, App.DeviceGid device, DetectionBoxInfo box)
        {
            m_panel.TeachMarkerDeviceView.RemoveMarker(box.m_objectId);
        }

        /// <summary>
        /// Decides in order: the force flag wins, no device means false, and a device whose camera
        /// isn't found in the catalog means true. Otherwise people map to person search support,
        /// vehicles to vehicle search support, and any other class to false.
        /// </summary>
        private static bool ShowAppearanceSearchMenu_(App.DeviceGid device, App.DetectionClass objectClass)
        {
            if (ConfigItems.GetBoolConfigItem(
                    "CmnClient/Gui",
                    "ForceAppearanceSearch",
                    false))
            {
                return true;
            }

            if (null == device)
            {
                return false;
            }

            // Looks among the entities of the device's root for the camera entry whose id matches
            // this exact device.
            App.EntityInfoCamera camera = App.GuiManager.Instance.SystemCatalog.GetEntities(device.ToRootDeviceGid)
                .OfType<App.EntityInfoCamera>().Where(info => info.Id == device).FirstOrDefault();
            // An unknown camera still gets the menu, so that case is not treated as unsupported.
            if (null == camera)
            {
                return true;
            }

            switch (objectClass)
            {
                case App.DetectionClass.hdpPeople:
                    return App.DeviceOps.CheckCameraSupportsSearchType(camera, App.SearchDataFlags.sdfPerson);
                case App.DetectionClass.hdpVehicle:
                    return App.DeviceOps.CheckCameraSupportsSearchType(camera, App.SearchDataFlags.sdfVehicle);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only drops the panel reference; the menu items and their lambdas still hold the panel
        /// they captured.
        /// </summary>
        public void Dispose()
        {
            if(null != m_panel)
            {
                m_panel = null;
            }
        }

        static EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.ImagePanel.AnalyticsPanelMenu");
        private AnalyticsPanel m_panel;
        /// <summary>
        /// Both caps are read from config once per menu instance, when it is constructed, and each
        /// defaults to 200.
        /// </summary>
        readonly uint k_maxMarkersTrue =
            (uint)ConfigItems.GetIntConfigItem("CmnSys/Analytics", "MaxNumOfTrueTeachMarkers", 200);

        readonly uint k_maxMarkersFalse =
            (uint)ConfigItems.GetIntConfigItem("CmnSys/Analytics", "MaxNumOfFalseTeachMarkers", 200);
    }
}
