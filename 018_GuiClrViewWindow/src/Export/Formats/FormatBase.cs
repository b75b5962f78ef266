/*
 * Base for the export formats. It holds the export context, the preview options, the GUI and
 * registry helpers, and a list of format options. Each derived constructor fills that list and
 * then attaches to it with AttachToFormatOptions. Clip changes, device changes and save requests
 * are passed on to every entry in the list, and refresh requests go only to refreshable entries.
 * Dispose undoes this setup: it detaches, disposes and clears the options, and only after that
 * releases the preview options and helpers.
 */
using EagleClr;
using GuiClr.ViewWindow.Export.Preview;
using System.Collections.Generic;
using System.Linq;
using GuiClr.ViewWindow.Export.FormatOptions;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Helpers;
using GuiClr.App.Clips;
using GuiClr.App.Export;
using GuiClr.App.Export.Preview;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// A derived class sets Extension and SelectionMode and implements the abstract members. It
    /// builds its option objects from m_guiManager, m_registryHelper and PreviewOptions, which the
    /// base constructor has already filled before the derived constructor body runs.
    /// </summary>
    public abstract class FormatBase :
        ProxyBase,
        GuiClr.App.Export.Formats.IFormat,
        IFormatOptionObserver
    {
        /// <summary>
        /// After construction this is never null, because the constructor falls back to
        /// GuiManager.Instance. Dispose sets it to null.
        /// </summary>
        protected IGuiManagerBase m_guiManager;
        protected IRegistryHelper m_registryHelper;
        /// <summary>
        /// Written through the PreviewOptions setter, so every change goes through SetValue_. When
        /// the constructor is given null, it creates a PreviewOptions bound to this format.
        /// </summary>
        IPreviewOptions m_previewOptions = null;

        bool m_isVisible = false;
        bool m_isSingleFrame = false;
        bool m_showMultiDevicePreview;

        #region - Public Properties -

        public abstract bool IsValid { get; }
        public abstract string Name { get; }
        public abstract string OptionsDisplayName { get; }
        public abstract ExportFormats FormatEnum { get; }
        public abstract ExportParams GetExportParams(IEnumerable<IExportClip> clips);

        protected IExport ExportReference { get; set; }

        public string Extension { get; protected set; }

        public List<IFormatOptions> FormatOptions { get; }

        /// <summary>
        /// A plain auto-property with no SetValue_ call. GetExportParams copies it into the export
        /// parameters.
        /// </summary>
        public bool IsLive { get; set; }

        public bool IsSingleFrame
        {
            get => m_isSingleFrame;
            set => SetValue_(ref m_isSingleFrame, value, () => IsSingleFrame);
        }

        public bool IsVisible
        {
            get => m_isVisible;
            set => SetValue_(ref m_isVisible, value, "IsVisible");
        }

        public IPreviewOptions PreviewOptions
        {
            get => m_previewOptions;
            set => SetValue_(ref m_previewOptions, value, () => PreviewOptions);
        }

        public SingleObjectCheckModes SelectionMode { get; protected set; }

        public bool ShowMultiDevicePreview
        {
            get => m_showMultiDevicePreview;
            protected set => SetValue_(ref m_showMultiDevicePreview, value, "ShowMultiDevicePreview");
        }

        /// <summary>
        /// No limit by default. A format such as PDF overrides it with its own cap.
        /// </summary>
        public virtual int MaxResolutionWidth => int.MaxValue;

        #endregion

        protected FormatBase(
            IExport exportReference,
            IPreviewOptions previewOptions = null,
            IGuiManagerBase guiManager = null,
            IRegistryHelper registryHelper = null)
        {
            ExportReference = exportReference;

            PreviewOptions = previewOptions ?? new PreviewOptions(this);
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_registryHelper = registryHelper ?? new RegistryHelperDeprecated();

            // Starts empty. An option added after AttachToFormatOptions has run is not observed by
            // this format.
            FormatOptions = new List<IFormatOptions>();
        }

        #region - IFormat -

        public virtual void Dispose()
        {
            // Detaching first means the options cannot notify this format while they are being
            // disposed.
            DetachFromFormatOptions();

            foreach (var formatOption in FormatOptions)
            {
                formatOption.Dispose();
            }
            FormatOptions.Clear();

            // Dispose of preview options last due to interdependency
            ((System.IDisposable)PreviewOptions)?.Dispose();
            // After this point GetReferenceClip returns null and InputRoiUpdate does nothing.
            // Dispose sets ExportReference to null a few lines below.
            PreviewOptions = null;

            m_guiManager = null;
            m_registryHelper = null;
            ExportReference = null;
        }

        public IExportClip GetReferenceClip()
        {
            // Returns null when there is no export reference, which includes the state after
            // Dispose.
            return ExportReference?.SelectedClip;
        }

        /// <summary>
        /// Perform updates depending on a change in the current clip.
        /// </summary>
        /// <param name="clip"></param>
        public void OnClipChanged(IExportClip clip)
        {
            FormatOptions.ForEach(formatOption => formatOption.OnClipChanged(clip));
        }

        /// <summary>
        /// Perform updates depending on a change in the device selection.
        /// </summary>
        public void OnDeviceSelectionChanged()
        {
            FormatOptions.ForEach(formatOption => formatOption.OnDeviceChanged());
        }

        public void RefreshFormatOptions()
        {
            // Only options that implement IRefreshableFormatOption are refreshed. ToList takes a
            // snapshot before any Refresh call runs.
            FormatOptions.OfType<IRefreshableFormatOption>().ToList().ForEach(formatOption => formatOption.Refresh());
        }

        public void Save()
        {
            foreach (var formatOption in FormatOptions)
                formatOption.Save();
        }

        /// <summary>
        /// Attach the FormatBase (or its derived children)
        /// to the observable FormatOption.
        /// </summary>
        public void AttachToFormatOptions()
        {
            // Options that do not implement IFormatOptionObservable are skipped. Calling this
            // method twice calls Attach twice on each observable option.
            foreach (IFormatOptionObservable formatOption in FormatOptions.OfType<IFormatOptionObservable>())
            {
                formatOption.Attach(this);
            }
        }

        /// <summary>
        /// Updates the snapshot mode format by setting the IsSingleFrame property.
        /// </summary>
        public virtual void SnapshotModeUpdate()
        {
            // Do nothing
        }

        public virtual void InputRoiUpdate()
        {
            // Does nothing when the export reference is null.
            ExportReference?.SyncInputRoi();
        }

        public void DetachFromFormatOptions()
        {
            foreach (IFormatOptionObservable formatOption in FormatOptions.OfType<IFormatOptionObservable>())
            {
                formatOption.Detach(this);
            }
        }
        #endregion
    }
}
