using EagleClr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export.Formats;

namespace GuiClr.App.Export
{
    /// <summary>
    /// Notifies subscribers when the ExportProgress has been reported
    /// </summary>
    /// <param name="progress">Describes the current export progress, whether a server response or status update.</param>
    public delegate void ExportProgressUpdateHandler(ExportProgress progress);

    /// <summary>
    /// Used by events that carry one whole export.
    /// </summary>
    public delegate void ExportHandler(IExport export);

    /// <summary>
    /// An export item in the queue, bound to the UI and checked for errors through IDataErrorInfo.
    /// </summary>
    public interface IExport : INotifyPropertyChanged, IDisposable, IDataErrorInfo, IPreviewItem
    {
        Guid Id { get; }

        /// <summary>
        /// Changing the format changes SupportedFormats-dependent options and InputRoi.
        /// </summary>
        IFormat Format { get; set; }

        string Name { get; set; }

        /// <summary>
        /// Should be one of GetClips().
        /// </summary>
        IExportClip SelectedClip { get; set; }

        /// <summary>
        /// False while IDataErrorInfo reports errors; RefreshErrors re-evaluates them.
        /// </summary>
        bool IsValid { get; }

        bool IsChecked { get; set; }

        bool IsSelected { get; set; }

        bool IsExpanded { get; set; }

        bool AllowDrop { get; }

        IEnumerable<IFormat> SupportedFormats { get; }

        Rect InputRoi { get; set; }

        /// <summary>
        /// Reports the progress and state of the running job once an export has started.
        /// </summary>
        IExportJobProxy ExportJobProxy { get; }

        ExportItemStatus Status { get; set; }

        IEnumerable<IExportClip> GetClips();

        /// <summary>
        /// Used when no clip is selected, for example after clips change.
        /// </summary>
        void SelectDefaultClip();
        
        /// <remarks>
        /// Start() returns a Task so it can be awaited.
        /// </remarks>
        Task StartExport(string destinationFolder);

        /// <remarks>Start() returns a Task so it can be awaited.</remarks>
        Task StartDiscBurnExport();

        void RefreshErrors();

        string GetClipDefaultName(IExportClip clip);

        /// <summary>
        /// This method exclusively calculates the export roi based on the current value of aspect ratio.
        /// </summary>
        void SyncInputRoi();
    }
}
