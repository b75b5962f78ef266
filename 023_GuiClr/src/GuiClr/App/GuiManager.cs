/*
 * Central GUI coordinator reached through the static Instance. It holds the view controllers for
 * live, playback and export stream groups, user rights and the system, each wrapped in an
 * Owl.VarController. It also holds the selection, keyboard and state managers. As an application
 * message filter it inspects window messages before dispatch. It notes mouse input, routes wheel
 * messages to the registered handler logic and lets the KeyboardManager consume key messages. It
 * blocks the screensaver while any stream group is active. Dispose releases the timer, the
 * controllers and the native implementation, and clears the static instance.
 */
using Eagle;
using GuiClr.App;
using Owl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.App
{
    public abstract partial class GuiManager : IMessageFilter, IDisposable
    {
        protected GuiManager() {}

        /// <summary>
        /// Returns whatever ms_pInstance holds; both Dispose paths set it to null, so callers may
        /// get null after disposal.
        /// </summary>
        public static GuiManager Instance
        {
            get { return ms_pInstance; }
        }


        #region -------------------- IMPLEMENTATION --------------------

        /// <summary>
        /// A second call returns 0 without work while m_bInitialized is set; otherwise the result
        /// is whatever OnInitialize_ returns.
        /// </summary>
        public int Initialize()
        {
            if (m_bInitialized)
            {
                return 0;
            }

            return OnInitialize_();
        }

        /// <summary>
        /// Asks the system view controller to shut the GUI down and always reports 0, whatever that
        /// call does.
        /// </summary>
        public int ShutdownApp()
        {
            m_pSystemVC.op_MemberSelection().DoShutdownGui();
            return 0;
        }

        public static bool IsRunning()
        {
            return s_bRunning;
        }

        public StreamGroupVC GetLiveStreamGroupVC()
        {
            return m_pLiveStreamGroupVC.Get();
        }

        public StreamGroupVC GetPlaybackStreamGroupVC()
        {
            return m_pPlaybackStreamGroupVC.Get();
        }

        public StreamGroupVC GetExportStreamGroupVC()
        {
            return m_pExportStreamGroupVC.Get();
        }

        public UserRightsVC UserRightsVC
        {
            get { return m_pUserRightsVC.Get(); }
        }

        public SystemVC SystemVC
        {
            get { return m_pSystemVC.Get(); }
        }

        public StateManager GetStateManager()
        {
            // The field is read once into a local so the null check and the return see the same
            // value; callers get an exception, never null.
            StateManager pStateManager = m_pStateManager;
            if (pStateManager is null)
            {
                throw new Exception("NULL StateManager");
            }

            return pStateManager;
        }

        public SelectionManager SelectionManager
        {
            get { return m_pSelectionManager; }
        }

        public KeyboardManager KeyboardManager
        {
            get { return m_pKeyboardManager; }
        }

        /// <summary>
        /// True only when every bit of cap is set in m_caps. For example, with m_caps 0b0110, cap
        /// 0b0010 gives 0b0010 == cap and returns true, while cap 0b0011 gives 0b0010 and returns
        /// false. A cap of zero always returns true.
        /// </summary>
        public virtual bool HasCap(AppCaps_t cap)
        {
            return ( m_caps & cap ) == cap;
        }

        public virtual void DoSetup() {}
        public virtual void EditSites() {}
        public virtual bool EditEmptySites() { return false; }
        public virtual void SetArmed(EmptyChildPanel pPanel, bool bArmed) {}

        /// <summary>
        /// Default count of view layouts; subclasses can override it.
        /// </summary>
        public virtual uint NumViewLayouts { get { return 10; } }

        #region Mouse Wheel Capture Support
        /// <summary>
        /// The list accepts duplicates, and List.Remove drops only the first match, so a control
        /// added twice must be removed twice.
        /// </summary>
        public void AddMouseWheelHandler(Control pControl)
        {
            m_mouseWheelHandlers.Add(pControl);
        }

        public void RemoveMouseWheelHandler(Control pControl)
        {
            m_mouseWheelHandlers.Remove(pControl);
        }
        #endregion Mouse Wheel Capture Support

        public virtual bool IsThrashing { get { return false; } }

        #endregion -------------------- IMPLEMENTATION --------------------

        public event VoidHandler OnShutdown;

        #region Delegate Event Raising Methods
        protected void raise_OnShutdown()
        {
            // Copies the delegate to a local so a handler removed between the null check and the
            // call cannot cause a null invocation.
            var OnShutdown_ = OnShutdown;
            if (OnShutdown_ != null)
            {
                OnShutdown_();
            }
        }
        #endregion



        #region -------------------- IMessageFilter --------------------

        /// <summary>
        /// Returning true stops the message from being dispatched; returning false lets it through
        /// unchanged. Button messages only set m_bMouseInput and still pass on.
        /// </summary>
        public virtual bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                case WM_LBUTTONUP:
                case WM_RBUTTONDOWN:
                case WM_RBUTTONUP:
                case WM_MBUTTONDOWN:
                case WM_MBUTTONUP:
                    m_bMouseInput = true;
                    break;
                case WM_MOUSEWHEEL:
                    {
                        m_bMouseInput = true;
                        // Whether the wheel message is swallowed depends entirely on
                        // HandleMouseWheelMessage_.
                        return HandleMouseWheelMessage_(ref m);
                    }
                case WM_KEYDOWN:
                case WM_KEYUP:
                case WM_SYSKEYDOWN:
                case WM_SYSKEYUP:
                    // A key message is swallowed, with Result set to 1, only when the
                    // KeyboardManager reports that it handled it; otherwise it falls through to
                    // normal dispatch.
                    if (m_pKeyboardManager.ProcessKeyMessage(ref m))
                    {
                        m.Result = new IntPtr(1);
                        return true;
                    }
                    break;
                case WM_SYSCOMMAND:
                    {
                        IntPtr wParam = m.WParam;
                        // Swallowing SC_SCREENSAVE stops Windows from starting the screensaver.
                        // This happens only while at least one of the live, playback or export
                        // stream groups reports itself active.
                        if (wParam.ToInt32() == SC_SCREENSAVE)
                        {
                            if (m_pLiveStreamGroupVC.op_MemberSelection().IsActive() || m_pPlaybackStreamGroupVC.op_MemberSelection().IsActive() ||
                                    m_pExportStreamGroupVC.op_MemberSelection().IsActive())
                            {
                                m.Result = new IntPtr(1);
                                return true;
                            }
                        }
                        break;
                    }
            }

            return false;
        }

        #endregion

        public unsafe CmnClient.Models.ModelManagerInf* ModelManagerInf()
        {
            // Returns a raw native pointer obtained through the native implementation; the caller
            // must not outlive that object.
            return Globals.GetModelManagerInf(m_pNativeImpl.op_MemberSelection());
        }


        #region Virtual Methods
        protected virtual void RunModal_()
        {
        }

        protected virtual void OnShutdown_()
        {
            // Removes this filter so the message loop stops calling PreFilterMessage after
            // shutdown.
            Application.RemoveMessageFilter(this);
        }

        protected virtual void DoCreateMainWindow_()
        {
        }

        protected virtual SelectionManager CreateSelectionManager_() { return new SelectionManager(); }
        protected virtual KeyboardManager CreateKeyboardManager_() { return new KeyboardManager(); }

        protected virtual bool AutoCreateMainWindow { get { return true; } }
        protected virtual bool TopLevelMainWindow { get { return true; } }

        protected virtual string HelpFile_ { get { return "ControlCenterClientHelp"; } }
        #endregion 

        #region Private Methods
        private void Destruct_()
        {
        }
        #endregion 

        #region Dispose Support
        /// <summary>
        /// On the disposing path the static instance is cleared first. The timer, then the system,
        /// user-rights, export, playback and live controllers are disposed, with the native
        /// implementation last. The finalizer path only clears the static instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // free managed
                    ms_pInstance = null;
                }
                finally
                {
                    try
                    {
                        m_secondTimer.Dispose();
                        m_pSystemVC.Dispose();
                        m_pUserRightsVC.Dispose();
                        m_pExportStreamGroupVC.Dispose();
                        m_pPlaybackStreamGroupVC.Dispose();
                        m_pLiveStreamGroupVC.Dispose();
                        m_pNativeImpl.Dispose();
                    }
                    finally
                    {}
                }
            }
            else
            {
                // free unmanaged
                ms_pInstance = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization because Dispose(true) has already done the cleanup.
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Fields
        public abstract ViewWindow MainViewWindow { get; }
        public abstract List<ViewWindow> ViewWindows { get; }
        #endregion Fields

        #region Private Fields

        /// <summary>
        /// Standard Win32 message and system-command codes compared against Message.Msg and WParam
        /// in PreFilterMessage.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_MBUTTONUP = 0x0208;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int SC_SCREENSAVE = 0xF140;

        /// <summary>
        /// Process-wide flag reported by IsRunning.
        /// </summary>
        private static bool s_bRunning = false;
        private static GuiManager ms_pInstance;

        private readonly Owl.NullMarshaler m_pNativeImpl;
        private readonly Owl.VarController<StreamGroupVC> m_pLiveStreamGroupVC;
        private readonly Owl.VarController<StreamGroupVC> m_pPlaybackStreamGroupVC;
        private readonly Owl.VarController<StreamGroupVC> m_pExportStreamGroupVC;
        private readonly Owl.VarController<UserRightsVC> m_pUserRightsVC;
        private readonly Owl.VarController<SystemVC> m_pSystemVC;

        private AppCaps_t m_caps;

        private StateManager m_pStateManager;
        private SelectionManager m_pSelectionManager;
        private KeyboardManager m_pKeyboardManager;

        /// <summary>
        /// Controls registered for mouse-wheel capture through AddMouseWheelHandler and
        /// RemoveMouseWheelHandler.
        /// </summary>
        private readonly List<Control> m_mouseWheelHandlers = new List<Control>();


        /// <summary>
        /// Disposed first in Dispose(true).
        /// </summary>
        private readonly Timer m_secondTimer;

        /// <summary>
        /// When set, Initialize returns 0 at once.
        /// </summary>
        private bool m_bInitialized;
        /// <summary>
        /// Set by PreFilterMessage on any mouse button or wheel message.
        /// </summary>
        private bool m_bMouseInput;

        private Point m_lastMouseLocation;
        private unsafe HWND__* m_lastFocusedHwnd;
        private bool m_bLastFocusedHwndInProcess;
        private uint m_processId;

        #endregion
    }
}
