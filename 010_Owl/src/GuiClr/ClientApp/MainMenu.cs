/*
 * Builds the menu bar of a view window with File, View, Tools, LPR and Help drop-downs. Some items
 * are added only when a main window is passed or when closing the window is allowed. Separators
 * are linked to the items above them through Dependencies.SetShowDependencies, and each link is
 * made after its separator has been added. The menu follows the login state of the shared
 * UserRightsVC to show or hide View and Tools. It also keeps the LPR menu and the LPR overlay item
 * in step with the two LPR commands, and Destruct_ removes the login handler on Dispose.
 */
using System;
using System.Windows.Forms;

using Owl;

using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.ViewLayout;
using GuiClr.ViewWindow;

namespace GuiClr.ClientApp
{
    /// <summary>
    /// Menu strip whose contents depend on the constructor arguments; the fields hold only what the
    /// event handlers read or change after construction.
    /// </summary>
    public class MainMenu : MenuBar
    {
        /// <summary>
        /// Source of the login state, kept so Destruct_ can unsubscribe from the same object the
        /// constructor subscribed to.
        /// </summary>
        private UserRightsVC m_pUserRightsVC;
        /// <summary>
        /// The View and Tools menus are kept so OnLoggedInChanged_ can toggle their availability.
        /// </summary>
        private ToolStripMenuItem m_pViewMenu;
        private ToolStripMenuItem m_pToolsMenu;
        /// <summary>
        /// The LPR overlay item, the LPR menu and its two commands are all read or set by
        /// UpdateLprEnabled_.
        /// </summary>
        private ToolStripItem m_pLprOverlayItem;
        private ToolStripMenuItem m_pLprMenu;
        private ToolStripItem m_pLprSearchItem;
        private ToolStripItem m_pLprShowMatchesItem;

        /// <summary>
        /// The work is done in Construct_ so that a throw anywhere in it, for example from the
        /// GuiManager cast, leaves bOk false and the finally releases the partly built strip before
        /// the exception reaches the caller.
        /// </summary>
        public MainMenu(GuiClr.ViewWindow.ViewWindow pViewWindow, GuiClr.ViewWindow.MainWindow pMainWindow, bool bCanCloseWindow)
        {
            bool bOk = false;

            try
            {
                Construct_(pViewWindow, pMainWindow, bCanCloseWindow);

                bOk = true;
            }
            finally
            {
                if (!bOk)
                {
                    // Calls the base Dispose directly, so Destruct_ does not run on this path.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// pViewWindow goes to the commands that act on a window, and pMainWindow is only tested
        /// for null. A null pMainWindow leaves out the site view, export, device tree and search
        /// items, and bCanCloseWindow adds the close window item.
        /// </summary>
        private void Construct_(GuiClr.ViewWindow.ViewWindow pViewWindow, GuiClr.ViewWindow.MainWindow pMainWindow, bool bCanCloseWindow)
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Location = new System.Drawing.Point(0, 0);
            RenderMode = ToolStripRenderMode.ManagerRenderMode;

            ClickThrough = true;

            // The cast throws InvalidCastException unless the GuiManager instance is of the
            // GuiClr.App type, and the constructor handles that through its finally.
            m_pUserRightsVC = ((GuiClr.App.GuiManager)GuiClr.ViewWindow.GuiManager.Instance).UserRightsVC;
            // The handler is attached before the View and Tools fields are assigned, and
            // OnLoggedInChanged_ reads those fields, so the current state is applied by the
            // explicit call at the very end of Construct_.
            m_pUserRightsVC.LoggedInChanged += OnLoggedInChanged_;

            // File

            ToolStripMenuItem pMenu_File = new ToolStripMenuItem();
            ToolStripMenuItem pItem_File_New = new SpawnViewWindowMenuCommand();
            // Most command items are set to show text only; the two view mode items are the ones
            // given an image as well.
            pItem_File_New.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pItem_File_New);
            ToolStripMenuItem pItem_File_CreateNewViewPanel = new CreateNewViewPanelMenuCommand(pViewWindow);
            pItem_File_CreateNewViewPanel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pItem_File_CreateNewViewPanel);
            ToolStripMenuItem pItem_File_CreateMap = new CreateMapMenuCommand(pViewWindow);
            pItem_File_CreateMap.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pItem_File_CreateMap);
            ToolStripMenuItem pItem_File_CreateWebLink = new Forms.CreateWebLinkMenuCommand();
            pItem_File_CreateWebLink.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pItem_File_CreateWebLink);

            pMenu_File.DropDownItems.Add(new ToolStripSeparator());

            ToolStripItem[] ciNewDeps = { pItem_File_New, pItem_File_CreateNewViewPanel, pItem_File_CreateMap, pItem_File_CreateWebLink };
            // The index Count - 1 picks the separator added just above, so every separator must be
            // added before its SetShowDependencies call; this one is linked to the four creation
            // items.
            Dependencies.SetShowDependencies((ToolStripItem)pMenu_File.DropDownItems[pMenu_File.DropDownItems.Count - 1], ciNewDeps);

            // Only the close window item depends on bCanCloseWindow; ClientApp.ViewWindow passes
            // true here.
            if (bCanCloseWindow)
            {
                ToolStripMenuItem pItem_File_CloseWindow = new CloseViewWindowMenuCommand(pViewWindow);
                pItem_File_CloseWindow.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_File.DropDownItems.Add(pItem_File_CloseWindow);
            }
            ToolStripMenuItem pItem_File_CloseTab = new CloseTabMenuCommand(pViewWindow);
            pItem_File_CloseTab.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pItem_File_CloseTab);
            ToolStripMenuItem pItem_File_CloseAllTabs = new CloseAllTabsMenuCommand(pViewWindow);
            pItem_File_CloseAllTabs.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pItem_File_CloseAllTabs);

            pMenu_File.DropDownItems.Add(new ToolStripSeparator());

            ToolStripItem[] ciCloseTabDeps = { pItem_File_CloseTab, pItem_File_CloseAllTabs };
            // Links the second separator to the two close tab items; the optional close window
            // item is not in the list.
            Dependencies.SetShowDependencies((ToolStripItem)pMenu_File.DropDownItems[pMenu_File.DropDownItems.Count - 1], ciCloseTabDeps);

            ToolStripMenuItem pMenu_File_SaveTab = new SaveTabAsMenuCommand(pViewWindow);
            pMenu_File_SaveTab.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pMenu_File_SaveTab);

            
            pMenu_File.DropDownItems.Add(new ToolStripSeparator());

            ToolStripItem[] ciSaveTabAsDeps = { pMenu_File_SaveTab };
            // Links the separator to the single save tab item.
            Dependencies.SetShowDependencies((ToolStripItem)pMenu_File.DropDownItems[pMenu_File.DropDownItems.Count - 1], ciSaveTabAsDeps);

            // Main window only: site view editing, then export, auto export and the
            // BackupMenuCommand item, each group followed by its own linked separator.
            if (pMainWindow != null)
            {
                ToolStripMenuItem pItem_File_EditSiteView = new Client.EditSiteViewMenuCommand();
                pItem_File_EditSiteView.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_File.DropDownItems.Add(pItem_File_EditSiteView);

                pMenu_File.DropDownItems.Add(new ToolStripSeparator());

                ToolStripItem[] ciEditSiteViewDeps = { pItem_File_EditSiteView };
                Dependencies.SetShowDependencies((ToolStripItem)pMenu_File.DropDownItems[pMenu_File.DropDownItems.Count - 1], ciEditSiteViewDeps);

                ToolStripMenuItem pItem_File_Export = new ShowExportMenuCommand(pViewWindow);
                pItem_File_Export.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_File.DropDownItems.Add(pItem_File_Export);
                ToolStripMenuItem pItem_File_AutoExport = new AutoExportMenuCommand(pViewWindow);
                pItem_File_AutoExport.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_File.DropDownItems.Add(pItem_File_AutoExport);
                ToolStripMenuItem pItem_File_ReverseSearch = new BackupMenuCommand(pViewWindow);
                pItem_File_ReverseSearch.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_File.DropDownItems.Add(pItem_File_ReverseSearch);

                pMenu_File.DropDownItems.Add(new ToolStripSeparator());

                ToolStripItem[] ciExportDeps = { pItem_File_Export, pItem_File_AutoExport, pItem_File_ReverseSearch };
                Dependencies.SetShowDependencies((ToolStripItem)pMenu_File.DropDownItems[pMenu_File.DropDownItems.Count - 1], ciExportDeps);
            }

            // Log in, log out and server management stay in File whatever the login state, because
            // OnLoggedInChanged_ changes only View and Tools.
            ToolStripMenuItem pMenu_File_LogIn = new LogInMenuCommand();
            pMenu_File_LogIn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pMenu_File_LogIn);
            ToolStripMenuItem pMenu_File_LogOut = new LogOutMenuCommand();
            pMenu_File_LogOut.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pMenu_File_LogOut);

            // DisplayStyle is not set here, so this item keeps whatever its own class gives it.
            pMenu_File.DropDownItems.Add(new Forms.ServerMgmtMenuCommand());

            pMenu_File.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem pMenu_File_CloseProgram = new ExitProgramMenuCommand();
            pMenu_File_CloseProgram.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_File.DropDownItems.Add(pMenu_File_CloseProgram);

            // Top-level captions come from Localization keys; File, View and Help show the image
            // margin and hide the check margin.
            pMenu_File.Text = Localization.GetString("MainMenuItemFile");
            ((ToolStripDropDownMenu)pMenu_File.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)pMenu_File.DropDown).ShowCheckMargin = false;
            ((MenuStrip)this).Items.Add(pMenu_File);

            // View

            ToolStripMenuItem pMenu_View = new ToolStripMenuItem();
            // The view mode items load their bitmaps by resource key through ResourceLoader and
            // display image and text.
            ToolStripMenuItem pMenu_View_Live = new ViewModeLiveMenuCommand(pViewWindow);
            pMenu_View_Live.Image = (System.Drawing.Image)GuiClr.Base.Helpers.ResourceLoader.GetCustomizableBitmap("ViewPanelViewModeLive");
            pMenu_View_Live.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            pMenu_View.DropDownItems.Add(pMenu_View_Live);
            ToolStripMenuItem pMenu_View_Playback = new ViewModePlaybackMenuCommand(pViewWindow);
            pMenu_View_Playback.Image = (System.Drawing.Image)GuiClr.Base.Helpers.ResourceLoader.GetCustomizableBitmap("ViewPanelViewModePlayback");
            pMenu_View_Playback.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            pMenu_View.DropDownItems.Add(pMenu_View_Playback);

            pMenu_View.DropDownItems.Add(new ToolStripSeparator());
            
            ToolStripItem[] ciModeDeps = { pMenu_View_Live, pMenu_View_Playback };
            // Links the separator to the live and playback mode items.
            Dependencies.SetShowDependencies((ToolStripItem)pMenu_View.DropDownItems[pMenu_View.DropDownItems.Count - 1], ciModeDeps);

            // The layouts submenu is placed in View and then filled through its own drop-down.
            ToolStripMenuItem pMenu_View_Layout = new ToolStripMenuItem();
            pMenu_View_Layout.Text = Localization.GetString("MainMenuSubItemViewLayouts");
            ((ToolStripDropDownMenu)pMenu_View_Layout.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)pMenu_View_Layout.DropDown).ShowCheckMargin = false;
            pMenu_View.DropDownItems.Add(pMenu_View_Layout);

            // Adds one ViewLayoutMenuCommand per layout index, from 0 to NumViewLayouts - 1; with
            // four layouts the submenu gets commands for indexes 0, 1, 2 and 3.
            for (byte nLayout = 0; nLayout < GuiClr.App.GuiManager.Instance.NumViewLayouts; nLayout++)
            {
                ToolStripMenuItem pItem = new ViewLayoutMenuCommand(pViewWindow, nLayout);
                pItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_View_Layout.DropDownItems.Add(pItem);
            }

            // The overlays submenu holds six overlay toggles, and none of them takes the view
            // window.
            ToolStripMenuItem pMenu_View_Overlays = new ToolStripMenuItem();
            pMenu_View_Overlays.Text = Localization.GetString("MainMenuSubItemOverlays");
            ((ToolStripDropDownMenu)pMenu_View_Overlays.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)pMenu_View_Overlays.DropDown).ShowCheckMargin = false;

            ToolStripMenuItem pItem_View_ToggleCameraName = new CameraNameOverlayMenuCommand();
            pItem_View_ToggleCameraName.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View_Overlays.DropDownItems.Add(pItem_View_ToggleCameraName);

            ToolStripMenuItem pItem_View_ToggleCameraLocation = new CameraLocationOverlayMenuCommand();
            pItem_View_ToggleCameraLocation.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View_Overlays.DropDownItems.Add(pItem_View_ToggleCameraLocation);

            ToolStripMenuItem pItem_View_ToggleFrameTime = new FrameTimeOverlayMenuCommand();
            pItem_View_ToggleFrameTime.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View_Overlays.DropDownItems.Add(pItem_View_ToggleFrameTime);

            ToolStripMenuItem pItem_View_RecordIndicator = new RecordSymbolOverlayMenuCommand();
            pItem_View_RecordIndicator.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View_Overlays.DropDownItems.Add(pItem_View_RecordIndicator);  

            ToolStripMenuItem pItem_View_Motion = new MotionOverlayMenuCommand();
            pItem_View_Motion.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View_Overlays.DropDownItems.Add(pItem_View_Motion);  

            ToolStripMenuItem pItem_View_Lpr = new LicensePlateOverlayMenuCommand();
            // Stored so UpdateLprEnabled_ can set its availability, and watched so a change to it
            // also reruns that method.
            m_pLprOverlayItem = pItem_View_Lpr;
            pItem_View_Lpr.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // The handler calls UpdateLprEnabled_, which reads the two LPR command fields assigned
            // further down; the first explicit call is made only after both exist.
            m_pLprOverlayItem.AvailableChanged += new EventHandler(OnLprItemVisibleChanged_);
            pMenu_View_Overlays.DropDownItems.Add(m_pLprOverlayItem);

            pMenu_View.DropDownItems.Add(pMenu_View_Overlays);

            pMenu_View.DropDownItems.Add(new ToolStripSeparator());

            // The physical and site device tree views are offered only in the main window, with
            // their own linked separator.
            if (pMainWindow != null)
            {
                ToolStripMenuItem pItem_View_DeviceTreePhysicalView = new DeviceTreePhysicalViewMenuCommand();
                pItem_View_DeviceTreePhysicalView.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_View.DropDownItems.Add(pItem_View_DeviceTreePhysicalView);
               
                ToolStripMenuItem pItem_View_SiteView = new DeviceTreeSiteViewMenuCommand();
                pItem_View_SiteView.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_View.DropDownItems.Add(pItem_View_SiteView);

                pMenu_View.DropDownItems.Add(new ToolStripSeparator());

                ToolStripItem[] ciDeviceTreeViewDeps = { pItem_View_DeviceTreePhysicalView, pItem_View_SiteView };
                Dependencies.SetShowDependencies((ToolStripItem)pMenu_View.DropDownItems[pMenu_View.DropDownItems.Count - 1], ciDeviceTreeViewDeps);
            }

            // Full screen, layout cycling and deinterlacing are added unconditionally, after the
            // optional device tree group.
            ToolStripMenuItem pItem_View_ToggleFullScreen = new ViewLayoutFullScreenMenuCommand(pViewWindow);
            pItem_View_ToggleFullScreen.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View.DropDownItems.Add(pItem_View_ToggleFullScreen);

            ToolStripMenuItem pItem_View_CycleMode = new ViewLayoutCycleMenuCommand(pViewWindow);
            pItem_View_CycleMode.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View.DropDownItems.Add(pItem_View_CycleMode);

            ToolStripMenuItem pViewToggleDeinterlacing = new ToggleDeinterlacingMenuCommand();
            pViewToggleDeinterlacing.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_View.DropDownItems.Add(pViewToggleDeinterlacing);

            pMenu_View.Text = Localization.GetString("MainMenuItemView");
            ((ToolStripDropDownMenu)pMenu_View.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)pMenu_View.DropDown).ShowCheckMargin = false;

            ((MenuStrip)this).Items.Add(pMenu_View);
            // Kept for OnLoggedInChanged_.
            m_pViewMenu = pMenu_View;

            // Tools

            ToolStripMenuItem pMenu_Tools = new ToolStripMenuItem();

            // A list is used because the search item is added only with a main window. Without
            // one, the separator after the alarm panel is linked to the alarm panel item alone.
            System.Collections.Generic.List<ToolStripItem> ciEntriesDepOn = new System.Collections.Generic.List<ToolStripItem>();

            if (pMainWindow != null)
            {
                ToolStripMenuItem pItem_Tools_Search = new SearchMenuCommand(pViewWindow);
                pItem_Tools_Search.DisplayStyle = ToolStripItemDisplayStyle.Text;
                pMenu_Tools.DropDownItems.Add(pItem_Tools_Search);
                ciEntriesDepOn.Add(pItem_Tools_Search);
            }

            ToolStripMenuItem pItem_Tools_AlarmPanel = new ShowAlarmPanelMenuCommand(pViewWindow);
            pItem_Tools_AlarmPanel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_AlarmPanel);
            ciEntriesDepOn.Add(pItem_Tools_AlarmPanel);

            pMenu_Tools.DropDownItems.Add(new ToolStripSeparator());
            Dependencies.SetShowDependencies((ToolStripItem)pMenu_Tools.DropDownItems[pMenu_Tools.DropDownItems.Count - 1], ciEntriesDepOn);

            ToolStripMenuItem pItem_Tools_ZoomNone = new ImageZoomNoneMenuCommand();
            pItem_Tools_ZoomNone.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_ZoomNone);
            

            ToolStripMenuItem pItem_Tools_Pan = new ImagePanMenuCommand();
            pItem_Tools_Pan.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_Pan);

            ToolStripMenuItem pItem_Tools_ZoomIn = new ImageZoomInMenuCommand();
            pItem_Tools_ZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_ZoomIn);

            ToolStripMenuItem pItem_Tools_ZoomOut = new ImageZoomOutMenuCommand();
            pItem_Tools_ZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_ZoomOut);

            ToolStripMenuItem pItem_Tools_PTZ = new ShowPTZPanelMenuCommand();
            pItem_Tools_PTZ.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_PTZ);

            pMenu_Tools.DropDownItems.Add(new ToolStripSeparator());

            ToolStripMenuItem pItem_Tools_Setup_Video = new Forms.ShowDecompressorSetupFormMenuCommand();
            pItem_Tools_Setup_Video.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_Setup_Video);

            // Kept in a variable because its links are set after the two setup items below it are
            // added, when it is no longer the last drop-down item.
            ToolStripSeparator pSeparator_Tools_Setup = new ToolStripSeparator();
            pMenu_Tools.DropDownItems.Add(pSeparator_Tools_Setup);

            ToolStripMenuItem pItem_Tools_Setup_Connection = new Client.ShowServerConnectionFormMenuCommand();
            pItem_Tools_Setup_Connection.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_Setup_Connection);
            ToolStripMenuItem pItem_Tools_Setup_UserStation = new Client.ShowSetupWindowMenuCommand();
            pItem_Tools_Setup_UserStation.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Tools.DropDownItems.Add(pItem_Tools_Setup_UserStation);

            ToolStripItem[] ciSetupMainDeps = { pItem_Tools_Setup_Connection, pItem_Tools_Setup_UserStation };
            Dependencies.SetShowDependencies(pSeparator_Tools_Setup, ciSetupMainDeps);

            // Tools shows the check margin and hides the image margin, the reverse of File, View
            // and Help.
            pMenu_Tools.Text = Localization.GetString("MainMenuItemTools");
            ((ToolStripDropDownMenu)pMenu_Tools.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)pMenu_Tools.DropDown).ShowCheckMargin = true;
            ((MenuStrip)this).Items.Add(pMenu_Tools);
            // Kept for OnLoggedInChanged_.
            m_pToolsMenu = pMenu_Tools;

            // LPR

            m_pLprMenu = new ToolStripMenuItem();
            ToolStripItem pLprSearchItem = new SearchLprMenuCommand(pViewWindow);
            m_pLprSearchItem = pLprSearchItem;
            pLprSearchItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // The same handler as the overlay item, so a change to either command recomputes the
            // whole LPR state.
            m_pLprSearchItem.AvailableChanged += new EventHandler(OnLprItemVisibleChanged_);
            m_pLprMenu.DropDownItems.Add(m_pLprSearchItem);

            ToolStripItem pLprMatchesItem = new Forms.ShowLicensePlateMatchFormMenuCommand();
            m_pLprShowMatchesItem = pLprMatchesItem;
            pLprMatchesItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            m_pLprShowMatchesItem.AvailableChanged += new EventHandler(OnLprItemVisibleChanged_);
            m_pLprMenu.DropDownItems.Add(m_pLprShowMatchesItem);

            m_pLprMenu.Text = Localization.GetString("MainMenuItemLpr");
            ((ToolStripDropDownMenu)pMenu_Tools.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)pMenu_Tools.DropDown).ShowCheckMargin = true;
            ((MenuStrip)this).Items.Add(m_pLprMenu);

            // Sets the LPR menu and overlay item from the commands' initial availability; after
            // this the AvailableChanged handlers keep them current.
            UpdateLprEnabled_();

            // Help

            ToolStripMenuItem pMenu_Help = new ToolStripMenuItem();
            // Help is built from two separator-divided groups plus About, and no separator links
            // are set in this menu.
            ToolStripMenuItem pItem_Help_OpenHelp = new OpenHelpMenuCommand();
            pItem_Help_OpenHelp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Help.DropDownItems.Add(pItem_Help_OpenHelp);

            pMenu_Help.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem pItem_Help_SystemBugReport = new Forms.ShowSystemBugReportMenuCommand();
            pItem_Help_SystemBugReport.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Help.DropDownItems.Add(pItem_Help_SystemBugReport);
            ToolStripMenuItem pItem_Help_Website = new OpenGalrarelWebsiteMenuCommand();
            pItem_Help_Website.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Help.DropDownItems.Add(pItem_Help_Website);
            ToolStripMenuItem pItem_Help_SendFeedback = new SendFeedbackMenuCommand();
            pItem_Help_SendFeedback.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Help.DropDownItems.Add(pItem_Help_SendFeedback);

            pMenu_Help.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem pItem_Help_About = new Forms.ShowAboutMenuCommand();
            pItem_Help_About.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pMenu_Help.DropDownItems.Add(pItem_Help_About);

            pMenu_Help.Text = Localization.GetString("MainMenuItemHelp");
            ((ToolStripDropDownMenu)pMenu_Help.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)pMenu_Help.DropDown).ShowCheckMargin = false;
            ((MenuStrip)this).Items.Add(pMenu_Help);

            // Update availability according to current state
            OnLoggedInChanged_(m_pUserRightsVC.LoggedIn);
        }

        /// <summary>
        /// Removing the handler drops the reference the UserRightsVC event holds to this menu; the
        /// null test lets this run even if the field was never assigned.
        /// </summary>
        private void Destruct_()
        {
            if (m_pUserRightsVC != null)
            {
                m_pUserRightsVC.LoggedInChanged -= OnLoggedInChanged_;
            }
        }

        /// <summary>
        /// A shared handler for the overlay item and both LPR commands; sender and arguments are
        /// ignored because the whole state is recomputed.
        /// </summary>
        private void OnLprItemVisibleChanged_(System.Object sender, System.EventArgs e)
        {
            UpdateLprEnabled_();
        }

        /// <summary>
        /// The menu is available when either command is. For example, search off and matches on
        /// gives true, so both the menu and the overlay show; with both off, both are hidden. The
        /// overlay item copies the menu's resulting value rather than deciding on its own.
        /// </summary>
        private void UpdateLprEnabled_()
        {
            bool available = m_pLprSearchItem.Available || m_pLprShowMatchesItem.Available;
            m_pLprMenu.Available = available;
            m_pLprOverlayItem.Available = m_pLprMenu.Available;
        }

        /// <summary>
        /// Setting Available decides whether the two menus are placed on the strip at all; File,
        /// LPR and Help are left as they are.
        /// </summary>
        private void OnLoggedInChanged_(bool bLoggedIn)
        {
            m_pViewMenu.Available = bLoggedIn;
            m_pToolsMenu.Available = bLoggedIn;
        }

        /// <summary>
        /// Both branches run Destruct_ and then base.Dispose with the same flag, and the finally
        /// makes sure the base cleanup happens even if Destruct_ throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
