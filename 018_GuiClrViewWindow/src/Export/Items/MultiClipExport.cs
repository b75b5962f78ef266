using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.Commands;
using GuiClr.Containers;
using GuiClr.Forms;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using JetBrains.Annotations;
using static EagleClr.Localization;
using IDialogService = GuiClr.App.IDialogService;

namespace GuiClr.ViewWindow.Export.Items
{
    /// <summary>
    /// Export item that bundles any number of clips. The supported formats and the AVI resolution
    /// and region options are recomputed whenever the Clips collection changes, and a CheckBox
    /// selection-mode format is refused while any clip spans more than one distinct camera.
    /// </summary>
    public class MultiClipExport : ExportBase, IMultiClipExport, GuiClr.Containers.IDragDropContainerIndexed, IExportContainer
    {
        [NotNull]
        private readonly IClipFactory m_clipFactory;

        public MultiClipExport(
            ExportFormats formatEnum,
            IEnumerable<ClipInfo> clipInfoList,
            ExportEntryPoint entryPoint,
            [NotNull] IAlertManager alertManager,
            [NotNull] IClipFactory clipFactory,
            [NotNull] IDefaultNameFactory nameFactory,
            [NotNull] IExportAlertFactory exportAlertFactory,
            [NotNull] GuiManager guiManager,
            [NotNull] IExportJobProxy exportJobProxy,
            [NotNull] ISupportedFormatsFactory supportedFormatsFactory,
            [NotNull] IExportJobFactory exportJobFactory,
            [NotNull] IDialogService dialogService,
            [NotNull] IDiscBurnManager discBurnManager)
                : base(
                    alertManager,
                    entryPoint,
                    nameFactory,
                    exportAlertFactory,
                    guiManager,
                    exportJobProxy,
                    supportedFormatsFactory,
                    exportJobFactory,
                    dialogService,
                    discBurnManager)
        {
            // A keyframe timeline export takes the default name built for the keyframe entry
            // point, not the one the base class made.
            if (entryPoint == ExportEntryPoint.KeyFrameTimelineExport)
            {
                Name = m_nameFactory.Create(ExportEntryPoint.KeyframeExport, true);
            }

            m_clipFactory = clipFactory;
            // Clips must exist before the supported formats are refreshed and the format is
            // picked, because both depend on the clip list.
            var initialClips = m_clipFactory.Create(this, clipInfoList);
            Clips = new ObservableCollection<IExportClip>(initialClips);
            // The handler is attached only after the initial clips are in the collection, so the
            // initial clips do not raise Add notifications.
            Clips.CollectionChanged += OnClipsChanged_;

            RefreshSupportedFormats_();
            AttachToClip();

            // If the requested format is not among the supported formats for these clips, Format
            // ends up null. SingleOrDefault throws if two supported formats share the same enum.
            Format = SupportedFormats.SingleOrDefault(item => item.FormatEnum == formatEnum);
        }

        /// <inheritDoc />
        public override bool AllowDrop => ExportJobProxy.Status == ExportJobState.Idle;

        /// <summary>
        ///     Clips to be exported. Clips can be added to or removed from this list.
        /// </summary>
        public ObservableCollection<IExportClip> Clips { get; }

        /// <inheritDoc />
        public override IFormat Format
        {
            get => base.Format;
            set
            {
                // check if the selection device mode is camera level, and we have any camera count > 1
                if (value != null && value.SelectionMode == SingleObjectCheckModes.CheckBox)
                {
                    // Distinct cameras are counted after mapping replay devices to their
                    // non-replay id. Two entries for the same camera therefore count as one.
                    var clips = GetClips()
                        .Where(clip => DistinctCameraCount(clip.Devices) > 1)
                        .ToList();

                    if (clips.Any())
                    {
                        // warn the user
                        ValidateDeviceCountOnFormatChange_(clips);

                        // we look for a native format item and select it
                        if (Format == null)
                        {
                            // This applies only when nothing was selected yet. It falls back to
                            // the native format so the item is not left without a format. An
                            // existing selection is kept unchanged, and the rejected value is
                            // dropped. The setter runs again here with NativeFormat and passes the
                            // check unless that format also uses CheckBox mode.
                            Format = m_allFormats.OfType<NativeFormat>().SingleOrDefault();
                        }

                        // The CheckBox-mode value is never stored while any clip has more than one
                        // camera.
                        return;
                    }
                }

                base.Format = value;
            }
        }

        /// <summary>
        ///     The Command to add new clips
        /// </summary>
        public ICommand AddClipCommand =>
            new DelegateCommand(AddClip_, CanAdd_);

        /// <summary>
        ///     The ICommand to remove specified Export from the export list
        /// </summary>
        public ICommand RemoveExportCommand =>
            new Command(null, Remove_, null, null, null, null, null);

        /// <summary>
        /// The new clip is built from the current GUI selection and active window.
        /// </summary>
        private void AddClip_()
        {
            var clip = m_clipFactory.Create(this, m_guiManager.SelectionManager, m_guiManager.ActiveWindow);
            Clips.Add(clip);
            SelectedClip = clip;
            if (SelectedClip != null)
            {
                // AttachToClip runs again here, so anything it hooks up also covers the newly
                // selected clip.
                AttachToClip();
            }
        }

        private bool CanAdd_()
        {
            return true;
        }

        private void Remove_(object sender)
        {
            var clip = sender as IExportClip;
            // The index is taken before removal so that the neighbouring clip can be selected
            // afterwards. A clip that is not in the list gives -1.
            int index = Clips.IndexOf(clip);

            if (clip != null)
            {
                Clips.Remove(clip);
                clip.Dispose();
            }

            // Nothing is reselected when the list is empty or when a selection survived the
            // removal.
            if (!Clips.Any() || SelectedClip != null)
            {
                return;
            }

            // The clip just before the removed one is selected. If the first clip was removed, or
            // the sender was not found, the new first clip is selected instead.
            if (index > 0)
            {
                SelectedClip = Clips[index - 1];
            }
            else
            {
                SelectedClip = Clips[0];
            }
        }

        /// <inheritDoc />
        public override IEnumerable<IExportClip> GetClips()
        {
            // A copy is returned, so callers can enumerate it while Clips changes.
            return Clips.ToList();
        }

        /// <inheritDoc />
        public override void SelectDefaultClip()
        {
            SelectedClip = Clips.FirstOrDefault();
        }

        /// <inheritDoc />
        protected override void OnClipDeviceUpdate_()
        {
            base.OnClipDeviceUpdate_();

            // The AVI resolution is recomputed from all clips only when there is more than one
            // clip. With a single clip the base handling is enough.
            if (Format is AVIFormat avi && Clips.Count > 1)
            {
                avi.UpdateResolution(GetClips());
            }
        }

        /// <inheritDoc />
        protected override void OnFormatOptionsChanged_()
        {
            RefreshFormatOptions_();
            RefreshDefaultClipSelection_();
        }

        /// <summary>
        ///     Handle the drag and drop for an item being dropped onto this Multiclip
        /// </summary>
        /// <param name="shouldAbortDragAndDrop">Value to determine whether the entire drag and drop action should fail or not</param>
        private bool HandleDragAndDrop_(object item, out bool shouldAbortDragAndDrop)
        {
            // assume that we shouldn't abort the entire operation
            shouldAbortDragAndDrop = false;

            // if the item dragged on top of us is us, do nothing and fail out
            if (item == this)
            {
                // Dropping an item on itself aborts the whole drag operation instead of just
                // failing.
                shouldAbortDragAndDrop = true;
                return false;
            }

            // check if drag and drop is valid and nothing is in progress, otherwise abort
            if (!CanDrop(item))
            {
                shouldAbortDragAndDrop = true;
                return false;
            }

            switch (item)
            {
                // try to add multiclip
                case MultiClipExport multiClip:
                    // The merge is refused when it would put multi-camera clips under this item's
                    // camera-level (CheckBox) format.
                    shouldAbortDragAndDrop = HasInvalidExportDeviceSelectionMode_(multiClip);
                    if (shouldAbortDragAndDrop)
                    {
                        var DeviceLossWhenGroupingHeader = GetString("DeviceLossWhenGroupingHeader");
                        var DeviceLossWhenGroupingContent = GetString("DeviceLossWhenGroupingContent");
                        CreateAndDisplayAlert_(DeviceLossWhenGroupingHeader, DeviceLossWhenGroupingContent);
                        return false;
                    }

                    foreach (IExportClip clip in multiClip.Clips)
                        Clips.Add(clip.Clone(this));
                    break;

                // try to add singleclip
                case ISingleClipExport singleClip:
                    if (singleClip.SelectedClip == null)
                    {
                        // A single export with no selected clip counts as handled, but nothing is
                        // added.
                        return true;
                    }

                    shouldAbortDragAndDrop = HasInvalidExportDeviceSelectionMode_(singleClip);
                    if (shouldAbortDragAndDrop)
                    {
                        var DeviceLossWhenGroupingHeader = GetString("DeviceLossWhenGroupingHeader");
                        var DeviceLossWhenGroupingContent =
                            GetString("DeviceLossWhenGroupingContent");
                        CreateAndDisplayAlert_(DeviceLossWhenGroupingHeader, DeviceLossWhenGroupingContent);
                        return false;
                    }

                    IExportClip clone = singleClip.SelectedClip.Clone(this);
                    Clips.Add(clone);
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        ///     This method handles the callback for the Clips collection changing for the supported formats
        /// </summary>
        private void OnClipsChanged_([NotNull] object sender, [NotNull] NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Adding a clip changes only formats and options. Removing one may also leave
                    // zero or one clip, which needs the selection reset.
                    RefreshSupportedFormats_();
                    RefreshFormatOptions_();
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RefreshSupportedFormats_();
                    RefreshFormatOptions_();
                    RefreshDefaultClipSelection_();
                    break;
            }

            // This runs for every action, including Reset, Move and Replace, which skip the
            // refreshes above.
            ValidateResolution_();

            RaisePropertyChanged_(() => Clips);
        }

        /// <summary>
        ///     This method will handle making the tab control tab selection for the default export clip
        /// </summary>
        private void RefreshDefaultClipSelection_()
        {
            // With exactly one clip left, that clip becomes selected. With none left, the
            // selection is cleared.
            if (Clips.Count == 1)
            {
                SelectDefaultClip();
            }

            if (!Clips.Any())
            {
                SelectedClip = null;
            }
        }

        /// <summary>
        ///     This method will refresh all the options for a given format, disabling/enabling options pertaining to multiclip
        ///     Avi restrictions
        /// </summary>
        private void RefreshFormatOptions_()
        {
            if (!(Format is AVIFormat format))
            {
                return;
            }

            // With more than one AVI clip, region and resolution cannot be edited, and any region
            // already set is cleared. A single clip restores both.
            if (Clips is { } && Clips.ToList().Count > 1)
            {
                format.ImageRegion.IsAvailable = false;
                format.ImageRegion.ResetRoi();
                format.Resolution.CanChangeResolution = false;
            }
            else
            {
                format.Resolution.CanChangeResolution = true;
                format.ImageRegion.IsAvailable = true;
            }

            format.UpdateResolution(GetClips());
        }

        /// <summary>
        ///     This method will validate that the device count for a context is valid upon changing selection mode to camera level
        ///     selections
        /// </summary>
        private void ValidateDeviceCountOnFormatChange_(IList<IExportClip> clips)
        {
            // The clips argument is not used. The same device-loss alert is shown regardless of
            // which clips triggered it.
            var header = GetString("DeviceLossWhenGroupingHeader");
            var content = GetString("DeviceLossWhenGroupingContent");
            CreateAndDisplayAlert_(header, content);
        }

        /// <summary>
        ///     If the format is avi and the clips contained in the multiclip export contain more than one clip then we need to
        ///     make the resolution of the multiclip item unavailable to the user.
        /// </summary>
        private void ValidateResolution_()
        {
            if (Format is AVIFormat format)
            {
                if (Clips.Count > 1)
                {
                    format.Resolution.CanChangeResolution = false;
                }
                else
                {
                    format.Resolution.CanChangeResolution = true;
                }
            }
        }

        /// <inheritDoc />
        public override void Dispose()
        {
            // do not want to receive any more events
            Clips.CollectionChanged -= OnClipsChanged_;

            // dispose of all clips
            foreach (var clip in Clips.ToList())
            {
                clip.Dispose();
            }

            Clips.Clear();
            base.Dispose();
        }

        /// <summary>
        ///     This method will determine whether a given item can be dragged and dropped into the MultiClip Export item. The item
        ///     can be either a multiclip or a singleclip.  Drag and drop functionality is disallowed if the current export
        ///     has drag and drop disabled (due to ongoing exports)
        /// </summary>
        /// <param name="draggedItem">Item which will become added to the multiclip as a singleclip upon drop</param>
        public bool CanDrop(object draggedItem)
        {
            // Other export items are droppable only while idle. A bare clip is droppable
            // regardless of its source. This item must also be idle.
            var isSingleIsClipExport = draggedItem is ISingleClipExport single &&
                                       single.ExportJobProxy.Status == ExportJobState.Idle;
            var isSingleIsClip = draggedItem is IExportClip;
            var isMultiClipExport = draggedItem is MultiClipExport multi && multi.ExportJobProxy.Status == ExportJobState.Idle && multi != this;
            return ExportJobProxy.Status == ExportJobState.Idle && (isMultiClipExport || isSingleIsClipExport || isSingleIsClip);
        }

        /// <summary>
        ///     This method will handle the response of adding an item via drag and drop.
        /// </summary>
        public bool TryAddFromDragAndDrop(object item, out bool shouldAbortDragAndDrop)
        {
            // handle export items dropped on this multiclip
            var result = HandleDragAndDrop_(item, out shouldAbortDragAndDrop);

            // add a singular IExportClip
            if (item is IExportClip p && !shouldAbortDragAndDrop)
            {
                Clips.Add(p.Clone(this));
                return true;
            }

            return result;
        }

        /// <summary>
        ///     This method will handle the response of adding an item via drag and drop with specific ordering.
        /// </summary>
        public bool TryAddFromDragAndDropAtIndex(object item, out bool shouldAbortDragAndDrop, int index)
        {
            shouldAbortDragAndDrop = false;

            // attempt to insert at defined index for singular IExportClip
            if (item is IExportClip p)
            {
                // A clip is refused, and the drag aborted, while this item is not idle.
                if (!CanDrop(item))
                {
                    shouldAbortDragAndDrop = true;
                    return false;
                }
                // Only existing positions are accepted. An index equal to Count, meaning the end
                // of the list, is rejected rather than appended.
                if (index >= 0 && index < Clips.Count)
                {
                    Clips.Insert(index, p.Clone(this));
                    return true;
                }
                return false;
            }

            return HandleDragAndDrop_(item, out shouldAbortDragAndDrop);
        }

        /// <summary>
        ///     Checks if the current MultiClip export is valid for a potential merge with another MultiClip export based on
        ///     device modes
        /// </summary>
        private bool HasInvalidExportDeviceSelectionMode_(MultiClipExport multiClip)
        {
            // A missing format on either side counts as invalid, so the merge is refused.
            if (Format == null || multiClip?.Format == null)
            {
                // invalid state!
                return true;
            }

            // only allow the merge to happen if camera level only has 1 camera
            return Format.SelectionMode == SingleObjectCheckModes.CheckBox &&
                   multiClip.Format.SelectionMode == SingleObjectCheckModes.Checkmarks &&
                   multiClip.Clips.Any(item => DistinctCameraCount(item.Devices) > 1);
        }

        /// <summary>
        ///     Checks if the current MultiClip export is valid for a potential merge with a SingleClip export based on
        ///     device modes
        /// </summary>
        private bool HasInvalidExportDeviceSelectionMode_(ISingleClipExport singleClip)
        {
            // A missing format on either side counts as invalid, so the merge is refused.
            if (Format == null || singleClip?.Format == null)
            {
                // invalid state!
                return true;
            }
            // only allow the merge to happen if camera level only has 1 camera
            if (Format.SelectionMode == SingleObjectCheckModes.CheckBox &&
                singleClip.Format.SelectionMode == SingleObjectCheckModes.Checkmarks)
            {
                // A null selected clip or device list counts as zero cameras, so the merge is
                // allowed.
                return DistinctCameraCount(singleClip.SelectedClip?.Devices) > 1;
            }

            return false;
        }

        /// <summary>
        ///     Gets the distinct camera count
        /// </summary>
        private int DistinctCameraCount(Collection<DeviceGid> devices)
        {
            if (devices == null)
            {
                return 0;
            }

            // Devices are grouped by their non-replay id, so replay and live entries for one
            // camera count once.
            return devices.Select(d => d.ToNonReplayDeviceGid.DeviceIdString).Distinct().Count();
        }
    }
}
