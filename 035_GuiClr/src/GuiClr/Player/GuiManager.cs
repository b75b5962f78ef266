/*
 * A player-specific GUI manager, kept as one lazily created instance. Initialization runs the base
 * setup first and stops there if the base returns a negative code. After that it makes the
 * playback stream group return to the start at the end and subscribes OnNewServerList_ to the
 * shared ClientSystemVC's NewServerList. Shutdown removes that subscription before the base
 * shutdown. It also creates the main window, keeps it as the MainWindow property, and supplies the
 * help file name.
 */
using System.Collections.Concurrent;
using System.ComponentModel.Design;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Properties;
using GuiClr.ViewWindow;
using GuiClr.Client.ViewControls;
using ViewerUi;

namespace GuiClr.Player
{
    public partial class GuiManager
        : GuiClr.ViewWindow.GuiManager
    {
        /// <summary>
        /// The instance is created on first access and cleared again by Destruct_.
        /// </summary>
        public static GuiManager Instance
        {
            get
            {
                if (ms_pInstance == null)
                {
                    ms_pInstance = new GuiManager();
                }

                return ms_pInstance;
            }
        }
        private static GuiManager ms_pInstance = null;

        public string InitialFile
        {
            get
            {
                return m_pInitialFile;
            }
            set
            {
                m_pInitialFile = value;
            }
        }
        private string m_pInitialFile = null;

        public event VoidHandler OpenDataStoreChanged;

        protected void raise_OpenDataStoreChanged()
        {
            VoidHandler temp = OpenDataStoreChanged;
            if (temp != null)
            {
                temp();
            }
        }

        virtual public MainWindow MainWindow
        {
            get
            {
                return m_pMainWindow;
            }
        }

        unsafe protected override int OnInitialize_()
        {
            ViewControlPtr pVC = null;

            int iRetCode = base.OnInitialize_();
            // A negative code from the base is returned as is, so neither the playback setting nor
            // the subscription happens.
            if ((iRetCode < 0))
            {
                return iRetCode;
            }

            GetPlaybackStreamGroupVC().SetReturnToStartOnEnd(true);

            // This call may create the shared control. The handle is disposed in finally only to
            // drop its reference; the subscription stays on the shared instance.
            ClientSystemVC.get_Instance(ref pVC);
            try
            {
                pVC.op_MemberSelection().NewServerList += OnNewServerList_;
            }
            finally
            {
                pVC.Dispose();
            }

            return 0;
        }

        unsafe protected override void OnShutdown_()
        {
            ViewControlPtr pVC = null;

            ClientSystemVC.get_Instance(ref pVC);
            try
            {
                // Passing the same method group removes the handler added in OnInitialize_. This
                // runs before base.OnShutdown_.
                pVC.op_MemberSelection().NewServerList -= OnNewServerList_;
            }
            finally
            {
                pVC.Dispose();
            }

            base.OnShutdown_();
        }

        /// <summary>
        /// Keeping the derived window lets the MainWindow property return the player MainWindow
        /// type.
        /// </summary>
        protected override GuiClr.ViewWindow.MainWindow CreateMainWindow_()
        {
            MainWindow pWindow = new MainWindow();
            m_pMainWindow = pWindow;
            return pWindow;
        }

        MainWindow m_pMainWindow;
        unsafe private GuiManagerNativeImpl* m_pNativeImpl;

        override protected string HelpFile_
        {
            get
            {
                return "ControlCenterPlayerHelp";
            }
        }

        private void Destruct_()
        {
            ms_pInstance = null;
        }

        /// <summary>
        /// Only the finalizer path calls Destruct_ to clear the static instance. The disposing path
        /// calls dsu and then the base.
        /// </summary>
        protected override void Dispose(bool bDispose)
        {
            if (bDispose)
            {
                try
                {
                    dsu();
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
