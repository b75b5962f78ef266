/*
 * Screens raw Win32 keyboard messages for the application. ProcessKeyMessage reports user
 * activity, tracks whether Ctrl is down and raises CtrlDownChanged when that changes, merges the
 * current modifier keys into the key code, and then passes the key to HandleKeyEvent_ unless the
 * focused window handles keyboard input itself. The result of that focus check is cached per
 * focused window and key combination. Both virtual hooks return false here, so the class by itself
 * reports no key as processed.
 */
using System;
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Base.Controls;

namespace GuiClr.App
{
    /// <summary>
    /// Processes keyboard events.
    /// </summary>
    public partial class KeyboardManager : IDisposable
    {
        private bool m_bCtrlDown;
        /// <summary>
        /// Together with m_lastKeys, this is the cache key for m_bLastHwndHandlesKeyboard; the
        /// focus check runs again only when the focused window or the key combination changes.
        /// </summary>
        private unsafe HWND__* m_lastHwnd;
        private Keys m_lastKeys;
        private bool m_bLastHwndHandlesKeyboard;

        public unsafe KeyboardManager()
        {
            m_bCtrlDown                     = false;
        }

        public bool CtrlDown
        {
            get
            {
                return m_bCtrlDown;
            }
        }

        public event BoolHandler CtrlDownChanged;

        // returns true if event was processed
        public unsafe bool ProcessKeyMessage(ref Message m)
        {
            // Each key message counts as user activity, including messages that are left
            // unprocessed.
            GuiManager.Instance.UserRightsVC.NotifyUserAction();

            // Standard Win32 message ids; any other message, such as a key-up, is classified as a
            // key-up event below.
            const int WM_KEYDOWN            = 0x0100;
            const int WM_SYSKEYDOWN         = 0x0104;

            // process pseudo key
            if (m.WParam.ToInt32() == (Int32)Keys.ControlKey)
            {
                // Pressed is true only for WM_KEYDOWN; any other message carrying the Ctrl key
                // code, WM_SYSKEYDOWN included, sets it to false.
                Boolean  pPressed       = (m.Msg == WM_KEYDOWN);
                if (pPressed != m_bCtrlDown)
                {
                    m_bCtrlDown         = pPressed;

                    // Copying the delegate before the null check keeps a handler removed in
                    // between from causing a null call.
                    BoolHandler pDelegate       = CtrlDownChanged;
                    if (pDelegate != null)
                    {
                        pDelegate(pPressed);
                    }
                }
            }

            // set modifier flags
            Keys       keys             = (Keys)(Int32)m.WParam;
            // Example: pressing S while Ctrl is held yields Keys.S | Keys.Control.
            keys                        |= Control.ModifierKeys;

            HWND__*    hWnd             = Module1.GetFocus();
            if (m_lastHwnd != hWnd || m_lastKeys != keys)
            {
                m_lastHwnd                  = hWnd;
                m_lastKeys                  = keys;
                m_bLastHwndHandlesKeyboard  = FocusControlHandlesKeyboard_(hWnd, ref keys);
            }

            if (!m_bLastHwndHandlesKeyboard)
            {
                KeyEventType_t      pKeyEventType       = KeyEventType_t.up;
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                {
                    // Bit 30 of lParam holds the key's previous state: 0 means the key was up, so
                    // this is the first press, and 1 means an auto-repeat.
                    pKeyEventType       = ((0x40000000 & (Int32)m.LParam) >> 30) == 0 ? KeyEventType_t.down : KeyEventType_t.repeat;
                }

                return HandleKeyEvent_( ref keys, pKeyEventType );
            }

            // When the focused control handles the key itself, the message is not reported as
            // processed.
            return false;
        }

        /// <summary>
        /// Subclass hook: returning true marks the key as processed; keys is passed by reference so
        /// an override can change it.
        /// </summary>
        protected virtual bool HandleKeyEvent_(ref Keys keys, KeyEventType_t type)
        {
            return false;
        }

        protected virtual bool IsInViewWindow_(IntPtr hWnd)
        {
            return false;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize( this );
        }
    }
}
