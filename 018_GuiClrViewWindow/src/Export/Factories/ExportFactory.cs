/*
 * Turns an export format and one or more clips into an export task object that drives the export.
 * Create routes the Database, Aggregate and SSE formats to a multi-clip export and every other
 * format to a single-clip export built from the first clip only. A separate overload builds
 * snapshot exports for one device and instant, choosing a live or recorded variant. Each task
 * receives freshly built collaborators: alert factory, job proxy, clip factory, job factory,
 * dialog service and disc burn manager. The only shared state is the default name factory, which
 * every task created by this instance reuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Preview;
using GuiClr.Configs;
using GuiClr.Forms;
using GuiClr.ViewWindow.Alerts;
using GuiClr.ViewWindow.Export.Clips;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.ViewWindow.Export.Items;
using IAlertManager = GuiClr.App.IAlertManager;

namespace GuiClr.ViewWindow.Export.Factories
{
    // Factory responsibilities:
    // - Tell created tasks what formats they support
    // - Create the appropriate Task for the specified format and clip
    public class ExportFactory
        : IExportFactory, IDisposable
    {
        /// <summary>
        /// Takes the selection manager and active window from the GuiManager singleton, so that
        /// singleton must already be set up.
        /// </summary>
        public ExportFactory()
            : this(GuiManager.Instance.SelectionManager, GuiManager.Instance.ActiveWindow)
        {
        }

        public ExportFactory(
            ISelectionManager selectionManager,
            IViewWindow activeWindow,
            IDefaultNameFactory defaultNameFactory = null)
        {
            m_selectionManager = selectionManager;
            m_activeWindow = activeWindow;
            // Without an injected factory a DefaultNameFactory is built here; all tasks from this
            // instance then share it for default names.
            m_defaultNameFactory = defaultNameFactory ?? new DefaultNameFactory();
        }

        /// <summary>
        /// Drops the selection manager and window references. The name factory is readonly and
        /// stays.
        /// </summary>
        public void Dispose()
        {
            m_activeWindow = null;
            m_selectionManager = null;
        }

        // Creates the appropriate Task for the specified format and list of clips
        public IExport Create(
            ExportFormats format, 
            IEnumerable<ClipInfo> clipInfoList,
            ExportEntryPoint entryPoint = ExportEntryPoint.Toolbar,
            ISupportedFormatsFactory supportedFormatsFactory = null)
        {
            // A caller that supplies no formats factory gets a new SupportedFormatsFactory for
            // this call.
            supportedFormatsFactory = supportedFormatsFactory ?? new SupportedFormatsFactory();
            if (format == ExportFormats.Database
                || format == ExportFormats.Aggregate 
                || format == ExportFormats.SSE)
            {
                // Multi-clip formats receive the whole clip list and the caller's entry point.
                return CreateMultiClipTask_(format, clipInfoList, entryPoint, supportedFormatsFactory);
            }
            // For any other format, clips after the first are ignored.
            return CreateSingleClipTask_(format, clipInfoList.FirstOrDefault(), entryPoint, supportedFormatsFactory);
        }

        public IExport Create(
            ExportFormats format, 
            IList<DeviceGid> devices, 
            TimeRange timeRange,
            ExportEntryPoint entryPoint = ExportEntryPoint.Toolbar,
            ISupportedFormatsFactory supportedFormatsFactory = null)
        {
            // Wraps the devices and range into one unnamed ClipInfo, so the single-clip path
            // assigns a default name.
            var clip = new ClipInfo(devices, timeRange);
            return Create(format, new List<ClipInfo> { clip }, entryPoint, supportedFormatsFactory);
        }

        public IExport Create(
            ExportFormats format,
            IList<DeviceGid> devices,
            TimeRange timeRange,
            string name,
            ExportEntryPoint entryPoint = ExportEntryPoint.Toolbar,
            ISupportedFormatsFactory supportedFormatsFactory = null)
        {
            // Same as the overload above, but the name travels in the ClipInfo and replaces the
            // default name.
            var clip = new ClipInfo(devices, timeRange, name);
            return Create(format, new List<ClipInfo> { clip }, entryPoint, supportedFormatsFactory);
        }

        public IExport Create(
            ExportFormats format,
            ImageParams imageParams,
            bool isLive,
            DeviceGid device,
            DateTime startTime)
        {
            var alertFactory = new ExportAlertFactory();
            var exportJobProxy = new ExportJobProxy(GuiManager.Instance.AlertManager, alertFactory, GuiManager.Instance);
            var clipFactory = new ClipFactory();
            var supportedFormatsFactory = new SupportedFormatsFactory();
            var exportJobFactory = new ExportJobFactory();

            // A live request builds a LiveSnapshotExport. Otherwise a SingleClipExport is built
            // for the recorded instant, with the ContextMenu entry point always passed.
            if (isLive)
            {
                return new LiveSnapshotExport(device,
                                              startTime,
                                              clipFactory,
                                              imageParams,
                                              m_defaultNameFactory,
                                              alertFactory,
                                              exportJobProxy,
                                              supportedFormatsFactory,
                                              exportJobFactory,
                                              new DialogService(),
                                              new DiscBurnManager());
            }

            return new SingleClipExport(
                device,
                startTime,
                clipFactory,
                false,
                imageParams,
                ExportEntryPoint.ContextMenu,
                m_defaultNameFactory,
                alertFactory,
                exportJobProxy,
                supportedFormatsFactory,
                exportJobFactory,
                new DialogService(),
                new DiscBurnManager());
        }

        public IExport Create(
           ExportFormats formatEnum,
           IList<IExportClip> clips)
        {
            // The ClipInfo records carry only devices and time ranges. Names on the incoming clips
            // are dropped, and the Toolbar entry point and default formats factory apply.
            return Create(formatEnum, 
                          clips.Select(item => new ClipInfo(item.Devices,item.TimeRange)));
        }

        private IExport CreateMultiClipTask_(
            ExportFormats formatEnum,
            IEnumerable<ClipInfo> clipInfoList,
            ExportEntryPoint entryPoint,
            ISupportedFormatsFactory supportedFormatsFactory)
        {
            var alertFactory = new ExportAlertFactory();
            // The job proxy reports through the GuiManager singleton's alert manager and the same
            // alert factory instance the task receives.
            var exportJobProxy = new ExportJobProxy(GuiManager.Instance.AlertManager, alertFactory, GuiManager.Instance);
            var clipFactory = new ClipFactory();
            return new MultiClipExport(
                formatEnum,
                clipInfoList,
                entryPoint,
                GuiManager.Instance.AlertManager,
                clipFactory,
                m_defaultNameFactory,
                alertFactory,
                GuiManager.Instance,
                exportJobProxy,
                supportedFormatsFactory,
                new ExportJobFactory(),
                new DialogService(),
                new DiscBurnManager());
        }

        private SingleClipExport CreateSingleClipTask_(
            ExportFormats format,
            ClipInfo clip,
            ExportEntryPoint entryPoint,
            ISupportedFormatsFactory supportedFormatsFactory)
        {
            var alertFactory = new ExportAlertFactory();
            var exportJobProxy = new ExportJobProxy(GuiManager.Instance.AlertManager, alertFactory, GuiManager.Instance);
            var clipFactory = new ClipFactory();
            // The default name is assigned after construction when the ClipInfo carries no name.
            var exportTask = new SingleClipExport(
                devices: clip.Devices,
                timeRange: clip.TimeRange,
                alertManager: GuiManager.Instance.AlertManager,
                clipFactory: clipFactory,
                initialFormat: format,
                entryPoint: entryPoint,
                nameFactory: m_defaultNameFactory,
                exportAlertFactory: alertFactory,
                exportJobProxy: exportJobProxy,
                supportedFormatsFactory: supportedFormatsFactory,
                exportJobFactory: new ExportJobFactory(),
                dialogService: new DialogService(),
                discBurnManager: new DiscBurnManager()) { Name = string.IsNullOrEmpty(clip.Name) ? m_defaultNameFactory.Create(entryPoint, true) : clip.Name };

            return exportTask;
        }

        /// <summary>
        /// Set in the constructor and cleared by Dispose.
        /// </summary>
        private ISelectionManager m_selectionManager;
        private IViewWindow m_activeWindow;
        /// <summary>
        /// Shared by every task this factory creates. Dispose never releases it.
        /// </summary>
        private readonly IDefaultNameFactory m_defaultNameFactory;
    }
}
