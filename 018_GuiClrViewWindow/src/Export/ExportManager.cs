/*
 * Runs the export UI of a view window. It keeps one cached export tab panel, opens the
 * clip-creation and quick-export pop-ups, and routes snapshot requests. CreateExportPanel builds
 * the panel lazily and stores it in m_exportTabPanel. The panel's Closing handler clears that
 * field, so the next request builds a new panel, and Dispose detaches the handler. Each pop-up
 * method sets up its provider's instance before passing it to the dialog service. Live snapshots
 * become background tabs announced by an alert, while recorded snapshots go to the export queue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.ViewWindow.Alerts;
using GuiClr.ViewWindow.Export.ClipCreation;
using GuiClr.ViewWindow.Export.Helpers;
using GuiClr.ViewWindow.Export.LiveSnapshot;
using GuiClr.ViewWindow.Export.QuickExport;

namespace GuiClr.ViewWindow.Export
{
    public class ExportManager : IExportManager, IDisposable
    {
        #region Data

        private readonly IAlertManager                                        m_alertManager;
        private readonly IDialogService                                       m_dialogService;
        private readonly ITabPanelFactory                                     m_tabPanelFactory;
        private readonly SingletonProvider<IClipCreation>                     m_clipCreationProvider;
        private readonly SingletonProvider<IQuickExportViewModel>             m_quickExportProvider;
        /// <summary>
        /// Null until CreateExportPanel runs, and null again after the panel closes or the manager
        /// is disposed. The public setter replaces the value without changing any Closing
        /// subscription.
        /// </summary>
        private          ITabPanel                                            m_exportTabPanel;

        #endregion

        #region Constructor

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException before any
        /// field is set. The queue is exposed through ExportQueue and is disposed together with
        /// this manager.
        /// </summary>
        public ExportManager(IAlertManager                      alertManager,
                             IDialogService                     dialogService,
                             ITabPanelFactory                   tabPanelFactory,
                             IExportQueue                       exportQueue,
                             SingletonProvider<IClipCreation>       clipCreationProvider,
                             SingletonProvider<IQuickExportViewModel> quickExportProvider)
        {
            m_alertManager = alertManager ?? throw new ArgumentNullException(nameof(alertManager));
            m_dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
            m_tabPanelFactory = tabPanelFactory ?? throw new ArgumentNullException(nameof(tabPanelFactory));
            ExportQueue = exportQueue ?? throw new ArgumentNullException(nameof(exportQueue));
            m_clipCreationProvider = clipCreationProvider ?? throw new ArgumentNullException(nameof(clipCreationProvider));
            m_quickExportProvider = quickExportProvider ?? throw new ArgumentNullException(nameof(quickExportProvider));
        }

        #endregion

        #region Public Interface

        public IExportQueue      ExportQueue       { get; }
        public ITabPanel         ExportTabPanel
        {
            get { return m_exportTabPanel; }
            set { m_exportTabPanel = value; }
        }
        /// <summary>
        /// These flags let callers check whether a pop-up exists by asking the provider's
        /// HasInstance, without reading its Instance.
        /// </summary>
        public bool              ClipCreationPopUpHasInstance { get { return m_clipCreationProvider.HasInstance; } }
        public bool              QuickExportPopUpHasInstance  { get { return m_quickExportProvider.HasInstance; } }


        public ITabPanel CreateExportPanel()
        {
            // The Closing handler is attached only when a new panel is created, so repeated calls
            // return the cached panel without adding a second subscription.
            if (m_exportTabPanel == null)
            {
                m_exportTabPanel = m_tabPanelFactory.Create();
                m_exportTabPanel.Closing += PanelClosed_;
            }

            return m_exportTabPanel;
        }

        public void FocusOnPanel()
        {
            SetFocusedPanel_(m_exportTabPanel);
        }

        public void ShowClipCreationPopUp(List<DeviceGid> devices, ActiveObjectTracker activeObjectTracker, ITabPanel tabPanel, TimeRange timeRange)
        {
            // Each call adds the devices and time range to the shared pop-up as a clip, then sets
            // its tracker and attached tab before it is shown.
            m_clipCreationProvider.Instance.AddClip(devices, timeRange);
            m_clipCreationProvider.Instance.ActiveObjectTracker = activeObjectTracker;
            m_clipCreationProvider.Instance.AttachTab(tabPanel);
            m_dialogService.ShowSingletonModeless(m_clipCreationProvider.Instance);
        }

        public void ShowQuickExportPopUp(ITabPanel tabPanel, TimeRange timeRange, DeviceGid device, ExportEntryPoint entryPoint)
        {
            // The entry point, the tab with its time range, and the device are set before
            // CreateExport, so the export is built from these values; the pop-up is shown only
            // after that.
            m_quickExportProvider.Instance.SetEntryPoint(entryPoint);
            m_quickExportProvider.Instance.AttachTab(tabPanel, timeRange);
            m_quickExportProvider.Instance.SetDevice(device);
            m_quickExportProvider.Instance.CreateExport();
            m_dialogService.ShowSingletonModeless(m_quickExportProvider.Instance);
        }

        public async Task TakeSnapshotAsync(DeviceGid device, DateTime time, bool isLive, ImageParams imageParams)
        {
            // A live request, such as isLive true, opens a LiveSnapshotTab and an alert and
            // finishes without awaiting anything. A recorded request awaits the queue's
            // AddRecordedSnapshotAsync.
            if (isLive)
            {
                var panel = CreateLiveSnapshotTabInBackground_(device, time, imageParams);
                ShowLiveSnapshotAlert_(panel);
            }
            else
            {
                await ExportQueue.AddRecordedSnapshotAsync(device, time, imageParams);
            }
        }

        #endregion

        #region Private Interface

        private ITabPanel CreateLiveSnapshotTabInBackground_(DeviceGid device, DateTime time, ImageParams imageParams)
        {
            var tab = new LiveSnapshotTab(device, time, imageParams);
            // AddPanelNoFocus adds the tab while the user's current panel keeps focus; the alert
            // is then the visible pointer to the new tab.
            GuiManager.Instance.ActiveWindow.AddPanelNoFocus(tab);
            return tab;
        }

        private void ShowLiveSnapshotAlert_(ITabPanel panel)
        {
            var alert = new LiveSnapshotCreatedAlert(panel);
            m_alertManager.ShowAlert(alert, Telerik.Windows.Controls.AlertScreenPosition.TopLeft);
        }

        private void PanelClosed_(TabPanel panel)
        {
            // Removing the handler drops the closed panel's reference to this manager. Clearing
            // the field makes CreateExportPanel build a new panel next time.
            panel.Closing -= PanelClosed_;
            m_exportTabPanel = null;
        }

        private void SetFocusedPanel_(ITabPanel panel)
        {
            // A panel that has no parent window is skipped, so focus stays where it is.
            if (panel.ParentViewWindow != null)
            {
                panel.ParentViewWindow.FocusedPanel = panel;
            }
        }
        #endregion
        #region IDisposable Interface

        public void Dispose()
        {
            ExportQueue?.Dispose();
            // Detaching Closing before clearing the field means a panel closed after disposal no
            // longer calls back into this manager.
            if (ExportTabPanel != null)
            {
                m_exportTabPanel.Closing -= PanelClosed_;
                ExportTabPanel = null;
            }
        }

        #endregion
    }
}
