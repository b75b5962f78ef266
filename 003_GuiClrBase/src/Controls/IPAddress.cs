/*
 * Turns a TextBox into an address entry control that reports focus through native edit
 * notifications. WndProc lets the base handle each message first, then reads EN_SETFOCUS and
 * EN_KILLFOCUS out of WM_COMMAND and turns them into GotFocus and LostFocus, activating the
 * control in its nearest container when it gains focus. Arrow keys are claimed as input keys,
 * default sizes come from scaled static dimensions, and the Enabled state read before handle
 * creation is applied to the native window afterwards. SetIPv4 writes an address with the
 * IPM_SETADDRESS message.
 */
using GuiClr.Base.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    public unsafe class IPAddress : System.Windows.Forms.TextBox
    {
        #region Properties

        public bool ShowEmptyAddress
        {
            get { return m_bShowEmptyAddress; }
            set { m_bShowEmptyAddress = value; }
        }

        #endregion
        #region Event Processing

        protected override unsafe void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            const int k_WM_COMMAND = 273;

            const int k_EN_SETFOCUS = 256;
            const int k_EN_KILLFOCUS = 512;

            switch ((int)m.Msg)
            {
            case k_WM_COMMAND:
                {
                    // The notification code is the high word of wParam; a wParam of 0x01000005
                    // gives 256, EN_SETFOCUS, with 5 in the low word.
                    ushort ucCode = (ushort)(m.WParam.ToInt32() >> 16);
                    switch ((int)ucCode)
                    {
                    case k_EN_SETFOCUS:
                        OnSetFocus_();
                                    break;

                    case k_EN_KILLFOCUS:
                        {
                            // LostFocus is raised only when the window from Module1.GetFocus is
                            // neither this handle nor a window whose parent is this handle, so
                            // focus moving into a direct child does not count as leaving.
                            HWND__* h = (HWND__*)this.Handle.ToPointer();
                            HWND__* h2 = Module1.GetFocus();

                            if (h2 != h && Module1.GetParent(h2) != h)
                            {
                                OnKillFocus_();
                            }
                        }
                        break;
                    }

                }
                break;
            }
        }

        /// <summary>
        /// Built from s_idealWidth and s_idealHeight, which come from ScaleX(140) and ScaleY(20);
        /// DefaultSize adds 2 pixels of width to this.
        /// </summary>
        protected override Size DefaultMinimumSize
        {
            get
            {
                return new Size((int)IPAddress.s_idealWidth, (int)IPAddress.s_idealHeight);
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                Size size = DefaultMinimumSize;
                size.Width += 2;
                return size;
            }
        }

        protected override bool IsInputKey( Keys keyData)
        {
            // Returning true for the four arrows makes the control handle them itself instead of
            // letting the form use them to move focus.
            switch ((int)keyData)
            {
            case (int)Keys.Left:
            case (int)Keys.Up:
            case (int)Keys.Right:
            case (int)Keys.Down:
                return true;

            default:
                return base.IsInputKey(keyData);
            }
        }

        protected override unsafe void OnHandleCreated(EventArgs e)
        {
            // Enabled is read before the base runs and is then applied to the native window
            // through Module1.EnableWindow, 1 for enabled and 0 for disabled.
            bool enabled = Enabled;
            base.OnHandleCreated(e);

            HWND__* h = (HWND__*)this.Handle.ToPointer();
            Module1.EnableWindow(h, enabled ? 1 : 0);
        }

        #endregion
        #region Auxiliaries

        private void Construct_()
        {
            this.Font = (Font)SystemFonts.StatusFont.Clone();
        }

        private void Destruct_()
        {
            if(m_pFont != null) { m_pFont.Dispose(); m_pFont = null; }
        }

        private unsafe void SetIPv4(Net.AddrIpV4* addrIpV4)
        {
            HWND__* h = (HWND__*)this.Handle.ToPointer();

            // k_IPM_SETADDRESS is WM_USER plus 101, that is 1125; wParam is 0 and the address
            // pointer goes as lParam through Module1.ToLParam.
            const int k_WM_USER = 1024;
            const int k_IPM_SETADDRESS = k_WM_USER + 101;

            Module1.SendMessage(h, k_IPM_SETADDRESS, 0, Module1.ToLParam(addrIpV4));
        }

        private void OnSetFocus_()
        {
            // Walks up the parents to the nearest IContainerControl and makes this its active
            // control before GotFocus is raised, so the container follows the native focus. With
            // no container ancestor, only GotFocus is raised.
            Control pParent = this.Parent;
            IContainerControl pContainer = null;
            while(pParent != null)
            {
                pContainer = pParent as IContainerControl;
                if(pContainer != null)
                {
                    break;
                }

                pParent = pParent.Parent;
            }

            if(pContainer != null)
            {
                pContainer.ActivateControl(this);
            }

            OnGotFocus(EventArgs.Empty);
        }

        private void OnKillFocus_()
        {
            OnLostFocus(EventArgs.Empty);
        }

        #endregion
        #region Members

        private Font m_pFont;
        private bool m_bShowEmptyAddress;

        /// <summary>
        /// Computed once when the type is initialised; because these fields are public and
        /// writable, later changes alter what DefaultMinimumSize and DefaultSize return.
        /// </summary>
        public static uint s_idealWidth = (uint)GuiClr.Layout.ScaleX(140);
        public static uint s_idealHeight = (uint)GuiClr.Layout.ScaleY(20);

        private static bool s_bInitialized;

        #endregion
        #region Dispose

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both paths run Destruct_ and then the base disposal, which still runs if Destruct_
            // throws.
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

        #endregion

        /// <summary>
        /// ShowEmptyAddress starts as true. If Construct_ throws, the base is disposed before the
        /// exception leaves the constructor.
        /// </summary>
        public IPAddress() : base()
        {
            m_bShowEmptyAddress = true;

            bool bConstructed = false;

            try
            {
                Construct_();
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
