/*
 * Represents one item in an export queue. It holds the item's selected clip, chosen format, name,
 * checked and selected state and status, and runs the export through an export job proxy. Changing
 * the clip moves clip observation to the new clip and passes it to the formats. Changing the
 * format narrows the visible formats to the same media kind and carries the drawing toggle across.
 * Starting an export loads parameters from the format, records a tracking event, builds a job with
 * the factory and hands it to the proxy. The proxy's status changes are turned into item status,
 * tracked and broadcast to observers, and the indexer checks the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Threading;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.App.Helpers;
using GuiClr.Forms;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.WpfBase.Enums;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Export.Items
{
    public abstract class ExportBase : ProxyBase, IExport, App.Clips.IClipObserver
    {
        #region Private Variables
        /// <summary>
        /// Set once in the constructor; exposed as Id and sent as the export item id in every
        /// tracking event.
        /// </summary>
        private readonly Guid m_id;
        /// <summary>
        /// A set, so attaching one observer twice still notifies it once. Notifications loop over a
        /// ToList copy, so an observer may attach or detach during a callback without breaking the
        /// enumeration.
        /// </summary>
        protected readonly HashSet<IExportObserver> m_observers;
        protected readonly ISupportedFormatsFactory m_supportedFormatsFactory;
        protected IAlertManager m_alertManager;
        protected IExportAlertFactory m_exportAlertFactory;
        protected GuiManager m_guiManager;
        private bool m_isChecked;
        private bool m_isSelected;
        private bool m_isExpanded;
        private IExportClip m_clip;
        private IExportJobProxy m_exportJobProxy;
        private IFormat m_format;
        private string m_name;
        #endregion

        #region Protected Variables
        /// <summary>
        /// Built once by the supported formats factory from this item. The IsVisible flags on its
        /// members decide what SupportedFormats yields.
        /// </summary>
        protected IEnumerable<IFormat> m_allFormats;
        protected IDefaultNameFactory m_nameFactory;
        protected IExportJobFactory m_exportJobFactory;
        protected ExportEntryPoint m_entryPoint;
        protected IDialogService m_dialogService;
        #endregion
        #region Private Variables
        private ExportItemStatus m_status;
        /// <summary>
        /// Holds blurred results saved from a blurring format when it is replaced, or a list
        /// assigned through StarredResults.
        /// </summary>
        private List<Search.Thumbnails.IStarringResultItem> m_starredResults;
        private Rect m_inputRoi;
        private IDiscBurnManager m_discBurnerManager;
        #endregion

        #region Public Methods
        public abstract bool AllowDrop
        {
            get;
        }

        public abstract IEnumerable<IExportClip> GetClips();
        public abstract void SelectDefaultClip();
        #endregion

        /// <summary>
        /// Every dependency except guiManager and exportJobFactory must be non-null, or an
        /// ArgumentException naming it is thrown. The name is set last, while no observer is
        /// attached yet.
        /// </summary>
        protected ExportBase(IAlertManager alertManager, ExportEntryPoint entryPoint, IDefaultNameFactory nameFactory,
            IExportAlertFactory exportAlertFactory, GuiManager guiManager, IExportJobProxy exportJobProxy,
            ISupportedFormatsFactory supportedFormatsFactory, IExportJobFactory exportJobFactory, IDialogService dialogService, IDiscBurnManager discBurnerManager)
        {
            m_id = Guid.NewGuid();
            m_discBurnerManager = discBurnerManager ?? throw new ArgumentException("DiscBurnManager");
            m_dialogService = dialogService ?? throw new ArgumentException("DialogService");
            ExportJobProxy = exportJobProxy ?? throw new ArgumentException("ExportJobProxy");
            m_nameFactory = nameFactory ?? throw new ArgumentException("NameFactory");
            m_entryPoint = entryPoint;
            m_observers = new HashSet<IExportObserver>();
            m_alertManager = alertManager ?? throw new ArgumentException("AlertsManager");
            m_supportedFormatsFactory = supportedFormatsFactory ?? throw new ArgumentException("SupportedFormatsFactory");

            // Formats receive this item, so the supported formats factory must be assigned before
            // this call.
            m_allFormats = m_supportedFormatsFactory.Create(this);
            m_guiManager = guiManager;
            m_exportJobFactory = exportJobFactory;
            m_exportAlertFactory = exportAlertFactory ?? throw new ArgumentException("ExportAlertFactory");
            // This subscription is removed again in Dispose before the proxy is disposed.
            ExportJobProxy.StatusChanged += OnExportJobStatusChanged_;
            Name = m_nameFactory.Create(entryPoint, true);
        }

        #region Properties

        public Guid Id
        {
            get { return m_id; }
        }

        public IExportClip SelectedClip
        {
            get { return m_clip; }
            // Detaching from the old clip before the swap and attaching after it means only the
            // current clip can call ClipDeviceUpdate and ClipTimeRangeUpdate. Observers, every
            // visible format and the chosen format then receive the new clip in that order.
            set
            {
                if (value == m_clip)
                    return;

                DetachFromClip();
                SetValue_(ref m_clip, value, () => SelectedClip);
                AttachToClip();
                NotifyExportClipChanged();

                UpdateSupportedFormatsClip();

                Format?.OnClipChanged(SelectedClip);
            }
        }

        public IExport Export => this;

        public IExportJobProxy ExportJobProxy
        {
            get { return m_exportJobProxy; }
            private set { SetValue_(ref m_exportJobProxy, value, () => ExportJobProxy); }
        }

        public ExportItemStatus Status
        {
            get { return m_status; }
            // Only a real change continues. Completed and Failed pop a progress alert; Preparing,
            // Processing, Cancelled and Idle do not.
            set
            {
                if (!SetValue_(ref m_status, value, () => Status)) return;
                if (Status == ExportItemStatus.Completed || Status == ExportItemStatus.Failed)
                    ShowAlertOfProgress_();
            }
        }

        public virtual IFormat Format
        {
            get { return m_format; }
            set
            {
                // Before the outgoing format is replaced, its blurred results are copied so they
                // outlive the switch. Its drawing toggle value is also kept, or false if there was
                // no format.
                if (m_format is IBlurringFormat blur)
                    m_starredResults = blur.ExportBlurring.BlurredResults.ToList();
                var settings = false;
                if (m_format != null)
                {
                    settings = m_format.PreviewOptions.ShouldShowDrawingToggle;
                }
                // The new value must be non-null here, since its PreviewOptions receives the saved
                // toggle.
                if (SetValue_(ref m_format, value, () => Format))
                {
                    UpdateSupportedFormatsBasedOnExportType_(value);

                    m_format.PreviewOptions.ShouldShowDrawingToggle = settings;
                    NotifyExportFormatChanged();
                    NotifyErrorRefresh_();
                }
            }
        }

        public bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                if (SetValue_(ref m_isChecked, value, () => IsChecked))
                {
                    NotifyExportCheckedChanged();
                    NotifyErrorRefresh_();
                }
            }
        }

        public bool IsExpanded
        {
            get { return m_isExpanded; }
            // Uses the string-name overload, so the raised property name must match the property
            // by hand.
            set { SetValue_(ref m_isExpanded, value, "IsExpanded"); }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                // Only a real change reaches the current format's preview options.
                if (SetValue_(ref m_isSelected, value, () => IsSelected))
                    Format?.PreviewOptions.OnSelection();
            }
        }

        /// <summary>
        /// Reads through Format, so a format must be chosen before this is used.
        /// </summary>
        public bool IsValid => Format.IsValid;

        public string Name
        {
            get { return m_name; }
            set
            {
                if (SetValue_(ref m_name, value, () => Name))
                    NotifyErrorRefresh_();
            }
        }

        public virtual List<Search.Thumbnails.IStarringResultItem> StarredResults
        {
            get => m_starredResults;
            // A non-empty list goes to the current blurring format, and the field is left as it
            // was. For example, three results assigned with a blurring format go to its
            // BlurredResults, and the getter still returns the old field. Null, empty lists or
            // non-blurring formats store the value in the field.
            set
            {
                if (value != null && value.Count != 0)
                {
                    if (Format is IBlurringFormat blurring)
                    {
                        blurring.ExportBlurring.BlurredResults = value;
                        return;
                    }
                }
                m_starredResults = value;
            }
        }

        public IEnumerable<IFormat> SupportedFormats
        {
            // Filtered again each time it is enumerated, so it always reflects the current
            // IsVisible flags.
            get { return m_allFormats.Where(item => item.IsVisible); }
        }

        public Rect InputRoi
        {
            get => m_inputRoi;
            set
            {
                // Only a real change goes on to the visible formats that take an input region.
                // SyncInputRoi uses this to spread the current format's region to the others.
                if (!SetValue_(ref m_inputRoi, value, () => InputRoi))
                    return;

                foreach (var format in SupportedFormats.OfType<IInputROIFormat>())
                {
                    format.ImageRegion.InputRoi = InputRoi;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the parameters for the given clips asynchronously
        /// </summary>
        private async System.Threading.Tasks.Task<ExportParams> LoadExportParams_(IEnumerable<IExportClip> clips)
        {
            ExportParams exportParams;
            // Formats that can load asynchronously are awaited; the rest build parameters
            // synchronously.
            if (Format is IExportParamAsyncLoading asyncLoader)
            {
                exportParams = await asyncLoader.GetExportParamsAsync(clips);
            }
            else
            {
                exportParams = Format.GetExportParams(clips);
            }
            // Only an image format with a non-empty pixel array adds its pixels and turns on the
            // annotation overlay.
            if (Format is IImageFormat format && format?.PixelArray?.Any() == true)
            {
                exportParams.PixelArray = format.PixelArray;
                exportParams.IsAnnotationOverlayEnabled = true;
            }

            return exportParams;
        }

        /// <summary>
        /// Nothing is tracked and no job starts if the disc dialog is cancelled or no recorder is
        /// chosen. The item is unchecked only after the job is handed to the proxy.
        /// </summary>
        public async System.Threading.Tasks.Task StartDiscBurnExport()
        {
            var clips = GetClips();
            var exportParams = await LoadExportParams_(clips);
            if (!ValidateCdParams_(exportParams))
                return;
            DataTrackingExportStarted_(DataTrackingActions.BurnDisc);
            StartDiscExportJob_(exportParams, clips);
            IsChecked = false;
        }

        /// <summary>
        /// Methods that determines what the default name of the given clip should be
        /// </summary>
        public string GetClipDefaultName(IExportClip clip)
        {
            // The clip argument is not read; a MultiClipExport gets a counted name and every other
            // item a plain one.
            return this is MultiClipExport
                ? m_nameFactory.CreateWithCount(m_entryPoint, false)
                : m_nameFactory.Create(m_entryPoint, false);
        }

        public async System.Threading.Tasks.Task StartExport(string filename)
        {
            var clips = GetClips();
            // Preparing is set before the await, so the status already shows progress while
            // parameters load. The given filename then overrides whatever the format supplied.
            Status = ExportItemStatus.Preparing;
            var exportParams = await LoadExportParams_(clips);
            exportParams.Filename = filename;
            DataTrackingExportStarted_(DataTrackingActions.SaveLocal);

            StartExportJob_(exportParams, clips);
            IsChecked = false;
        }

        public void UpdateSupportedFormatsClip()
        {
            // Only visible formats get the clip, so hidden formats keep whatever clip they last
            // received.
            foreach (var format in SupportedFormats)
            {
                format.OnClipChanged(m_clip);
            }
        }

        public void SyncInputRoi()
        {
            if (Format is IInputROIFormat format)
                InputRoi = format.ImageRegion.InputRoi;
        }
        #endregion
        #region Protected Methods
        protected void CreateAndDisplayAlert_(string title, string message)
        {
            (Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher).Invoke(() =>
            {
                var alert = m_exportAlertFactory.CreateAlert(title, message);
                m_alertManager.ShowAlert(alert, AlertScreenPosition.TopLeft);
            });
        }

        protected virtual void RefreshSupportedFormats_()
        {
            // With more than one clip only video formats stay visible; with one clip or none all
            // formats do. For example, two clips with image and video formats leave just the video
            // ones. The clip is then pushed to the visible formats and bindings are told the list
            // changed.
            if (GetClips().Count() > 1)
                m_allFormats.ToList().ForEach(item => item.IsVisible = (item as IVideoFormat) != null);
            else
                m_allFormats.ToList().ForEach(item => item.IsVisible = true);

            UpdateSupportedFormatsClip();
            RaisePropertyChanged_(() => SupportedFormats);
        }

        protected virtual void OnClipDeviceUpdate_()
        {
            Format.OnClipChanged(SelectedClip);
            NotifyExportDevicesUpdated();
        }

        protected virtual void OnClipTimeRangeUpdate_()
        {
            NotifyExportTimeUpdated();
        }

        protected bool ValidateCdParams_(ExportParams exportParams)
        {
            // The modal dialog is pre-filled with the format's extension and the item name.
            var exportUsingDisc = new ExportUsingDiscBurn(m_discBurnerManager)
            {
                FileExt = Format.Extension,
                SelectedFileName = Name

            };
            var dialogSuccess = m_dialogService.ShowModal(exportUsingDisc);
            if (!dialogSuccess)
                return false;

            IDiscRecorder recorder = exportUsingDisc.SelectedRecorder;

            if (recorder == null)
                return false;

            var discRecorderId = recorder.Id;

            var fileName = exportUsingDisc.SelectedFileName;
            // The extension is added only when missing, ignoring case. For example, "clip" with
            // ".mp4" becomes "clip.mp4", while "CLIP.MP4" stays as it is.
            if (!fileName.EndsWith(Format.Extension, StringComparison.OrdinalIgnoreCase))
                fileName += Format.Extension;

            // Filename and recorder id are written only on success; a false return leaves
            // exportParams untouched.
            exportParams.Filename = fileName;
            exportParams.DiscRecorderId = discRecorderId;

            return true;
        }

        /// <summary>
        /// Hook run by NotifyExportFormatChanged before any observer is told; empty here.
        /// </summary>
        protected virtual void OnFormatOptionsChanged_()
        {
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Hides every format of another media kind than the chosen one. A format that is neither
        /// image, video nor audio leaves visibility unchanged.
        /// </summary>
        private void UpdateSupportedFormatsBasedOnExportType_(IFormat value)
        {

            if (value is IImageFormat)
            {
                m_allFormats.ForEach(item => item.IsVisible = item is IImageFormat);
                RaisePropertyChanged_(nameof(SupportedFormats));
            }
            else if (value is IVideoFormat)
            {
                m_allFormats.ForEach(item => item.IsVisible = item is IVideoFormat);
                RaisePropertyChanged_(nameof(SupportedFormats));
            }
            else if (value is IAudioFormat)
            {
                m_allFormats.ForEach(item => item.IsVisible = item is IAudioFormat);
                RaisePropertyChanged_(nameof(SupportedFormats));
            }
        }

        private void NotifyErrorRefresh_()
        {
            m_observers.ToList().ForEach(observer => observer.RefreshExportErrors());
        }

        private void OnExportJobStatusChanged_()
        {
            // Every in-progress job state, including NotInProgress, shows as Processing. Both
            // disc-write errors give Failed, a failed job gives Cancelled, and any unlisted state
            // gives Idle.
            switch (ExportJobProxy.Status)
            {
                case ExportJobState.NotInProgress:
                case ExportJobState.CleaningUp:
                case ExportJobState.Staging:
                case ExportJobState.Exporting:
                    Status = ExportItemStatus.Processing;
                    break;
                case ExportJobState.Succeeded:
                    Status = ExportItemStatus.Completed;
                    break;
                case ExportJobState.DiscWriteErrorCdDriveNotFound:
                case ExportJobState.DiscWriteErrorInsufficientMedia:
                    Status = ExportItemStatus.Failed;
                    break;
                case ExportJobState.Failed:
                    Status = ExportItemStatus.Cancelled;
                    break;
                default:
                    Status = ExportItemStatus.Idle;
                    break;
            }

            DataTrackingStatusChanged_();
            NotifyExportStatusChanged();
        }

        private void DataTrackingStatusChanged_()
        {
            var value = GetDataTrackingFileInfo_();
            // The job's data figure is rounded to two decimals, so 3.14159 is recorded as
            // "3.14MB".
            var sizeInMb = Math.Round(m_exportJobProxy.Data, 2) + "MB";
            if (Status == ExportItemStatus.Completed)
            {
                value.Add(DataTrackingTags.FileSizeInMb.ToString(), sizeInMb);
                m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.ExportSuccess, value);
            }
            else if (Status == ExportItemStatus.Failed)
            {
                // A failed export records only the proxy's status message, without the file info
                // built above.
                var errorCode = new Dictionary<string, string> { {DataTrackingTags.ErrorReason.ToString(), m_exportJobProxy.StatusMessage}};
                m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.ExportFailed, errorCode);
            }
        }

        private void DataTrackingExportStarted_(DataTrackingActions action)
        {

            var value = GetDataTrackingFileInfo_();
            m_guiManager.DataTrackingFacade.RecordEvent(action, value);
        }

        private Dictionary<string, string> GetDataTrackingFileInfo_()
        {
            var dataTrackingInfo = new Dictionary<string, string>
            {
                {DataTrackingTags.ExportItemId.ToString(), Id.ToString()},
                {DataTrackingTags.PreviewType_.ToString(), Format.FormatEnum.ToString()},
                {DataTrackingTags.EntryPoint_.ToString(), m_entryPoint.ToString()}
            };

            var clips = GetClips();
            // GetClips must return at least one clip, because Max throws on an empty sequence.
            // Cameras counts the largest device count of a single clip, not the sum: clips with 2
            // and 3 devices record 2 clips and 3 cameras.
            var totalDevices = clips.Max(clip => clip.Devices.Count());

            // Clip and camera counts are added only for video formats.
            if (Format is IVideoFormat)
            {
                dataTrackingInfo.Add(DataTrackingTags.AmountOfClips.ToString(), clips.Count().ToString());

                dataTrackingInfo.Add(DataTrackingTags.AmountOfCameras.ToString(),
                    totalDevices.ToString());
            }

            return dataTrackingInfo;
        }

        private void ShowAlertOfProgress_()
        {
            var alert = m_exportAlertFactory.CreateAlert(this, null);
            m_alertManager.ShowAlert(alert, AlertScreenPosition.TopLeft);
        }

        private void StartDiscExportJob_(ExportParams exportParams, IEnumerable<IExportClip> clips)
        {
            var exportJob = m_exportJobFactory.Create(exportParams, clips);
            // The job starts with the parameters' region and the current format's display
            // adjustment and aspect ratio.
            ExportJobProxy.StartDisc(exportJob, exportParams.Roi, Format.PreviewOptions.DisplayAdjustment, Format.PreviewOptions.AspectRatio);

            UpdateVisibility_();
        }

        /// <summary>
        /// Overridable start for local saves; it starts the proxy with the same settings as the
        /// disc path.
        /// </summary>
        protected virtual void StartExportJob_(ExportParams exportParams, IEnumerable<IExportClip> clips)
        {
            var exportJob = m_exportJobFactory.Create(exportParams, clips);
            ExportJobProxy.Start(exportJob, exportParams.Roi, Format.PreviewOptions.DisplayAdjustment, Format.PreviewOptions.AspectRatio);

            UpdateVisibility_();
        }

        private void UpdateVisibility_()
        {
            // After a multi-clip job starts, its clips are hidden.
            if (this is MultiClipExport multiClip)
            {
                foreach (var exportClip in multiClip.Clips)
                    exportClip.IsVisible = false;
            }
        }

        public virtual void Dispose()
        {
            if (ExportJobProxy != null)
            {
                // Unsubscribing first means no status change reaches this item while the proxy is
                // disposed.
                ExportJobProxy.StatusChanged -= OnExportJobStatusChanged_;
                ExportJobProxy.Dispose();
            }

            DetachFromClip();
            // Observers are cleared before SelectedClip is set to null, so that assignment
            // notifies no observer, though it still passes null to the formats.
            m_observers.Clear();
            Format?.Dispose();
            SelectedClip?.Dispose();
            SelectedClip = null;
            foreach (var format in m_allFormats.ToList())
            {
                format.Dispose();
            }

            m_allFormats.ToList().Clear();
            m_exportAlertFactory = null;
            m_alertManager = null;
            m_guiManager = null;
            m_starredResults = null;
        }

        #endregion

        #region IExportClipObserver Implementation
        public void AttachToClip()
        {
            // Only clips that can be observed are attached; any other clip sends no device or time
            // updates.
            if (SelectedClip is IClipObservable clipObsevable)
                clipObsevable.Attach(this);
        }

        public void ClipDeviceUpdate()
        {
            OnClipDeviceUpdate_();
        }

        public void ClipTimeRangeUpdate()
        {
            OnClipTimeRangeUpdate_();
        }

        public void DetachFromClip()
        {
            if (SelectedClip is IClipObservable clipObsevable)
                clipObsevable.Detach(this);
        }
        #endregion

        #region IExportObservable Implementation

        public void Attach(IExportObserver observer)
        {
            // A second Attach of the same observer has no effect.
            m_observers.Add(observer);
        }

        public void Detach(IExportObserver observer)
        {
            m_observers.Remove(observer);
        }

        public void NotifyExportCheckedChanged()
        {
            m_observers.ToList().ForEach(observer => observer.ExportCheckedChanged());

            // Name is raised again so its validation reruns, since the uniqueness check only
            // counts checked items.
            RaisePropertyChanged_(nameof(Name));
        }

        public void NotifyExportClipChanged()
        {
            m_observers.ToList().ForEach(observer => observer.ExportClipChanged());
        }

        public void NotifyExportDevicesUpdated()
        {
            m_observers.ToList().ForEach(observer => observer.ExportClipDevicesUpdated());
        }

        public void NotifyExportStatusChanged()
        {
            m_observers.ToList().ForEach(observer => observer.ExportStatusChanged(this));
        }

        public void NotifyExportFormatChanged()
        {
            // The subclass hook runs before observers, and Name is raised last because uniqueness
            // also depends on the format.
            OnFormatOptionsChanged_();
            foreach (var observer in m_observers.ToList())
            {
                observer.ExportClipFormatChanged(this);
            }
            RaisePropertyChanged_(nameof(Name));
        }

        public void NotifyExportTimeUpdated()
        {
            m_observers.ToList().ForEach(observer => observer.ExportClipTimeUpdated());
        }

        /// <summary>
        /// Forces bindings to re-read Name and so rerun its validation.
        /// </summary>
        public void RefreshErrors()
        {
            RaisePropertyChanged_(nameof(Name));
        }

        #endregion

        #region IDataErrorInfo Implementation
        /// <summary>
        /// Only Name is checked; any other property, or null, yields an empty string. A name
        /// clashes when more than one checked, idle item in the queue has the same name and format.
        /// For example, two such "Export1" MP4 items give a count of 2, and both show the
        /// uniqueness message.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                propertyName = propertyName ?? string.Empty;
                if (propertyName == nameof(Name))
                {
                    if (string.IsNullOrEmpty(Name))
                    {
                        return Localization.GetString("ExportNameInvalidEmpty");
                    }
                    if (m_guiManager.ExportManager.ExportQueue.Exports.Count(
                        item =>
                            item.Status == ExportItemStatus.Idle && item.IsChecked && item.Name == Name &&
                            item.Format.FormatEnum == Format.FormatEnum) > 1)
                    {
                        return Localization.GetString("ExportNameInvalidUnique");
                    }
                }
                return string.Empty;
            }
        }

        public string Error
        {
            // Reports the same message as the Name check.
            get { return this[nameof(Name)]; }
        }

        #endregion
    }
}
