/*
 * Player main window that opens one recording file at a time: a file given to GuiManager at
 * start-up, one picked in an open-file dialog, or one dropped onto the window. It plugs the player
 * MainMenu and MainToolbar into the base window, supplies no view window and reports that it
 * cannot create secondary view panels. A timeline view control is wrapped in a holder and
 * initialized. Its bounds changes are pushed to the playback stream group as new time bounds, with
 * the current time moved to the start. Disposal unhooks the timeline and client-system handlers,
 * shuts down the native application if it is still running, and then releases the native holders.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Eagle;
using ViewerUi;
using GuiClr;
using GuiClr.App;
using GuiClr.ViewWindow;
using GuiClr.DeviceTree;
using GuiClr.Timeline;
using EagleClr.VideoClr;
using GuiClr.Client.ViewControls;
using GuiClr.Forms;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using boost;

namespace GuiClr.Player
{
    //**************************************************************************
    public partial class MainWindow : GuiClr.ViewWindow.MainWindow
    //**************************************************************************
    {
        /// <summary>
        /// Holder around the timeline view control. Its BoundsChanged drives OnTimeBoundsChanged_,
        /// and it is disposed only during managed disposal.
        /// </summary>
        private readonly TimelineViewHolder m_pTimelineVC;
        private string m_pPlaybackFile;
        /// <summary>
        /// Holder for the native implementation exposed through NativeImpl; it is disposed after
        /// the base window in Dispose.
        /// </summary>
        private readonly MainWindowHolder m_pNativeImpl;

        //**********************************************************************
        private void Dispose_()
        //**********************************************************************
        {
            Destruct_();
        }

        //**********************************************************************
        public void RunOpenDialog()
        //**********************************************************************
        {
            // The using disposes the dialog on every path, including cancel.
            using (var oFileDialog = new OpenFileDialog())
            {
                // Grab the initial directory from the registry
                String sInitialDir = RegistryHelper.GetRegistryValue(
                    RegistryHelper.s_lastExportImportPath, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

                // Prepare the filter.
                oFileDialog.InitialDirectory = sInitialDir;
                // With AddExtension off, a name typed without an extension is not completed with
                // the filter's extension.
                oFileDialog.AddExtension     = false;
                // If the localized filter string cannot be read or is rejected by the dialog, the
                // exception is swallowed and the dialog opens without a filter.
                try
                {
                    oFileDialog.Filter = Localization.GetString("FileFilterAVEAVK");
                }
                catch ( Exception )
                {
                }

                // Display the dialog
                if ( oFileDialog.ShowDialog(this) != DialogResult.OK )
                {
                    // Cancel leaves the saved directory untouched and opens nothing.
                    return;
                }

                // Save the new directory if the user opened a file
                String sFile     = oFileDialog.FileName;
                // Only the folder is stored, so the next dialog starts where this file was picked.
                // For example, picking D:\clips\a.ave stores D:\clips.
                String sFileDir = System.IO.Path.GetDirectoryName(sFile);
                RegistryHelper.SetRegistryValue(RegistryHelper.s_lastExportImportPath,sFileDir);
                OpenFile_(sFile);
            }
        }

        //**********************************************************************
        public event VoidHandler OpenDataStoreChanged;
        //**********************************************************************
        
        //**********************************************************************
        protected unsafe void raise_OpenDataStoreChanged()
        //**********************************************************************
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot turn the call into a null invocation.
            VoidHandler pHandler = OpenDataStoreChanged;
            if ( pHandler != null )
            {
                pHandler();
            }
        }

        //**********************************************************************
        public override void OnShown()
        //**********************************************************************
        {
            base.OnShown();

            // After the base has run, a file named at start-up is opened directly; without one,
            // the user is asked to pick a file.
            String sInitialFile = GuiManager.Instance.InitialFile;
            if ( sInitialFile == null )
            {
                RunOpenDialog();
            }
            else
            {
                OpenFile_(sInitialFile);
            }
        }
        
        //**********************************************************************
        public override unsafe bool CanCreateSecondaryViewPanels
        //**********************************************************************
        {
            get { return false; }
        }

        //**********************************************************************
        protected override MenuStrip CreateMenu_()
        //**********************************************************************
        {
            // This window itself is passed as the view window that the menu commands act on.
            return new GuiClr.Player.MainMenu( this,false ); // false -> can't close window
        }

        //**********************************************************************
        protected override GuiClr.ViewWindow.ViewWindow CreateViewWindow_()
        //**********************************************************************
        {
            return null;
        }

        //**********************************************************************
        protected override ToolStrip CreateToolbar_()
        //**********************************************************************
        {
            return new GuiClr.Player.MainToolbar( this );
        }

        //**********************************************************************
        protected override void OnDragEnter_( Object sender, DragEventArgs e )
        //**********************************************************************
        {
            // Any drag carrying files is accepted as a move; other data is left to the base
            // handler.
            if ( e.Data != null && e.Data.GetDataPresent( DataFormats.FileDrop ) )
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                base.OnDragEnter_( sender, e );
            }
        }

        //**********************************************************************
        protected override void OnDragDrop_( Object sender, DragEventArgs e )
        //**********************************************************************
        {
            if ( e.Data != null && e.Data.GetDataPresent( DataFormats.FileDrop ) )
            {
                // Only the first dropped file is opened. Extra files are ignored, and a drop
                // without a usable path does nothing.
                if ( e.Data.GetData(DataFormats.FileDrop) is string[]  sFiles &&
                     sFiles.Length > 0 && sFiles[0] != null )
                {
                    OpenFile_( sFiles[0] );
                }
            }
            else
            {
                base.OnDragDrop_( sender, e );
            }
        }

        //**********************************************************************
        protected override void CreateComponents_()
        //**********************************************************************
        {
            // The panel settings below are applied after the base has created its components.
            base.CreateComponents_();

            TimelinePanel.ZoomToDataBounds = false;
            TimelinePanel.FollowCurrentTime = false;

            DeviceTree.EntitiesToShow = GuiClr.DeviceTree.EntityTypes_t.Cameras;

            DateTimePanel.ShowRepeatButton = true;
        }

        //**********************************************************************
        private unsafe void Construct_()
        //**********************************************************************
        {
            AllowDrop           = true;
            TabControl.ShowTabListButton = false;
            m_bAllowShutdown   = true; // allow to pass back ShutdownRequested callbacks

            // The using disposes only the temporary pointer wrapper obtained from
            // ClientSystemVC.Instance; the subscription stays on the client system.
            using ( ViewControlPtr pClientSystem = ClientSystemVC.Instance )
            {
                pClientSystem.op_MemberSelection().NewServerList += OnNewServerList_;
            }

            // Store singleton TimelineVC
            using ( var pTimelineHolder = new TimelineViewHolder( new TimelineVC() ) )
            {
                // The new TimelineVC is assigned into the field's holder, and the temporary holder
                // is disposed when the using ends.
                this.m_pTimelineVC.op_Assign( pTimelineHolder );
            }
            this.m_pTimelineVC.op_MemberSelection().Initialize();
            this.m_pTimelineVC.op_MemberSelection().BoundsChanged += OnTimeBoundsChanged_;
        }

        //**********************************************************************
        private unsafe void Destruct_()
        //**********************************************************************
        {
            // Unhooks both handlers hooked in Construct_, so neither the client system nor the
            // timeline keeps calling into a disposed window.
            using ( ViewControlPtr pClientSystem = ClientSystemVC.Instance )
            {
                pClientSystem.op_MemberSelection().NewServerList -= OnNewServerList_;
            }

            this.m_pTimelineVC.op_MemberSelection().BoundsChanged -= OnTimeBoundsChanged_;

            // Shutdown is requested, with a user-request reason, only while the native application
            // is still running.
            if ( NativeModule.IsRunning( NativeModule.GetApplication() ) )
            {
                NativeModule.Shutdown( NativeModule.GetApplication(), ShutdownReason_t.UserRequest );
            }
        }

        //**********************************************************************
        private unsafe void OnTimeBoundsChanged_( SysTime* pStart, SysTime* pEnd )
        //**********************************************************************
        {
            // Both pointers must be valid; otherwise the change is ignored and the playback bounds
            // stay as they were.
            if ( ViewerUi.ObjectOps.IsValid(pStart) &&
                 ViewerUi.ObjectOps.IsValid(pEnd) )
            {
                var    pStreamGroupVC = GuiManager.Instance.GetPlaybackStreamGroupVC();
                var    startTime      = ViewerUi.DateTimeOps.SysTimeToSystemDateTime(pStart, false);
                var    endTime        = ViewerUi.DateTimeOps.SysTimeToSystemDateTime(pEnd, false);
                // The current time is also converted from pStart, so every bounds change moves
                // playback to the new start. For example, new bounds of 10:00-10:30 set the
                // current time to 10:00.
                var    currentTime    = ViewerUi.DateTimeOps.SysTimeToSystemDateTime(pStart, false);
                pStreamGroupVC.SetTimeBounds(ref startTime, ref endTime);
                pStreamGroupVC.SetCurrentTime(ref currentTime);
            }
        }

        //**********************************************************************
        private unsafe MainWindowNativeImpl* NativeImpl
        //**********************************************************************
        {
            // Returns the raw native pointer held by m_pNativeImpl; it is tied to that holder,
            // which Dispose releases.
            get { return this.m_pNativeImpl.GetRef(); }
        }

        //**********************************************************************
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool bDisposing )
        //**********************************************************************
        {
            try
            {
                // Dispose_ runs for both managed and finalizer disposal. It sits in a try so that
                // base disposal still happens if it throws.
                Dispose_();
            }
            finally
            {
                base.Dispose( bDisposing );

                // The native holders are released only during managed disposal, and only after the
                // base window has been disposed.
                if ( bDisposing )
                {
                    this.m_pNativeImpl.Dispose();
                    this.m_pTimelineVC.Dispose();
                }
            }
        }
    }

}
