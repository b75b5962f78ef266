/*
 * Drives a quick export of one device over one time range. SetDevice resolves the device name and
 * requests a 200x200 thumbnail, and AttachTab records the opening, stores the time range and
 * follows the originating tab's timeline. CreateExport then builds the IExport from the format
 * last stored in the registry, so a time range must be set before it, and CreateExport must run
 * before Closed. The export command validates, asks on warnings, lets the user choose a file,
 * requests closing, starts the export and queues it. Closed records whether an export started and
 * drops the export subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.DataTracking;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Helpers;
using GuiClr.App.ValidationResults;
using static GuiClr.Controls.DialogManager;
using GuiClr.Conv;
using GuiClr.ViewWindow.Export.Enums;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.ViewWindow.Export.Helpers;
using GuiClr.WpfBase.Dialogs;
using GuiClr.WpfBase.Enums;
using Exception = System.Exception;
using DateTimeConverter = GuiClr.Conv.DateTimeConverter;

namespace GuiClr.ViewWindow.Export.QuickExport
{
    public class QuickExportViewModel : ExportTabActivity<QuickExportViewModel, QuickExportViewModelFactory>,
        IQuickExportViewModel
    {
        public QuickExportViewModel(IDateTimeService dateTimeService,
            IDeviceValidator deviceValidator,
            IExportFactory exportFactory,
            IExportQueue exportQueue,
            IExportValidator exportValidator,
            IImageRequestVCFactory imageRequestVCFactory,
            ISystemCatalog systemCatalog,
            ISaveFileDialog saveFileDialog,
            IRegistryHelper registryHelper,
            IDialogService dialogService,
            IDataTrackingFacade dataTrackingFacade,
            ISupportedFormatsFactory supportedFormatsFactory)
        {
            // Every dependency is required: a null argument makes construction throw an
            // ArgumentException or its ArgumentNullException subtype.
            m_dateTimeService = dateTimeService ?? throw new ArgumentNullException(nameof(dateTimeService));
            m_deviceValidator = deviceValidator ?? throw new ArgumentNullException(nameof(deviceValidator));
            m_exportFactory = exportFactory ?? throw new ArgumentNullException(nameof(exportFactory));
            m_exportQueue = exportQueue ?? throw new ArgumentNullException(nameof(exportQueue));
            m_exportValidator = exportValidator ?? throw new ArgumentNullException(nameof(exportValidator));
            m_imageRequestVCFactory = imageRequestVCFactory ?? throw new ArgumentNullException(nameof(imageRequestVCFactory));
            m_systemCatalog = systemCatalog ?? throw new ArgumentNullException(nameof(systemCatalog));
            m_saveFileDialogProxy = saveFileDialog ?? throw new ArgumentNullException(nameof(saveFileDialog));
            m_registryHelper = registryHelper ?? throw new ArgumentNullException(nameof(registryHelper));
            m_dialogService = dialogService ?? throw new ArgumentException(nameof(dialogService));
            m_dataTrackingFacade = dataTrackingFacade ?? throw new ArgumentException(nameof(dataTrackingFacade));
            m_supportedFormatsFactory = supportedFormatsFactory ?? throw new ArgumentException(nameof(supportedFormatsFactory));
        }

        /// <summary>
        /// Each read builds a new Command around Export_.
        /// </summary>
        public ICommand ExportCommand => new Command(Export_);
        public IExport Export { get; private set; }
        /// <summary>
        /// The three compression levels, mapped to localized labels for the quality choice.
        /// </summary>
        public Dictionary<Compression, string> SupportedQualities { get; } = new Dictionary<Compression, string>
        {
            { Compression.High, EagleClr.Localization.GetString("ExportCompressionHigh") },
            { Compression.Medium, EagleClr.Localization.GetString("ExportCompressionMedium") },
            { Compression.Low, EagleClr.Localization.GetString("ExportCompressionLow") }
        };

        public string DeviceName
        {
            get => m_deviceName;
            private set => SetValue_(ref m_deviceName, value, nameof(DeviceName));
        }

        public ImageSource Thumbnail
        {
            get => m_thumbnail;
            private set => SetValue_(ref m_thumbnail, value, nameof(Thumbnail));
        }

        /// <summary>
        /// Both flags read Export.Format, so they need CreateExport to have run. OnExportChanged_
        /// re-raises them whenever the export reports any property change.
        /// </summary>
        public bool ShowPasswordProtection => Export.Format is IPasswordProtectableFormat;

        public bool ShowExportQuality => Export.Format is IQualityFormat;

        public override TimeRange? TimeRange
        {
            get => base.TimeRange;
            set
            {
                // Besides storing the range in the base, a non-null value is copied into the
                // export's selected clip when both exist. Assigning null passes null to the base
                // and leaves the clip as it was.
                base.TimeRange = value;
                if (value != null)
                {
                    if (Export?.SelectedClip != null)
                    {
                        ((IClip)Export.SelectedClip).TimeRange = value.Value;
                    }
                }
            }
        }

        public void SetDevice(DeviceGid deviceGid)
        {
            // The gid is stored even when the catalog has no entity for it. In that case the name
            // and thumbnail keep their previous values.
            m_deviceGid = deviceGid;
            var entity = m_systemCatalog.GetEntity(deviceGid);
            if (entity == null)
            {
                return;
            }

            DeviceName = entity.Name;
            // Requests still held by the previous image request object are cancelled before a new
            // one is created for this device.
            m_imageRequestVC?.CancelRequests();
            m_imageRequestVC = m_imageRequestVCFactory.Create();

            // Asks for a 200x200 image at the current time over a unit rectangle region.
            // ImageRequested_ receives the result and sets Thumbnail.
            m_imageRequestVC?.RequestImage(ImageRequested_, deviceGid, 200, 200, m_dateTimeService.Now,
                default(DateTime), default(DateTime), default(DateTime), false, false, true,
                new RectilinearRoiGeometry(new Rect(0, 0, 1, 1)), 0);
        }

        public void AttachTab(ITabPanel originTab, TimeRange timeRange)
        {
            // The opening is recorded as QuickExport before anything else, even when originTab is
            // null.
            TrackQuickExportEvent_(DataTrackingActions.QuickExport);
            // A fresh TimeRange with the given start and end goes through the override setter,
            // which also updates the export's clip if one exists.
            TimeRange = new TimeRange(timeRange.StartTime, timeRange.EndTime);
            if (m_originTab != null)
            {
                DetachTab_();
            }

            if (originTab != null)
            {
                // A tab without a ParentWindowTimeline is not kept, so no selection or activity
                // changes are followed for it.
                if (originTab.ParentWindowTimeline != null)
                {
                    m_originTab = originTab;
                    m_originTab.ParentWindowTimeline.SelectionChanged += TimelineSelectionChanged_;
                    m_originTab.ActiveChanged += OriginTab_ActiveChanged_;
                }
            }
        }

        public void SetEntryPoint(ExportEntryPoint entryPoint)
        {
            m_entryPoint = entryPoint;
        }

        public void CreateExport()
        {
            // The format used last time is read from the LastExportFileType registry value, with
            // AVI as the default when none is stored. Export_ writes this value back on each
            // export attempt.
            var exportType = m_registryHelper.GetRegistryValue($@"{ms_fileTypeRegistryKey}", ExportFormats.Avi);

            // TimeRange.Value throws InvalidOperationException when no range has been set, so
            // AttachTab must run first. The export covers only the device given to SetDevice.
            Export = m_exportFactory.Create(exportType,
                new List<DeviceGid> {m_deviceGid},
                TimeRange.Value, 
                m_entryPoint, 
                m_supportedFormatsFactory);
            Export.PropertyChanged += OnExportChanged_;
        }

        public override void Closed()
        {
            // m_isExporting becomes true only in Export_, after a file name has been chosen and
            // just before closing is requested. That path records ExportQuickExportStarted with
            // the clip, format, entry point and quality; every other close records
            // QuickExportClosed.
            TrackQuickExportEvent_(m_isExporting ? DataTrackingActions.ExportQuickExportStarted : DataTrackingActions.QuickExportClosed);
            DetachTab_();
            // Export is dereferenced here, so CreateExport must have run before closing.
            Export.PropertyChanged -= OnExportChanged_;
            base.Closed();
        }

        private void OnExportChanged_(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged_(nameof(ShowPasswordProtection), nameof(ShowExportQuality));
        }

        private async void Export_()
        {
            // The chosen format is remembered before any validation, so it persists even when the
            // export is then refused or cancelled.
            m_registryHelper.SetRegistryValue(ms_fileTypeRegistryKey, Export.Format.FormatEnum);

            if (!m_deviceValidator.ValidateDevice(m_deviceGid))
            {
                return;
            }

            // An invalid result ends the command here, without any prompt from this method.
            var result = m_exportValidator.ValidateExports(new IExport[] {Export});
            if (result is InvalidResult<string>)
            {
                return;
            }

            // A warning shows a Yes/No box, and a false result, meaning No, stops the export. Yes,
            // or any result that is neither invalid nor a warning, continues.
            if (result is WarningResult<string> warningResult
                && m_dialogService.ShowModalMessageBox(warningResult.Message,
                    warningResult.Title,
                    Buttons.YesNo,
                    Icon.Question) == false)
            {
                return;
            }

            // Format settings are saved before the file dialog opens, so they persist even if the
            // user then cancels it.
            Export.Format.Save();
            var fileName = ChooseFileName_();
            if (fileName == null)
            {
                return;
            }

            // The flag is set before RequestClose_ so that Closed records the started event. The
            // export then starts with the chosen file, and once that await completes it is added
            // to the export queue under the device name.
            m_isExporting = true;
            RequestClose_(true);
            await Export.StartExport(fileName);
            await m_exportQueue.AddQuickExportAsync(Export, DeviceName);
        }

        private void ImageRequested_(RequestImage requestImage)
        {
            // A null request sets Thumbnail to null rather than keeping the previous image.
            Thumbnail = requestImage?.bitmapSource;
        }

        private static readonly EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.ViewWindow.Export.QuickExportViewModel");
        private static readonly string ms_fileTypeRegistryKey = "LastExportFileType";
        private static readonly string ms_exportQualityRegistryKey = "ExportQuality";

        private string ChooseFileName_()
        {
            // The desktop is the fallback folder when the registry has no stored path or reading
            // the path throws.
            var initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            try
            {
                m_saveFileDialogProxy.InitialDirectory = m_registryHelper.GetRegistryValue(m_registryHelper.LastExportImportPath, initialDirectory);

            }
            catch (Exception e)
            {
                ms_logger.Warning("Could not get last export import path from registry: {0}. Setting initial directory to default path", e.Message);
                m_saveFileDialogProxy.InitialDirectory = initialDirectory;
            }

            m_saveFileDialogProxy.Header = EagleClr.Localization.GetString("ExportSaveFileDialogTitle");
            // Suggests a name built from the device name plus a time stamp.
            m_saveFileDialogProxy.FileName = DefaultNameFactory.CreateNameWithTimeStamp(DeviceName);
            // GetFileFilter_ throws ArgumentException for any format other than AVI, AVE and MP4,
            // before the dialog is shown.
            m_saveFileDialogProxy.Filter = GetFileFilter_(Export.Format.FormatEnum);
            m_saveFileDialogProxy.ShowDialog();
            // Only a result equal to true counts as acceptance. Anything else yields null.
            if (m_saveFileDialogProxy.DialogResult == true)
            {
                try
                {
                    // The chosen file's folder becomes the next starting folder. A failure to
                    // store it is only logged, and the file name is still returned.
                    m_registryHelper.SetRegistryValue(m_registryHelper.LastExportImportPath, Path.GetDirectoryName(m_saveFileDialogProxy.FileName));
                }
                catch (Exception e)
                {
                    ms_logger.Warning("Could not set last export import path from registry: {0}", e.Message);
                }
                return m_saveFileDialogProxy.FileName;
            }

            return null;
        }

        private void TrackQuickExportEvent_(DataTrackingActions action)
        {
            if (action == DataTrackingActions.ExportQuickExportStarted)
            {
                // The clip tag formats start and end through the shared DateTimeConverter as
                // "start => end". The file type and entry point use their enum names.
                var eventArgs = new Dictionary<string, string>
                {
                    { DataTrackingTags.Clip.ToString(), $"{SingletonConverter<DateTimeConverter>.Instance.Convert(TimeRange?.StartTime, typeof(DateTime), null, null)} => {SingletonConverter<DateTimeConverter>.Instance.Convert(TimeRange?.EndTime, typeof(DateTime), null, null)}" },
                    { DataTrackingTags.FileType.ToString(), Export.Format.FormatEnum.ToString() },
                    { DataTrackingTags.EntryPoint.ToString(), m_entryPoint.ToString() }
                };

                // Quality is added only for formats that implement IQualityFormat.
                if (Export.Format is IQualityFormat format)
                {
                    eventArgs.Add(DataTrackingTags.Quality.ToString(), format.Quality.Quality.ToString());
                }

                m_dataTrackingFacade.RecordEvent(action, eventArgs, DataTrackingCategories.Export);
            }
            else
            {
                // All other actions carry only the entry point.
                m_dataTrackingFacade.RecordEvent(action,
                    new Dictionary<string, string> {{DataTrackingTags.EntryPoint.ToString(), m_entryPoint.ToString()}},
                    DataTrackingCategories.Export);
            }
        }

        private string GetFileFilter_(ExportFormats fileType)
        {
            // Each supported format maps to a filter for its own extension plus all files.
            if (fileType == ExportFormats.Avi)
            {
                return FilterBuilder.Build(FileFilter.Avi, FileFilter.All);
            }
            else if (fileType == ExportFormats.Ave)
            {
                return FilterBuilder.Build(FileFilter.Ave, FileFilter.All);
            }
            else if (fileType == ExportFormats.Mp4)
            {
                return FilterBuilder.Build(FileFilter.Mp4, FileFilter.All);
            }
            else
            {
                throw new ArgumentException("Invalid Filetype");
            }

        }

        private readonly IDataTrackingFacade m_dataTrackingFacade;
        private readonly IDateTimeService m_dateTimeService;
        private readonly IDeviceValidator m_deviceValidator;
        private readonly IExportFactory m_exportFactory;
        private readonly IExportQueue m_exportQueue;
        private readonly IExportValidator m_exportValidator;
        private readonly IImageRequestVCFactory m_imageRequestVCFactory;
        private readonly ISystemCatalog m_systemCatalog;
        private readonly ISaveFileDialog m_saveFileDialogProxy;
        private readonly IRegistryHelper m_registryHelper;
        private readonly IDialogService m_dialogService;
        private readonly ISupportedFormatsFactory m_supportedFormatsFactory;

        private DeviceGid m_deviceGid;
        private IImageRequestVC m_imageRequestVC;
        private ImageSource m_thumbnail;
        /// <summary>
        /// Starts empty rather than null, because the name feeds the default file name and the
        /// queue entry even if SetDevice never found the device.
        /// </summary>
        private string m_deviceName = String.Empty;
        private bool m_isExporting;
        /// <summary>
        /// Set by SetEntryPoint and passed both to the export factory and to every tracked event.
        /// </summary>
        private ExportEntryPoint m_entryPoint;
    }
}
