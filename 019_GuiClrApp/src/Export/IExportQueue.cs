using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using GuiClr.App.Enums;

namespace GuiClr.App.Export
{
    /// <summary>
    /// Encapsulates logic for add Exports to and removing Exports from the Doc
    /// and a TabPanel on which there can be Exports in ExportItem
    /// </summary>
    public interface IExportQueue : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// This collection mutates and represents the current lifetime of Exports.
        /// </summary>
        ObservableCollection<IExport> Exports { get; }

        /// <param name="clipInfos"> List of ClipInfo path nodes in a ClipArchive, containing a DeviceGid and a TimeRange. </param>
        /// <param name="entryPoint">The Entry point exists so UI can report errors describing where the batch export came from.</param>
        /// <remarks>
        /// When there's more than one frame in a clip and single frame select is on, single frame select takes precedence.
        /// </remarks>
        Task<IExport> AddAsync(IEnumerable<ClipInfo> clipInfos, ExportEntryPoint entryPoint = ExportEntryPoint.ExportAdd, ExportFormats format = ExportFormats.NATIVE);

        /// <param name="devices">List of specific devices to export.</param>
        /// <param name="startTime">Start of the export region in UTC.</param>
        /// <param name="endTime">UTC end time of the export region.</param>
        /// <param name="entryPoint">
        /// The Entry point exists so UI can report errors describing where the batch export came from.
        /// </param>
        Task<IExport> AddAsync(List<DeviceGid> devices, DateTime startTime, DateTime endTime, ExportEntryPoint entryPoint = ExportEntryPoint.ExportAdd, ExportFormats format = ExportFormats.NATIVE);

        /// <param name="devices">List of specific devices to export.</param>
        /// <param name="startTime">Start of the export region in UTC.</param>
        /// <param name="endTime">UTC end time of the export region.</param>
        /// <param name="name">The Name files are typically not supposed to have.</param>
        /// <param name="entryPoint">
        /// The Entry point exists so UI can report errors describing where the batch export came from.
        /// </param>
        Task<IExport> AddWithNameAsync(List<DeviceGid> devices, DateTime startTime, DateTime endTime, string name, ExportEntryPoint entryPoint = ExportEntryPoint.ExportAdd, ExportFormats format = ExportFormats.NATIVE);

        /// <summary>
        /// Translates a single frame to a square roi in the center of dewarping centroid
        /// </summary>
        Task AddRecordedSnapshotAsync(DeviceGid device, DateTime startTime, ImageParams imageParams);

        /// <param name="results">An enumerable Ilist cast of a list</param>
        Task AddSearchResultItemsAsync(IEnumerable results, ExportEntryPoint entryPoint = ExportEntryPoint.AppearanceSearch);

        /// <param name="bookmarks">An enumerable Ilist cast of transient or disk-committed bookmarks</param>
        Task AddBookmarksAsync(IEnumerable bookmarks, ExportEntryPoint entryPoint = ExportEntryPoint.Bookmark);

        /// <param name="export">Export form passed from Quick Export Pop up</param>
        /// <param name="deviceName">Name of the device the quick export is being initiated from</param>
        Task AddQuickExportAsync(IExport export, string deviceName);

        /// <summary>
        /// This is an alternative to adding to the bottom of the existing list, adjusting to the top position is a more useful experience.
        /// </summary>
        void MoveExportToDone(IExport export);

        /// <summary>
        /// Takes the export out of Exports and the document; the export is disposed by whoever owns
        /// it.
        /// </summary>
        void Remove(IExport export);

        /// <summary>
        /// Batch form of Remove for a set of exports.
        /// </summary>
        void Remove(IEnumerable<IExport> export);
    }
}
