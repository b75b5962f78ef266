/*
 * Two IWin32Window adapters that hand WinForms code a native handle: one built from a raw window
 * handle, the other from a WPF element's hosting Window.
 */
using System.CodeDom.Compiler;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;

namespace GuiClr.Controls {
    public class HwndWin32Window : System.Windows.Forms.IWin32Window {
        private IntPtr m_hwnd;

        public HwndWin32Window(IntPtr hwnd) {
            // Resolves to the root ancestor, so Handle is the top-level window that contains hwnd,
            // not hwnd itself.
            m_hwnd = GuiClr.Win32.User32.GetAncestor(hwnd, GuiClr.Win32.GA.ROOT);
        }

        public IntPtr Handle {
            get { return m_hwnd; }
        }
    }

    public class WpfWin32Window : System.Windows.Forms.IWin32Window {
        private FrameworkElement m_element;
        private IntPtr m_handle;

        public WpfWin32Window(FrameworkElement element) {
            m_element = element;
        }

        public IntPtr Handle {
            get {
                // The handle is looked up lazily and cached once it is non-zero. While the element
                // has no Window, or the Window's handle is not yet created, zero is returned and
                // the lookup is retried on the next read.
                if (m_handle == IntPtr.Zero) {
                    Window window = Window.GetWindow(m_element);
                    if (window != null) {
                        WindowInteropHelper helper = new WindowInteropHelper(window);
                        m_handle = helper.Handle;
                    }
                }

                return m_handle;
            }
        }
    }
}
