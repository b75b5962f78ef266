/*
 * Drives the live snapshot panel by keeping one selected export, which starts as a Jpeg export for
 * the given device and time, and observing it through IExportObservable. The Export command asks
 * for a file name only for formats saved to disk. It then copies any drawing from the diagram
 * proxy into the export and starts it. Burning to disc is enabled only for video formats. Observer
 * callbacks update the drawing toggle and burn availability when a format changes, and clear the
 * diagram once an export is Done. The SelectedExport setter moves the observer from the old export
 * to the new one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Helpers;
using GuiClr.Commands;
using GuiClr.ViewWindow.Export.DrawingTool;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.ViewWindow.Export.Items;
using GuiClr.WpfBase.Dialogs;
using Exception = System.Exception;

namespace GuiClr.ViewWindow.Export.LiveSnapshot
{
    public class LiveSnapshotViewModel : ProxyBase, IExportObserver, IDisposable
    {
        private static readonly Logger ms_logger = new Logger("GuiClr.ViewWindow.Export.LiveSnapshotViewModel");
        
        private readonly IExportFactory m_exportFactory;

        private readonly IRegistryHelper m_registryHelper;
        private readonly ISaveFileDialog m_saveFileDialogProxy;

        private IExport m_selectedExport;
        
        private DrawingToolViewModel m_drawingToolViewModel;

        public LiveSnapshotViewModel(DeviceGid deviceGid, DateTime time, ImageParams imageParams, IExportFactory exportFactory = null, IRegistryHelper registryHelper = null, ISaveFileDialog saveFileDialog = null)
        {
            // Each optional dependency can be injected, and null falls back to a concrete default.
            m_exportFactory = exportFactory ?? new ExportFactory();
            m_registryHelper = registryHelper ?? new RegistryHelper("");
            m_saveFileDialogProxy = saveFileDialog ?? new SaveFileDialogProxy();

            m_drawingToolViewModel = new DrawingToolViewModel();

            SelectedExport = m_exportFactory.Create(ExportFormats.Jpeg, imageParams, true, deviceGid, time);
            AttachToExport();
        }

        #region Commands
        /// <summary>
        /// A new DelegateCommand is built on every read. It is enabled only while the selected
        /// format is a video format.
        /// </summary>
        public ICommand BurnToDiscCommand => new DelegateCommand(BurnToDisc_, CanBurnToDisc_);

        public ICommand ExportCommand => new DelegateCommand(Export_, CanExport_);

        private void BurnToDisc_()
        {
            SelectedExport?.StartDiscBurnExport();
        }

        private bool CanBurnToDisc_()
        {
            return IsBurnableFormatChecked;
        }

        private bool CanExport_()
        {
            // Blocks export while the selected export is Exporting or Preparing. With no selected
            // export both comparisons see null, so the result is true.
            return SelectedExport?.Status != ExportItemStatus.Exporting && SelectedExport?.Status != ExportItemStatus.Preparing;
        }

        private void Export_()
        {
            // An empty path stands for formats not saved to disk. A null path means the save
            // dialog was not confirmed, and then nothing is started.
            var path = "";
            if (SelectedExport.Format is IExportSavedToDisk)
            {
                path = ChooseFileName_();
            }

            if (path != null)
            {
                // The drawing is loaded before StartExport so it is part of the export. This step
                // is skipped until Add has supplied a diagram proxy.
                RadDiagramProxy?.LoadDrawingIntoExportParams(SelectedExport);

                SelectedExport.StartExport(path);
            }
        }
        #endregion Commands

        #region Properties
        public bool SelectedExportIsImageFormat => SelectedExport?.Format is IImageFormat;

        public DrawingToolViewModel DrawingToolViewModel => m_drawingToolViewModel;

        public bool IsBurnableFormatChecked => SelectedExport?.Format is IVideoFormat;

        public IExportClip SelectedClip => SelectedExport.SelectedClip;

        public IExport SelectedExport
        {
            get { return m_selectedExport; }
            set
            {
                // Detaching before the assignment stops the old export from notifying this view
                // model, and attaching afterwards subscribes to the new one. A null or
                // non-observable export is skipped by the as-casts.
                DetachFromExport();
                SetValue_(ref m_selectedExport, value, () => SelectedExport);
                AttachToExport();
            }
        }

        public ITabPanel TabPanel { get; set; }

        public IRadDiagramProxy RadDiagramProxy { get; private set; }
        #endregion Properties

        #region Public Methods
        public void Dispose()
        {
            if (TabPanel != null)
            {
                TabPanel = null;
            }

            // Detaching happens before disposal so the disposed export no longer holds this
            // observer.
            DetachFromExport();

            m_selectedExport?.Dispose();
            m_selectedExport = null;

            // The factory is disposed whether it was injected or created by default, so a caller's
            // factory cannot be used after this.
            m_exportFactory.Dispose();
        }
        #endregion Public Methods

        #region Private Methods
        private string ChooseFileName_()
        {
            // Name and extension are joined with no separator, e.g. name Cam and extension .jpg
            // give Cam.jpg.
            var fileName = string.Format("{0}{1}", SelectedExport.Name, SelectedExport.Format.Extension);
            var initialPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            m_saveFileDialogProxy.FileName = fileName;
            m_saveFileDialogProxy.DefaultExt = SelectedExport.Format.Extension;
            m_saveFileDialogProxy.Filter = GetFolderFilter_(SelectedExport.Format.FormatEnum);

            try
            {
                // Opens in the last directory saved in the registry, defaulting to the Desktop.
                // Any exception while reading also falls back to the Desktop.
                m_saveFileDialogProxy.InitialDirectory = m_registryHelper.GetRegistryValue(m_registryHelper.LastExportImportPath, initialPath);
            }
            catch (Exception ex)
            {
                ms_logger.Warning("Could not get last export import path from registry: {0}. Setting initial directory to default path", ex.Message);
                m_saveFileDialogProxy.InitialDirectory = initialPath;
            }

            m_saveFileDialogProxy.ShowDialog();

            // DialogResult is a nullable bool, so both false and null count as a cancel and return
            // null.
            if (m_saveFileDialogProxy.DialogResult == true)
            {
                try
                {
                    // Storing the chosen file's directory makes the next dialog open there. A
                    // failure here is only logged, and the file name is still returned.
                    m_registryHelper.SetRegistryValue(m_registryHelper.LastExportImportPath,
                        Path.GetDirectoryName(m_saveFileDialogProxy.FileName));
                }
                catch (Exception ex)
                {
                    ms_logger.Warning("Could not set last export import path from registry: {0}", ex.Message);
                }
                return m_saveFileDialogProxy.FileName;
            }

            return null;
        }

        private string GetFolderFilter_(ExportFormats type)
        {
            // Every known format pairs its own filter with the All filter. Avi and ClearVideo
            // share the Avi filter, Pam uses the Pgm filter, and both Annex B formats share a
            // filter for .264 and .265. Any other format gets an empty filter.
            switch (type)
            {
                case ExportFormats.Ave:
                    return FilterBuilder.Build(FileFilter.Ave, FileFilter.All);

                case ExportFormats.Avi:
                case ExportFormats.ClearVideo:
                    return FilterBuilder.Build(FileFilter.Avi, FileFilter.All);

                case ExportFormats.Png:
                    return FilterBuilder.Build(FileFilter.Png, FileFilter.All);

                case ExportFormats.Jpeg:
                    return FilterBuilder.Build(FileFilter.Jpeg, FileFilter.All);

                case ExportFormats.Tiff:
                    return FilterBuilder.Build(FileFilter.Tiff, FileFilter.All);

                case ExportFormats.Pdf:
                    return FilterBuilder.Build(FileFilter.Pdf, FileFilter.All);

                case ExportFormats.Wav:
                    return FilterBuilder.Build(FileFilter.Wav, FileFilter.All);

                case ExportFormats.Pam:
                    return FilterBuilder.Build(FileFilter.Pgm, FileFilter.All);

                case ExportFormats.Mp4:
                    return FilterBuilder.Build(FileFilter.Mp4, FileFilter.All);

                case ExportFormats.AnnexBMp4:
                case ExportFormats.AnnexBRaw:
                    return FilterBuilder.Build(new FileFilter("Annex B files (*.264, *.265)", new[] { "*.264", "*.265" }),
                        FileFilter.All);

                case ExportFormats.Csv:
                    return FilterBuilder.Build(FileFilter.Csv, FileFilter.All);

                default:
                    return string.Empty;
            }
        }
        #endregion Private Methods

        /// <summary>
        /// Supplies the diagram proxy used by Export_ and ExportStatusChanged; both skip their
        /// diagram step while it is unset.
        /// </summary>
        internal void Add(IRadDiagramProxy diagram)
        {
            RadDiagramProxy = diagram;
        }

        public void AttachToExport()
        {
            (SelectedExport as IExportObservable)?.Attach(this);
        }

        public void DetachFromExport()
        {
            (SelectedExport as IExportObservable)?.Detach(this);
        }

        /// <summary>
        /// These IExportObserver callbacks need no action in this panel.
        /// </summary>
        public void ExportCheckedChanged()
        {
        }

        public void ExportClipChanged()
        {
        }

        public void ExportClipDevicesUpdated()
        {
        }

        public void ExportClipFormatChanged(IExport export)
        {
            // Whether the changed export uses a video format decides which branch runs: a
            // single-clip export with a video format, or a multi-clip export without one.
            var showsDrawingToggle = export.Format is IVideoFormat;
            var singleClipExport = export as SingleClipExport;
            if (singleClipExport != null && showsDrawingToggle)
            {
                var exportFormats = export.Format.FormatEnum;
                m_exportFactory.Create(exportFormats, singleClipExport.SelectedClip.Devices, singleClipExport.SelectedClip.TimeRange, ExportEntryPoint.FromTimeline);
            }
            else

            {
                var multiClipExport = export as MultiClipExport;
                if (multiClipExport != null && showsDrawingToggle == false)
                {
                    m_exportFactory.Create(export.Format.FormatEnum, multiClipExport.Clips);
                }
            }

            if (SelectedExport?.Format != null)
            {
                // The toggle is true only when the selected export is an image format and the
                // changed export's format also asks for it. For example, a selected Jpeg with a
                // requesting format gives true, while a selected video format gives false.
                SelectedExport.Format.PreviewOptions.ShouldShowDrawingToggle = (SelectedExportIsImageFormat && export.Format.PreviewOptions.ShouldShowDrawingToggle);
            }

            // Burn availability follows the format, so the binding is refreshed after every format
            // change.
            RaisePropertyChanged_(() => IsBurnableFormatChecked);
        }

        public void ExportClipTimeUpdated()
        {
        }

        public void ExportStatusChanged(IExport export)
        {
            // Only Done clears the diagram; any other status leaves the drawing in place.
            if (export.Status == ExportItemStatus.Done)
            {
                RadDiagramProxy?.Clear();
            }
        }

        public void RefreshExportErrors()
        {
            // Needs a selected export, because the call is passed straight to it.
            SelectedExport.RefreshErrors();
        }
    }
}
