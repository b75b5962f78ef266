/*
 * Shows desktop alerts through a RadDesktopAlertManager whose offset comes from the active main
 * window. The constructor subscribes to that window's state and bounds changes. Those events only
 * set a flag, and the underlying manager is rebuilt on the next ShowAlert. ShowAlert also rebuilds
 * it when the requested screen position changes. When the window is not maximized the offset
 * follows the window's own bottom-right edge; when it is maximized, it follows the monitor that
 * holds the window. Dispose removes the handlers from whichever window is active at that moment.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using GuiClr.App.Helpers;
using Telerik.Windows.Controls;

namespace GuiClr.App
{
    public class DesktopAlertManager : IAlertManager, IDisposable
    {
        public DesktopAlertManager()
        {
            var mainWindow = GuiManager.Instance.ActiveWindow;

            if (mainWindow != null)
            {
                mainWindow.WindowStateChanged += WindowChanged_;
                mainWindow.BoundsChanged += WindowChanged_;
            }
            InitializeAlertManager_();
        }

        public void ShowAlert(IAlert alert, AlertScreenPosition alertScreenPosition = AlertScreenPosition.BottomRight)
        {
            if (m_alertScreenPosition != alertScreenPosition)
            {
                m_shouldRefreshAlertPosition = true;
            }

            // Only RadDesktopAlert instances are shown. Any other IAlert is dropped and leaves the
            // stored position unchanged, so the rebuild waits for the next alert that can be
            // shown.
            if (alert is RadDesktopAlert telerikAlert)
            {
                if (m_shouldRefreshAlertPosition)
                {
                    // The position must be stored before InitializeAlertManager_ runs, because the
                    // new manager is built from m_alertScreenPosition.
                    m_alertScreenPosition = alertScreenPosition;
                    InitializeAlertManager_();
                    m_shouldRefreshAlertPosition = false;
                }

                m_alertManager.ShowAlert(telerikAlert, true);
            }
        }

        public void CloseAllAlerts()
        {
            m_alertManager.CloseAllAlerts(true);
        }

        private void InitializeAlertManager_()
        {
            var mainWindow = GuiManager.Instance.ActiveWindow;
            // With no active window, no new manager is built and the existing one is kept.
            if (mainWindow == null)
            {
                return;
            }

            // A maximized window fills its monitor, so the monitor's working area is used instead
            // of the window's own edges.
            if (mainWindow.WindowState != WindowState.Maximized)
            {
                m_alertManager = new RadDesktopAlertManager(m_alertScreenPosition, CalculateOffset_());
            }
            else
            {
                CalculateActiveMonitor_();
            }

            m_alertManager.AlertsDistance = k_alertDistance;
        }

        private void CalculateActiveMonitor_()
        {
            // Screen.FromHandle picks the monitor that holds the window's native handle, which
            // WindowInteropHelper obtains from the active window's form.
            var containingMonitor = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(GuiManager.Instance.ActiveWindow.Form).Handle);
            m_alertManager = new RadDesktopAlertManager(m_alertScreenPosition, CalculateOffset_(containingMonitor));
        }

        /// <summary>
        /// The offset is the difference between the bottom-right corners of the two working areas
        /// after DpiHelper.DeviceRectToLogical. For example, a primary area of 0,0 1920x1040 and a
        /// target at 1920,0 1920x1040 give (3840-1920, 1040-1040) = (1920, 0). The primary screen
        /// needs no shift.
        /// </summary>
        private Point CalculateOffset_(Screen targetScreen)
        {
            if (Screen.PrimaryScreen.Equals(targetScreen))
            {
                return new Point(0, 0);
            }

            var primaryLogicalWorkingArea = DpiHelper.DeviceRectToLogical(new Rect(Screen.PrimaryScreen.WorkingArea.X, Screen.PrimaryScreen.WorkingArea.Y, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height));
            var targetLogicalWorkingArea = DpiHelper.DeviceRectToLogical(new Rect(targetScreen.WorkingArea.X, targetScreen.WorkingArea.Y, targetScreen.WorkingArea.Width, targetScreen.WorkingArea.Height));

            var xOffset = targetLogicalWorkingArea.BottomRight.X - primaryLogicalWorkingArea.BottomRight.X;
            var yOffest = targetLogicalWorkingArea.BottomRight.Y - primaryLogicalWorkingArea.BottomRight.Y;

            return new Point(xOffset, yOffest);
        }

        private Point CalculateOffset_()
        {
            var workArea = SystemParameters.WorkArea;

            var mainWindow = GuiManager.Instance.ActiveWindow;

            // This reduces to the window's right edge minus the work-area width, since -(E + W -
            // 2E) = E - W. A window at Left 100 with ActualWidth 1200 on a 1920-wide work area
            // gives 1300 - 1920 = -620. The vertical offset follows the same rule using Top and
            // ActualHeight.
            var activeHorizontalEdge = mainWindow.Bounds.Left + mainWindow.UI.ActualWidth;
            var horizontalOffsetType = 2 * activeHorizontalEdge;
            var horizontalOffset = -(activeHorizontalEdge + workArea.Width - horizontalOffsetType);

            var activeVerticalEdge = mainWindow.Bounds.Top + mainWindow.UI.ActualHeight;
            var verticalOffsetType = 2 * activeVerticalEdge;
            var verticalOffset = -(activeVerticalEdge + workArea.Height - verticalOffsetType);

            return new Point(horizontalOffset, verticalOffset);
        }

        /// <summary>
        /// Only marks the position as stale; the new offset is computed on the next ShowAlert.
        /// </summary>
        private void WindowChanged_()
        {
            m_shouldRefreshAlertPosition = true;
        }

        public void Dispose()
        {
            // Unsubscribes from the window that is active at disposal time. With no GuiManager
            // instance or no window, nothing is removed.
            var mainWindow = GuiManager.Instance?.ActiveWindow;
            if (mainWindow == null)
            {
                return;
            }

            mainWindow.WindowStateChanged -= WindowChanged_;
            mainWindow.BoundsChanged -= WindowChanged_;
        }

        private RadDesktopAlertManager m_alertManager;
        private AlertScreenPosition m_alertScreenPosition;
        /// <summary>
        /// Starts true, so the first ShowAlert rebuilds the manager with the requested position and
        /// replaces the one the constructor built with the default position.
        /// </summary>
        private bool m_shouldRefreshAlertPosition = true;
        private const double k_alertDistance = 10;
    }
}
