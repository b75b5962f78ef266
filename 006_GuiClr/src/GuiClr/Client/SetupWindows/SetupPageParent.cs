/*
 * Hosts a SetupPage in a form and resizes the form to the union of the page's child control bounds
 * whenever the page reports a bounds change. It tells the page when the form is first shown. On
 * disposal it stops and detaches the saving and loading timers and the page's event handlers,
 * disposes the page, and then disposes the timers.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The base class for a setup window.
    /// </summary>
    public partial class SetupPageParent : System.Windows.Forms.Form
    {
        #region IDisposable

        /// <summary>
        /// The disposing path runs Destruct_, the base form and then the two timers through nested
        /// finally blocks, so each step runs even if an earlier one throws. The finalizer path
        /// still calls Destruct_ before the base.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_loadingTimer.Dispose();
                        }
                        finally
                        {
                            m_savingTimer.Dispose();
                        }
                    }
                }
                return;
            }
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        #endregion IDisposable

        #region Public Methods

        public SetupPage GetSetupPage()
        {
            return m_pSetupPage;
        }

        #endregion Public Methods

        #region Window Overrides

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            m_pSetupPage.Shown();
        }

        #endregion Window Overrides

        #region Private Methods

        private void Destruct_()
        {
            // The IsDisposed check turns a call on an already disposed form into a no-op. The
            // timers are disabled and unhooked before the page is disposed, so a tick after this
            // point no longer calls the handlers.
            if (!this.IsDisposed)
            {
                m_savingTimer.Enabled = false;
                m_savingTimer.Tick -= new System.EventHandler(OnSavingTimerTick_);

                m_loadingTimer.Enabled = false;
                m_loadingTimer.Tick -= new System.EventHandler(OnLoadingTimerTick_);

                m_pSetupPage.SetupPageStateChange -= new SetupPageStateHandler(OnPageStateChanged_);
                m_pSetupPage.ControlBoundsChanged -= new VoidHandler(OnControlBoundsChanged_);
                if (null != m_pSetupPage)
                {
                    m_pSetupPage.Dispose();
                    m_pSetupPage = null;
                }
            }
        }

        private void OnSetupPageClose_()
        {
            Close();
        }

        /// <summary>
        /// Example: children whose union reaches right 400 and bottom 300, with m_pageOuterBuffer
        /// 8, give a client width of 416. The height adds twice the command outer buffer and
        /// m_setupPageOffset.
        /// </summary>
        private void OnControlBoundsChanged_()
        {
            Rectangle controlBounds = GetControlBounds_(m_pSetupPage);
            ClientSize = new Size(
                controlBounds.Right + m_pageOuterBuffer * 2,
                controlBounds.Bottom + GuiClr.Layout.s_commandControlOuterBuffer * 2 + m_setupPageOffset);
            m_pSetupPage.ClientSize = controlBounds.Size;
        }

        /// <summary>
        /// Returns the union of all child bounds together with the origin, since it starts from an
        /// empty rectangle at (0, 0); with no children the result is empty. The enumerator is
        /// disposed by hand when it implements IDisposable, as foreach would do.
        /// </summary>
        private Rectangle GetControlBounds_(Control pControl)
        {
            Rectangle bounds = new Rectangle(0, 0, 0, 0);
            IEnumerator enumerator = pControl.Controls.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Rectangle controlBounds = ((Control)enumerator.Current).Bounds;

                    bounds = Rectangle.Union(bounds, controlBounds);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            return bounds;
        }

        #endregion Private Methods

        #region Private Members

        private Panel m_pMissingLockLabel;
        private readonly System.Windows.Forms.Timer m_savingTimer;
        private SpinnerLabel m_pSavingLabel;
        private readonly System.Windows.Forms.Timer m_loadingTimer;
        private SpinnerLabel m_pLoadingLabel;
        private CmnClient.SetupPageState_t m_pageState;
        private SetupPage m_pSetupPage;
        private int m_setupPageOffset;

        #endregion Private Members
    }

} // namespace GuiClr.Client.SetupWindows
