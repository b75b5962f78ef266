using System;
using System.Collections.ObjectModel;
using EagleCs;
using GuiClr.App.Export;

namespace GuiClr.App.Clips
{
    /// <summary>
    /// A clip represents a known gid and a local time-range to play live-sync,
    /// or archive from.  An ClipArchive only has one clip.  An PreviewItem may
    /// have multiple clips.
    /// </summary>

    public interface IClip : IPreviewItem, IDisposable
    {
        /// <summary>
        /// Creation time of the clip itself, not the start of the footage it covers.
        /// </summary>
        DateTime DateCreated { get; }

        ObservableCollection<DeviceGid> Devices { get; }

        /// <summary>
        /// One of Devices; it picks which device is shown in single-device views.
        /// </summary>
        DeviceGid SelectedDevice { get; set; }

        /// <summary>
        /// This is just for UI state.
        /// </summary>
        bool IsSelected { get; set; }

        DateTime StartTime { get; }

        DateTime EndTime { get; }

        /// <summary>
        /// Settable range; StartTime and EndTime are read-only views of it.
        /// </summary>
        TimeRange TimeRange { get; set; }

        /// <summary>
        /// This is just for UI state.
        /// </summary>
        bool IsVisible { get; set; }

        string Name { get; }

        /// <summary>
        /// Gives a separate clip, so edits to the copy leave this one unchanged.
        /// </summary>
        IClip Clone();
    }
}
