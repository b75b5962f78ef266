/*
 * Hosts the export list as a tab panel. The constructor builds an ExportViewModel around the
 * export queue owned by GuiManager's ExportManager and sets it as the DataContext of an
 * ExportView. It also turns off global synchronization and tells the timeline to show archive
 * data.
 */
using System.Windows;
using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.App.Enums;
using GuiClr.ViewWindow.Export.Helpers;
using EagleClr;

namespace GuiClr.ViewWindow.Export
{
    public class ExportTab : TabPanel
    {
        #region Constructor
        public ExportTab():base(null, null)
        {
            Text = EagleClr.Localization.GetString("ExportTitle");
            Category = DataTrackingCategories.Exports;
            SetGlobalSynchronization(false);
            SetGlobalSynchronizationEnable(false);

            // The queue is read from GuiManager.Instance.ExportManager, so that manager must exist
            // before this tab is constructed.
            IExportQueue exportQueue = GuiManager.Instance.ExportManager.ExportQueue;
            m_exportViewModel = new ExportViewModel(GuiManager.Instance.ActiveWindow.ActiveObjectTracker,
                                                    exportQueue, new DialogService(),
                                                    new ExportValidator(new LprChannelManagerFactory(),GuiManager.Instance.SystemCatalog))
            {
                TabPanel = this
            };

            // m_view is already assigned by its field initializer, which runs before this
            // constructor body.
            m_view.DataContext = m_exportViewModel;
            ((ITimeline)Playback).ShowArchiveData = true;
        }

        #endregion

        #region Public Interface

        public override FrameworkElement TabContent { get { return m_view;  } }
       
        public void SelectClip(IExport export)
        {
            // After Dispose the view model is null, so this call does nothing.
            m_exportViewModel?.SelectItem(export);
        }
        public override void Dispose()
        {
            // The flag makes repeated Dispose calls no-ops. The view model is disposed before
            // base.Dispose, and the references are cleared afterwards.
            if(!m_isDisposed)
            {
                m_isDisposed = true;
                m_exportViewModel?.Dispose();
                base.Dispose();
                m_exportViewModel = null;
                m_view = null;
            }
        }
        #endregion

        #region Private Interface
        private ExportViewModel        m_exportViewModel;
        private ExportView             m_view         = new ExportView();
        private bool                   m_isDisposed   = false;
        #endregion
    }
}
