/*
 * Creates the alert announcing a live snapshot. Its command moves focus back to the tab panel
 * given to the constructor by making it the active window's focused panel.
 */
using EagleClr;
using GuiClr.Res;
using GuiClr.App;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Commands;
using Image = System.Windows.Controls.Image;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Alerts
{
    public class LiveSnapshotCreatedAlert : Telerik.Windows.Controls.RadDesktopAlert, IAlert
    {
        private readonly ITabPanel m_tabPanel;

        public LiveSnapshotCreatedAlert(ITabPanel tabPanel) : this()
        {
            m_tabPanel = tabPanel;

            Header = Localization.GetString("LiveSnapshotAlertHeader");
            Content = Localization.GetString("LiveSnapshotAlertContent");
        }

        protected LiveSnapshotCreatedAlert()
        {
            Style = TryFindResource("ExportAlertStyle") as Style;
            Icon = new Image { Source = ResourceLoader.GetImageSource("OKLarge") };
            Command = new DelegateCommand(OpenLiveSnapshotTab_);
        }

        private void OpenLiveSnapshotTab_()
        {
            // An alert built with a null panel has nothing to focus, so invoking its command does
            // nothing.
            if (m_tabPanel == null)
                return;

            GuiManager.Instance.ActiveWindow.FocusedPanel = m_tabPanel;
        }
    }
}
