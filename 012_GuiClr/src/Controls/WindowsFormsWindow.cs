/*
 * WPF window that presents a WinForms-style surface. Its content is a Panel inside a
 * WindowsFormsHost, and members named like those of Form map onto WPF equivalents. WPF loading,
 * resizing, closing and closed events are forwarded to overridable Form-style hooks. Enter and
 * Escape, or clicks on the assigned buttons, act on the button's DialogResult to set the WPF
 * DialogResult and close the window. Disposal closes the window and disposes the host, and flags
 * keep closing and disposing from re-entering each other.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using GuiClr.Behaviours;
using GuiClr.Utils;

namespace GuiClr.Controls
{
    /// <summary>
    /// This is a wrapper to use if you want to use a windows.forms control inside a wpf.window .
    /// You have to reedit all part of the windows.forms code that uses the winform class (that it will
    /// be no more a winform but a system.windows.window ) and then it will work ( as far it can be possible )
    /// </summary>
    public class WindowsFormsWindow : Window, IDisposable
    {
        //------------------------------------------------------------------
        #region Construction

        public WindowsFormsWindow()
        {
            // The window sizes itself to the host, whose size ClientSize fixes by setting equal
            // minimum and maximum values.
            SizeToContent = SizeToContent.WidthAndHeight;

            // The host is the window's single content, and the panel is its only WinForms child.
            // Controls adds to that panel.
            AddChild(m_host);
            m_host.Child = m_panel;

            m_panel.Paint += OnPanelPaint_;

            ShowInTaskbar = false;
            // FindResource throws when the WinFormWindowStyle key cannot be resolved from this
            // window's or the application's resources.
            Style = (Style)FindResource("WinFormWindowStyle");
            DialogManager.CenterWindowOnOwner(this, true);

            // We need to pass the side events from the WPF lib to the WinForms and this allows it to work
            Loaded += (e, s) =>
            {
                // Loaded stands in for Form's Shown event, so OnShown runs each time Loaded fires.
                OnShown_();
            };
        }

        #endregion // Construction

        //------------------------------------------------------------------
        #region IDisposable Support

        public virtual void Dispose()
        {
            // The flag makes repeated calls do nothing.
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        protected virtual void Dispose(bool bDisposing)
        {
            // m_bDisposed is set before Close so that OnClosing reports ApplicationExitCall and
            // OnClosed does not call Dispose a second time.
            if (bDisposing && !m_bDisposed)
            {
                m_bDisposed = true;
                // Close runs OnClosing and OnClosed before the host is disposed.
                Close();
                m_host.Dispose();
            }
        }

        #endregion // IDisposable Support

        //------------------------------------------------------------------
        #region Methods

        public bool? ShowDialog()
        {
            // Marking the window modal stops OnClosed from disposing it, so the caller owns
            // disposal. It also lets button actions set the WPF DialogResult.
            m_bModal = true;

            // Using this piece of code will allow you to give a modal dialog the very easy way to set
            // up the child
            var wih = new System.Windows.Interop.WindowInteropHelper(this);
            var hParent = wih.Owner;
            // An owner is looked for only when none is set or the current one is hidden. The
            // active Win32 window is tried first, then DialogManager.ActiveWindow. If both give
            // zero, the dialog is shown without an owner.
            if (hParent == IntPtr.Zero || !Win32.User32.IsWindowVisible(hParent))
            {
                hParent = Win32.User32.GetActiveWindow();
                if (hParent == IntPtr.Zero)
                {
                    hParent = DialogManager.ActiveWindow;
                }
                if (hParent != IntPtr.Zero)
                {
                    wih.Owner = hParent;
                }
            }

            // This blocks until the window closes. It returns the DialogResult set by a button
            // action, or false if the window closed without one.
            return base.ShowDialog();
        }

        #endregion // Methods

        //------------------------------------------------------------------
        #region Properties

        public System.Drawing.Size ClientSize
        {
            // This reads the panel's WinForms size, while the setter also pins the host.
            get => m_panel.Size;
            set
            {
                // Equal minimum and maximum values pin the host to one size, and SizeToContent
                // makes the window follow it.
                m_host.MinWidth = GeometryOps.DeScaleX(value.Width);
                m_host.MaxWidth = GeometryOps.DeScaleX(value.Width);
                m_host.MinHeight = GeometryOps.DeScaleX(value.Height);
                m_host.MaxHeight = GeometryOps.DeScaleX(value.Height);
                m_panel.Size = value;
            }
        }

        public Control.ControlCollection Controls => m_panel.Controls;

        public bool Visible => IsVisible;

        public void Show(IWin32Window parent)
        {
            var wih = new System.Windows.Interop.WindowInteropHelper(this);
            // This only sets the native owner from the parent's handle, and the window is shown
            // modeless. A null parent throws here.
            wih.Owner = parent.Handle;
            Show();
        }

        private void OnShown_()
        {
            OnShown(EventArgs.Empty);
        }

        protected virtual void OnShown(EventArgs e)
        {
            ;
        }

        public FormBorderStyle FormBorderStyle
        {
            set
            {
                // Only these values are mapped. Any other FormBorderStyle leaves ResizeMode
                // unchanged.
                switch (value)
                {
                    case FormBorderStyle.None:
                    case FormBorderStyle.FixedSingle:
                    case FormBorderStyle.Fixed3D:
                    case FormBorderStyle.FixedDialog:
                    case FormBorderStyle.FixedToolWindow:
                        ResizeMode = ResizeMode.NoResize;
                        break;
                    case FormBorderStyle.Sizable:
                    case FormBorderStyle.SizableToolWindow:
                        ResizeMode = ResizeMode.CanResize;
                        break;
                }
            }
        }

        public bool ControlBox
        {
            // The control, minimise and maximise boxes are set through WindowBehaviours attached
            // properties instead of through Form flags.
            set => WindowBehaviours.SetCanClose(this, value);
        }

        public bool MinimizeBox
        {
            set => WindowBehaviours.SetCanMinimize(this, value);
        }

        public bool MaximizeBox
        {
            set => WindowBehaviours.SetCanMaximize(this, value);
        }

        public string Text
        {
            get => Title;
            set => Title = value;
        }

        public IButtonControl AcceptButton
        {
            set
            {
                // NotifyDefault(true) lets the button draw itself as the default button. The Enter
                // key itself is handled in OnKeyDown.
                value.NotifyDefault(true);
                SetHandler_(value);
                // Only the most recently assigned accept button answers the Enter key.
                m_acceptButton = value;
            }
        }

        public IButtonControl CancelButton
        {
            set
            {
                // Unlike the accept button, no default-button look is requested.
                SetHandler_(value);
                m_cancelButton = value;
            }
        }

        private void SetHandler_(IButtonControl button)
        {
            // Only buttons that are WinForms Controls get a click hook. Other IButtonControl types
            // react only to Enter or Escape.
            if (button is System.Windows.Forms.Control)
            {
                ((System.Windows.Forms.Control)button).Click += (e, s) =>
                    {
                        // The click has already happened, so PerformClick is skipped and only the
                        // DialogResult is acted on.
                        DoButtonAction_(button, false);
                    };
            }
        }

        #endregion // Properties

        //------------------------------------------------------------------
        #region Event handlers

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // The Form-style OnSizeChanged hook runs after every WPF render size change.
            OnSizeChanged(EventArgs.Empty);
        }

        protected virtual void OnSizeChanged(EventArgs e)
        {
            ;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // WPF gives no close reason, so the hook always receives CloseReason.None.
            OnFormClosed(new FormClosedEventArgs(CloseReason.None));
            // If the window was being disposed, it can end in a loop since the child Form will attempt to close the
            // window it's in. To avoid this, we look if the dispose was called on this object first
            if (!m_bDisposed && !m_bModal)
            {
                Dispose();
            }
        }

        protected virtual void OnFormClosed(FormClosedEventArgs e)
        {
            ;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // ApplicationExitCall tells the hook that Dispose started this close. Cancel flows
            // back from the Form arguments to WPF.
            var args = new FormClosingEventArgs(m_bDisposed ? CloseReason.ApplicationExitCall : CloseReason.None, false);
            OnFormClosing(args);
            e.Cancel = args.Cancel;
        }

        protected virtual void OnFormClosing(FormClosingEventArgs e)
        {
            ;
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.Key)
            {
                case Key.Return:
                    // Enter and Escape call PerformClick, so the button's own Click handlers run
                    // first.
                    DoButtonAction_(m_acceptButton, true);
                    break;
                case Key.Escape:
                    DoButtonAction_(m_cancelButton, true);
                    break;
            }
        }

        private void DoButtonAction_(IButtonControl button, bool bPerformClick)
        {
            // A null button is ignored, so these keys do nothing until AcceptButton or
            // CancelButton is set.
            if (button == null || !m_bProcessAction)
            {
                return;
            }
 
            // The flag is cleared before PerformClick because, for a Control button, the click
            // hook re-enters this method. The inner call then returns at once, leaving only this
            // outer call to close the window.
            m_bProcessAction = false;
            if (bPerformClick)
            {
                button.PerformClick();
            }
 
            // Any other result, such as None or Retry, leaves the window open.
            switch (button.DialogResult)
            {
                case System.Windows.Forms.DialogResult.Cancel:
                case System.Windows.Forms.DialogResult.Abort:
                case System.Windows.Forms.DialogResult.Ignore:
                case System.Windows.Forms.DialogResult.No:
                    // WPF only allows DialogResult on a window shown with ShowDialog, so a
                    // modeless window just closes.
                    if (m_bModal)
                    {
                        DialogResult = false;
                    }
                    Close();
                    break;
                case System.Windows.Forms.DialogResult.OK:
                case System.Windows.Forms.DialogResult.Yes:
                    if (m_bModal)
                    {
                        DialogResult = true;
                    }
                    Close();
                    break;
            }
            // The flag is restored so that later key presses work if the window stays open, for
            // example after a closing hook cancels.
            m_bProcessAction = true;
        }

        private void OnPanelPaint_(object sender, PaintEventArgs e)
        {
            // Paint events from the panel reach the OnPaint hook, and Invalidate below is what
            // requests a repaint.
            OnPaint(e);
        }

        protected virtual void OnPaint(PaintEventArgs e)
        {
            ;
        }

        #endregion // Event handlers

        //------------------------------------------------------------------
        #region Methods

        public void Invalidate()
        {
            m_panel.Invalidate();
        }

        #endregion // Methods

        //------------------------------------------------------------------
        #region Data members

        private readonly WindowsFormsHost m_host = new WindowsFormsHost();
        private readonly Panel m_panel = new Panel();
        /// <summary>
        /// Set by ShowDialog and never cleared.
        /// </summary>
        private bool m_bModal;
        private bool m_bDisposed;
        /// <summary>
        /// Keeps DoButtonAction_ from acting twice when PerformClick re-enters it through the click
        /// hook.
        /// </summary>
        bool m_bProcessAction = true;
        IButtonControl m_acceptButton;
        IButtonControl m_cancelButton;

        #endregion // Data members
    }
}
