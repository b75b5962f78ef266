using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The top-level window that hosts a view window: it shows the view window's UI and passes
    /// its requests, state and bounds both ways. ViewForm and the Virtual Matrix form derive from
    /// it.
    /// </summary>
    public class Form : Window
    {
        private IViewWindow m_viewWindow;
        private IntPtr m_hwnd;
        private WindowState m_restoreState = WindowState.Normal;

        public IViewWindow ViewWindow
        {
            get { return m_viewWindow; }
        }

        public void Initialize(IViewWindow window)
        {
            m_viewWindow = window;
            DataContext = window;
            SetBinding(TitleProperty, new Binding("Title"));
            Content = window.UI;
            window.Form = this;

            if (!window.Bounds.IsEmpty && window.Bounds.Width > 0)
            {
                OnViewWindowBoundsChanged_();
            }
            WindowState = window.WindowState;

            window.RequestClose += Close;
            window.RequestActivate += OnRequestActivate_;
            window.WindowStateChanged += OnViewWindowStateChanged_;
            window.BoundsChanged += OnViewWindowBoundsChanged_;
            window.FullScreenChanged += OnFullScreenChanged_;

            SourceInitialized += OnSourceInitialized_;
            Activated += OnActivated_;
            Closing += OnClosing_;
            Closed += OnClosed_;
            StateChanged += OnStateChanged_;
            LocationChanged += OnBoundsChanged_;
            SizeChanged += OnBoundsChanged_;
        }

        /// <summary>
        /// The input manager only handles messages of registered view window handles.
        /// </summary>
        private void OnSourceInitialized_(object sender, EventArgs e)
        {
            m_hwnd = new WindowInteropHelper(this).Handle;
            GuiManager.Instance.SetViewWindowHwnd(m_hwnd, true);
        }

        private void OnActivated_(object sender, EventArgs e)
        {
            m_viewWindow.Activate();
        }

        private void OnRequestActivate_(IViewWindow window)
        {
            if (!IsVisible)
            {
                Show();
            }
            if (WindowState == WindowState.Minimized)
            {
                WindowState = m_restoreState;
            }
            Activate();
        }

        /// <summary>
        /// The view window may refuse, e.g. when the last window's shutdown query is cancelled.
        /// </summary>
        private void OnClosing_(object sender, CancelEventArgs e)
        {
            if (!m_viewWindow.PreClosing())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposing the view window raises its Closed event, which the manager handles.
        /// </summary>
        private void OnClosed_(object sender, EventArgs e)
        {
            if (IntPtr.Zero != m_hwnd)
            {
                GuiManager.Instance.SetViewWindowHwnd(m_hwnd, false);
            }

            m_viewWindow.RequestClose -= Close;
            m_viewWindow.RequestActivate -= OnRequestActivate_;
            m_viewWindow.WindowStateChanged -= OnViewWindowStateChanged_;
            m_viewWindow.BoundsChanged -= OnViewWindowBoundsChanged_;
            m_viewWindow.FullScreenChanged -= OnFullScreenChanged_;
            m_viewWindow.Form = null;
            m_viewWindow.Dispose();
        }

        private void OnStateChanged_(object sender, EventArgs e)
        {
            if (WindowState != WindowState.Minimized && !m_viewWindow.FullScreen)
            {
                m_restoreState = WindowState;
            }
            m_viewWindow.WindowState = WindowState;
        }

        private void OnViewWindowStateChanged_()
        {
            WindowState = m_viewWindow.WindowState;
        }

        private void OnBoundsChanged_(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Normal)
            {
                m_viewWindow.Bounds = new Rect(Left, Top, ActualWidth, ActualHeight);
            }
        }

        private void OnViewWindowBoundsChanged_()
        {
            var bounds = m_viewWindow.Bounds;
            Left = bounds.Left;
            Top = bounds.Top;
            Width = bounds.Width;
            Height = bounds.Height;
        }

        private void OnFullScreenChanged_()
        {
            if (m_viewWindow.FullScreen)
            {
                WindowStyle = WindowStyle.None;
                WindowState = WindowState.Maximized;
            }
            else
            {
                WindowStyle = WindowStyle.SingleBorderWindow;
                WindowState = m_restoreState;
            }
        }
    }
}
