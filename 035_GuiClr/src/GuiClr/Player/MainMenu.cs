/*
 * Builds the player's menu bar for one view window: File, View, Tools, LPR and Help drop-downs.
 * Each is filled with command items that carry their own behaviour and is titled from localized
 * strings. The LPR top-level menu is kept in step with two items. Its availability follows the LPR
 * search command, and the license-plate overlay entry under View -> Overlays follows the LPR menu.
 * Both are recalculated whenever either item raises AvailableChanged. The constructor hands all
 * building to Construct_ and disposes the strip if building fails. Most drop-downs show an image
 * margin and no check margin; the Tools drop-down shows a check margin instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ViewerUi;
using GuiClr;
using GuiClr.ViewWindow;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Forms;
using GuiClr.App;

namespace GuiClr.Player
{
    //**************************************************************************
    public class MainMenu : ClickThroughMenuStrip
    //**************************************************************************
    {
        //**********************************************************************
        public MainMenu( GuiClr.ViewWindow.ViewWindow pViewWindow, bool bCanCloseWindow )
        //**********************************************************************
        {
            // Set to true only after Construct_ returns. Any exception leaves it false, so the
            // finally disposes the partly built strip.
            bool bComplete    = false;
            try
            {
                // All menu construction lives in Construct_ so the constructor can guard it with a
                // single try/finally.
                Construct_( pViewWindow, bCanCloseWindow );
                bComplete = true;
            }
            finally
            {
                if ( ! bComplete )
                {
                    // Disposing here releases the strip before the exception propagates to the
                    // caller.
                    Dispose( true );
                }
            }
        }

        //**********************************************************************
        private void Construct_( GuiClr.ViewWindow.ViewWindow pViewWindow, bool bCanCloseWindow )
        //**********************************************************************
        {
            // Hides the move handle at the edge of the strip.
            GripStyle = ToolStripGripStyle.Hidden;

            // location and alignment
            Location = new Point( 0, 0 );
            // ManagerRenderMode draws the strip with the renderer set on ToolStripManager, so its
            // look follows whatever renderer is set there globally.
            RenderMode = ToolStripRenderMode.ManagerRenderMode;
            ClickThrough = true;

            // File
            {
                var pFileMenu = new ToolStripMenuItem();

                // File -> Open file...
                {
                    // Open file calls MainWindow.RunOpenDialog through OpenFileMenuItem when
                    // GuiManager has a main window; otherwise a click does nothing beyond the
                    // normal click handling.
                    var pOpenItem = new GuiClr.Player.OpenFileMenuItem();
                    pOpenItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pFileMenu.DropDownItems.Add( pOpenItem );
                }

                // File -> Save view as AVE...
                {
                    var pExportItem = new ShowExportMenuCommand( pViewWindow );
                    pExportItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    // AlwaysShow is set here and on the Tools -> Search command; what it controls
                    // is decided by those command classes.
                    pExportItem.AlwaysShow = true;
                    pFileMenu.DropDownItems.Add( pExportItem );
                }

                pFileMenu.DropDownItems.Add( new ToolStripSeparator() );

                // File -> Exit
                {
                    var pExitItem = new ExitProgramMenuCommand();
                    pExitItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pFileMenu.DropDownItems.Add( pExitItem );
                }

                // set the file menu title
                pFileMenu.Text = Localization.GetString("MainMenuItemFile");

                ((ToolStripDropDownMenu)pFileMenu.DropDown).ShowImageMargin = true;
                ((ToolStripDropDownMenu)pFileMenu.DropDown).ShowCheckMargin = false;

                // add the menu to the menu strip
                Items.Add(pFileMenu);
            }

            // View
            {
                // The View menu holds the Layouts and Overlays submenus, then Full Screen and
                // Deinterlace below a separator.
                var pVievMenu = new ToolStripMenuItem();

                // View -> Layouts
                {
                    // create layouts menu
                    var pLayoutsMenu = new ToolStripMenuItem();
                    pLayoutsMenu.Text = Localization.GetString("MainMenuSubItemViewLayouts");
                    ((ToolStripDropDownMenu)pLayoutsMenu.DropDown).ShowImageMargin = true;
                    ((ToolStripDropDownMenu)pLayoutsMenu.DropDown).ShowCheckMargin = false;

                    // view layout menu
                    {
                        // Adds one command per layout index from 0 to NumViewLayouts - 1, each
                        // bound to this view window. For example, with 4 layouts the submenu gets
                        // items for indexes 0, 1, 2 and 3 in that order. The count is read on
                        // every pass, and the index is narrowed to byte for the command.
                        for ( uint uLayout = 0; uLayout < GuiManager.Instance.NumViewLayouts; ++uLayout )
                        {
                            var pViewLayoutItem = new GuiClr.ViewLayout.ViewLayoutMenuCommand( pViewWindow, (byte)uLayout );
                            pViewLayoutItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            pLayoutsMenu.DropDownItems.Add( pViewLayoutItem );
                        }
                    }

                    pVievMenu.DropDownItems.Add( pLayoutsMenu );
                }

                // View -> Overlays
                {
                    // create overlays menu
                    var pOverlaysMenu = new ToolStripMenuItem();
                    pOverlaysMenu.Text = Localization.GetString("MainMenuSubItemOverlays");
                    ((ToolStripDropDownMenu)pOverlaysMenu.DropDown).ShowImageMargin = true;
                    ((ToolStripDropDownMenu)pOverlaysMenu.DropDown).ShowCheckMargin = false;

                    {
                        // The camera name, camera location, frame time and motion overlays are
                        // plain entries, each upcast to ToolStripItem before being added.
                        var pCheckItem = new CameraNameOverlayMenuCommand();
                        pCheckItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        pOverlaysMenu.DropDownItems.Add( (ToolStripItem)pCheckItem );

                        var pCheckItem2 = new CameraLocationOverlayMenuCommand();
                        pCheckItem2.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        pOverlaysMenu.DropDownItems.Add( (ToolStripItem)pCheckItem2 );

                        var pCheckItem3 = new FrameTimeOverlayMenuCommand();
                        pCheckItem3.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        pOverlaysMenu.DropDownItems.Add( (ToolStripItem)pCheckItem3 );

                        var pCheckItem4 = new MotionOverlayMenuCommand();
                        pCheckItem4.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        pOverlaysMenu.DropDownItems.Add( (ToolStripItem)pCheckItem4 );

                        // The license-plate overlay is kept in a field because UpdateLprEnabled_
                        // sets its availability. Its AvailableChanged subscription means a change
                        // made elsewhere also re-syncs the LPR menu.
                        m_pLprOverlayItem = new LicensePlateOverlayMenuCommand();
                        m_pLprOverlayItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        m_pLprOverlayItem.AvailableChanged += OnLprItemVisibleChanged_;
                        pOverlaysMenu.DropDownItems.Add( m_pLprOverlayItem );
                    }

                    pVievMenu.DropDownItems.Add( pOverlaysMenu );
                }

                pVievMenu.DropDownItems.Add( new ToolStripSeparator() );

                // View -> Full Screen
                {
                    // Full Screen needs the view window; the deinterlace toggle below is built
                    // without one.
                    var pFullScreenItem = new ViewLayoutFullScreenMenuCommand( pViewWindow );
                    pFullScreenItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pVievMenu.DropDownItems.Add( (ToolStripItem)pFullScreenItem );
                }

                // View -> Deinterlace
                {
                    var pCommand = new ToggleDeinterlacingMenuCommand();
                    pCommand.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pVievMenu.DropDownItems.Add( pCommand );
                }

                // set the view menu title
                pVievMenu.Text = Localization.GetString("MainMenuItemView");

                ((ToolStripDropDownMenu)pVievMenu.DropDown).ShowImageMargin = true;
                ((ToolStripDropDownMenu)pVievMenu.DropDown).ShowCheckMargin = false;

                // add the menu to the menu strip
                Items.Add(pVievMenu);
            }

            // Tools menu
            {
                var pToolsMenu = new ToolStripMenuItem();

                // Tools -> Search
                {
                    // Search uses DataStoreVisibilityMenuCommand, so its visibility is
                    // re-evaluated whenever the open data store changes.
                    var pSearchItem = new DataStoreVisibilityMenuCommand( pViewWindow );
                    pSearchItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pSearchItem.AlwaysShow = true;
                    pToolsMenu.DropDownItems.Add( pSearchItem );
                }

                pToolsMenu.DropDownItems.Add( new ToolStripSeparator() );

                // Tools -> View at original size, pan and zoom
                {
                    var pViewNormalItem = new ImageZoomNoneMenuCommand();
                    pViewNormalItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pToolsMenu.DropDownItems.Add( pViewNormalItem );

                    var pViewPanItem = new ImagePanMenuCommand();
                    pViewPanItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pToolsMenu.DropDownItems.Add( pViewPanItem );

                    var pViewZoomInItem = new ImageZoomInMenuCommand();
                    pViewZoomInItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pToolsMenu.DropDownItems.Add( pViewZoomInItem );

                    var pViewZoomOutItem = new ImageZoomOutMenuCommand();
                    pViewZoomOutItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pToolsMenu.DropDownItems.Add( pViewZoomOutItem );

                    pToolsMenu.DropDownItems.Add( new ToolStripSeparator() );
                }

                {
                    // Opens the AVE authentication form through AveAuthenticationMenuItem's click
                    // override.
                    var pSettingsItem = new AveAuthenticationMenuItem();
                    pSettingsItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pToolsMenu.DropDownItems.Add( (ToolStripItem)pSettingsItem );
                }
                
                pToolsMenu.DropDownItems.Add( new ToolStripSeparator() );

                {
                    var pDecodeSetupItem = new ShowDecompressorSetupFormMenuCommand();
                    pDecodeSetupItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pToolsMenu.DropDownItems.Add( (ToolStripItem)pDecodeSetupItem );
                }

                // set the tools menu title
                pToolsMenu.Text = Localization.GetString("MainMenuItemTools");

                ((ToolStripDropDownMenu)pToolsMenu.DropDown).ShowImageMargin = false;
                ((ToolStripDropDownMenu)pToolsMenu.DropDown).ShowCheckMargin = true;

                // add the menu to the menu strip
                Items.Add( pToolsMenu );

                // LPR
                {
                    // The LPR menu is a top-level entry placed right after Tools. Its availability
                    // is never set directly here; UpdateLprEnabled_ copies it from the search
                    // item.
                    m_pLprMenu = new ToolStripMenuItem();

                    // LPR -> search
                    {
                        // The search command is the single source for LPR availability; its
                        // AvailableChanged triggers the same sync as the overlay item's.
                        m_pLprSearchItem = new GuiClr.ViewWindow.SearchLprMenuCommand( pViewWindow );
                        m_pLprSearchItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        m_pLprSearchItem.AvailableChanged += OnLprItemVisibleChanged_;
                        m_pLprMenu.DropDownItems.Add( m_pLprSearchItem );
                    }

                    m_pLprMenu.Text = Localization.GetString("MainMenuItemLpr");

                    ((ToolStripDropDownMenu)pToolsMenu.DropDown).ShowImageMargin = false;
                    ((ToolStripDropDownMenu)pToolsMenu.DropDown).ShowCheckMargin = true;

                    // add the menu to the menu strip
                    Items.Add( m_pLprMenu );

                    // Runs once, after all three LPR fields are assigned, so the menu's initial
                    // availability already matches the search item. For example, if the search
                    // item starts unavailable, both the LPR menu and the overlay entry start
                    // hidden.
                    UpdateLprEnabled_();
                }
            }

            // Help
            {
                // The help, website and feedback commands come from GuiClr.App and About comes
                // from GuiClr.Forms; a separator sets About apart.
                var pHelpMenu = new ToolStripMenuItem();

                // Help -> Help
                {
                    var pCheckItem = new GuiClr.App.OpenHelpMenuCommand();
                    pCheckItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pHelpMenu.DropDownItems.Add( pCheckItem );
                }

                // Help -> Website
                {
                    var pWebsiteItem = new GuiClr.App.OpenGalrarelWebsiteMenuCommand();
                    pWebsiteItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pHelpMenu.DropDownItems.Add( pWebsiteItem );
                }

                // Help -> Send Us Feedback 
                {
                    var pFeedbackItem = new GuiClr.App.SendFeedbackMenuCommand();
                    pFeedbackItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pHelpMenu.DropDownItems.Add( pFeedbackItem );
                }

                pHelpMenu.DropDownItems.Add( new ToolStripSeparator() );

                // Help -> About
                {
                    var pAboutItem = new GuiClr.Forms.ShowAboutMenuCommand();
                    pAboutItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    pHelpMenu.DropDownItems.Add( pAboutItem );
                }

                // set the help menu title
                pHelpMenu.Text = Localization.GetString("MainMenuItemHelp");

                ((ToolStripDropDownMenu)pHelpMenu.DropDown).ShowImageMargin = true;
                ((ToolStripDropDownMenu)pHelpMenu.DropDown).ShowCheckMargin = false;

                // add the menu to the menu strip
                Items.Add(pHelpMenu);
            }
        }

        private void Destruct_()
        {
        }

        //**********************************************************************
        private void OnLprItemVisibleChanged_( Object sender, EventArgs e )
        //**********************************************************************
        {
            // Both LPR items route here whichever one changed, and the whole chain is recomputed
            // from the search item.
            UpdateLprEnabled_();
        }

        //**********************************************************************
        private void UpdateLprEnabled_()
        //**********************************************************************
        {
            // Availability flows one way: search item -> LPR menu -> overlay item. For example, an
            // unavailable search item makes the LPR menu unavailable, which in turn hides the
            // overlay entry. Setting the overlay item may raise its AvailableChanged and re-enter
            // this method, which then assigns the same values.
            m_pLprMenu.Available = m_pLprSearchItem.Available;
            m_pLprOverlayItem.Available = m_pLprMenu.Available;
        }

        //**********************************************************************
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool bDisposing )
        //**********************************************************************
        {
            base.Dispose( bDisposing );
        }

        /// <summary>
        /// Overlay entry under View -&gt; Overlays whose availability mirrors m_pLprMenu.
        /// </summary>
        ToolStripItem m_pLprOverlayItem;
        /// <summary>
        /// Top-level LPR menu, available exactly when m_pLprSearchItem is.
        /// </summary>
        ToolStripMenuItem m_pLprMenu;
        /// <summary>
        /// The LPR search command, the source value for both other LPR fields.
        /// </summary>
        ToolStripItem m_pLprSearchItem;
    }
}
