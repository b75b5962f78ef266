/*
 * Drop-down menu for starting a search from the active window. Its items are rebuilt each time it
 * opens, from current permissions, server and cluster support, configuration and text sources.
 * Without BasicAccess the previous item list stays unchanged. Choosing an item either adds a new
 * search panel with focus to the active window, built from the focused view panel's timeline view,
 * or, for appearance and identity searches, shows a modal options dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Behaviours;
using GuiClr.ImagePanel;
using GuiClr.Search;

namespace GuiClr.ViewWindow
{
    public class SearchOptionsMenu : ContextMenu
    {
        /// <summary>
        /// Fetched once when the menu is built; privileges are queried on every opening.
        /// </summary>
        private readonly IPermissionsManager m_permissionsManager = GuiManager.Instance.PermissionsManager;
        public SearchOptionsMenu()
        {
            Style = (Style)FindResource("DropMenuStyle");
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            // Returning early also skips base.OnOpened, so the Opened event is not raised for
            // users without basic access.
            if (!m_permissionsManager.IsAllowed(Privilege.BasicAccess))
                return;

            // The order of the Add calls sets the menu order: appearance, identity, pixel, event,
            // LPR, thumbnail, POS, alarm, bookmark. Pixel, event, thumbnail and bookmark are added
            // on every opening that passes the access check.
            var menuItems = new List<MenuItem>();

            // Needs face search support, or the ShowFacetSearch config item as fallback, plus
            // ClusterOps.IsGeneralIdentitySearchAllowed().
            if (IsFacetSearchSupported_() && ClusterOps.IsGeneralIdentitySearchAllowed())
            {
                var faceSearchMenuItem = ContextMenuBehaviours.CreateMenuItemWithVectorImage(
                      "NewTaskPanelSearchAppearanceDialog",
                      CreateAppearanceSearch_,
                      "GlyphIconsSearchRecordedAppearance",
                      enableText: false,
                      toolTip: "SearchOptionsAppearanceSearch",
                      overrideMenuItemStyle:"DropMenuItemStyle");
                menuItems.Add(faceSearchMenuItem);
            }

            // Needs a cluster that can do identity search, the IdentitySearch privilege and the
            // same general check.
            if (IsIdentitySearchSupported_() && ClusterOps.IsGeneralIdentitySearchAllowed())
            {
                var identitySearchMenuItem = ContextMenuBehaviours.CreateMenuItemWithVectorImage(
                      "NewTaskPanelSearchIdentityDialog",
                      CreateIdentitySearch_,
                      "GlyphIconsSearchRecordedIdentity",
                      enableText: false,
                      toolTip: "SearchOptionsIdentitySearch",
                      overrideMenuItemStyle:"DropMenuItemStyle",
                      iconHeight: 17, iconWidth: 17);
                menuItems.Add(identitySearchMenuItem);
            }

            // Pixel search opens a search panel in SearchMode.Black.
            var pixelSearchMenuItem = ContextMenuBehaviours.CreateMenuItem("NewTaskPanelSearchPixelTask",
                () => CreateSearch_(SearchMode.Black),
                "GlyphIconsSearchRecordedMotion",
                false, 
                "SearchOptionsPixelSearch",
                overrideMenuItemStyle:"DropMenuItemStyle");

            var eventSearchMenuItem = ContextMenuBehaviours.CreateMenuItem("NewTaskPanelSearchEventTask",
                CreateEventSearch_, 
                "GlyphIconsSearchRecordedEvent",
                false, 
                "SearchOptionsEventSearch",
                overrideMenuItemStyle:"DropMenuItemStyle");


            menuItems.Add(pixelSearchMenuItem);
            menuItems.Add(eventSearchMenuItem);

            // LPR needs the LprSearch privilege and the general cluster check.
            if (m_permissionsManager.IsAllowed(Privilege.LprSearch) && ClusterOps.IsGeneralIdentitySearchAllowed())
            {
                var lprSearchMenuItem = ContextMenuBehaviours.CreateMenuItem("NewTaskPanelSearchLPRTask",
                     () => CreateSearch_(SearchMode.Lpr),
                     "GlyphIconsSearchRecordedLPR",
                     enableText: false,
                     toolTip: "SearchOptionsLPRSearch",
                     overrideMenuItemStyle: "DropMenuItemStyle");
                menuItems.Add(lprSearchMenuItem);
            }


            var thumbnailSearchMenuItem = ContextMenuBehaviours.CreateMenuItem(
                "NewTaskPanelSearchThumbnailTask",
                 () => CreateSearch_(SearchMode.Thumbnail),
                "GlyphIconsSearchRecordedThumbnail",
                 false,
                 "SearchOptionsThumbnailSearch",
                 overrideMenuItemStyle: "DropMenuItemStyle");
            menuItems.Add(thumbnailSearchMenuItem);

            // Shown only when the system catalog has at least one text source.
            if (GuiManager.Instance.SystemCatalog.TextSources.Any() && ClusterOps.IsGeneralIdentitySearchAllowed())
            {
                var posSearchMenuItem = ContextMenuBehaviours.CreateMenuItem(
                    "NewTaskPanelSearchPosTask",
                    () => CreateSearch_(SearchMode.Pos),
                    "GlyphIconsSearchRecordedPos",
                    enableText: false,
                    toolTip: "SearchOptionsPosSearch",
                    overrideMenuItemStyle: "DropMenuItemStyle");
                menuItems.Add(posSearchMenuItem);
            }

            // Needs both SearchAlarms and CamerasSite. Unlike the LPR and POS entries, it does not
            // consult ClusterOps.
            if (m_permissionsManager.IsAllowed(Privilege.SearchAlarms) && m_permissionsManager.IsAllowed(Privilege.CamerasSite))
            {
                var alarmSearchMenuItem = ContextMenuBehaviours.CreateMenuItem(
                    "NewTaskPanelSearchAlarmTask",
                    () => CreateSearch_(SearchMode.Alarm),
                    "GlyphIconsSearchRecordedAlarm",
                    enableText: false,
                    toolTip: "SearchOptionsAlarmSearch",
                    overrideMenuItemStyle: "DropMenuItemStyle");
                menuItems.Add(alarmSearchMenuItem);
            }

            var bookmarkSearchMenuItem = ContextMenuBehaviours.CreateMenuItem(
                "NewTaskPanelSearchBookmarkTask",
                CreateBookmarkSearch_,
                "GlyphIconsSearchRecordedBookmark",
                false,
                "SearchOptionsBookmarkSearch",
                overrideMenuItemStyle: "DropMenuItemStyle");
            menuItems.Add(bookmarkSearchMenuItem);

            // A new list replaces the items on each opening, so entries from an earlier opening
            // are not kept.
            ItemsSource = menuItems;

            base.OnOpened(e);

        }

        /// <summary>
        /// Builds the panel for the given mode from the focused view panel's timeline view and adds
        /// it to the active window with focus.
        /// </summary>
        private void CreateSearch_(SearchMode searchMode)
        {
            var viewPanel = GuiManager.Instance.ActiveWindow.FocusedViewPanel;
            var panel = GuiManager.Instance.CreateSearchPanel(searchMode, viewPanel.ParentWindowTimeline.View);
            GuiManager.Instance.ActiveWindow.AddPanelWithFocus(panel);
        }

        private void CreateEventSearch_()
        {
            var viewPanel = GuiManager.Instance.ActiveWindow.FocusedViewPanel;

            // Yields the DeviceId of each visible child that is an image panel. For visible panels
            // [image A, map, image B] it yields A's and B's devices. The query is deferred, so it
            // runs when EventSearchPanel enumerates it.
            var imagePanels = from p in viewPanel.VisibleChildPanels
                              where p is ImagePanel.ImagePanel
                              select ((ImagePanel.ImagePanel)p).DeviceId;

            EventSearchPanel panel = new EventSearchPanel(viewPanel.ParentWindowTimeline.View, imagePanels);

            GuiManager.Instance.ActiveWindow.AddPanelWithFocus(panel);
        }

        private void CreateBookmarkSearch_()
        {
            BookmarkSearchPanel bookmarkSearch =
                new BookmarkSearchPanel(new Controls.DispatcherService(), new DialogService());

            // Bookmark loading runs on a thread-pool task and is not awaited, so the panel is
            // added before InitializeBookmarks completes.
            Task.Run(async () =>
            {
                await bookmarkSearch.InitializeBookmarks();
            });
            GuiManager.Instance.ActiveWindow.AddPanelWithFocus(bookmarkSearch);

        }

        private void CreateAppearanceSearch_()
        {
            // Appearance search shows a modal options dialog instead of adding a panel directly.
            Controls.DialogManager.ShowModalWithStyle(new FacetSearchOptionsFactory().Create(), "WindowStyleWithoutMargin");
        }

        /// <summary>
        /// True when any authenticated server supports face appearance search; otherwise the
        /// ShowFacetSearch config item decides.
        /// </summary>
        private  bool IsFacetSearchSupported_()
        {
            if (ClusterOps.CheckIfAnyAuthenticatedServersSupportSearchType(AppearanceDataTypeFlags.Face))
                return true;
            else
                return (bool)GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ShowFacetSearch);

        }

        private void CreateIdentitySearch_()
        {
            Controls.DialogManager.ShowModalWithStyle(new IdentitySearchOptionsDialogView(), "WindowStyleWithoutMargin");
        }

        /// <summary>
        /// Both a capable cluster and the IdentitySearch privilege are required.
        /// </summary>
        private bool IsIdentitySearchSupported_()
        {
            return ClusterOps.CanAnyAuthenticatedClustersSupportIdentitySearch()
                && m_permissionsManager.IsAllowed(Privilege.IdentitySearch);
        }
    }
}
