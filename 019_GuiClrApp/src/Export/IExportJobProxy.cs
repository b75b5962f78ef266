/*
 * Presents a single export job to the UI. It offers commands to pause, resume, stop, remove,
 * restore and open the job's folder, plus progress figures: percentage, frames, data, estimate and
 * time remaining, with a status and a status message. A job enters through Start, StartDisc or
 * StartLiveSnapshot, each taking a region of interest, a display adjustment and an aspect ratio.
 */
using System;
using System.Windows;
using System.Windows.Input;
using EagleClr;
using GuiClr.App.Enums;

namespace GuiClr.App.Export
{
    /// <summary>
    /// Interface is to swap-out the real IExportManager implementation as fake,
    /// so we can exercise the IExportJob and IExport objects.
    /// </summary>
    public interface IExportJobProxy : IDisposable
    {
        /// <summary>
        /// PercentChanged carries a string through SysStringHandler, while Percentage holds an int.
        /// </summary>
        event SysStringHandler PercentChanged;

        event VoidHandler StatusChanged;

        double AspectRatio { get; }

        IDisplayAdjustmentProxy DisplayAdjustmentProperties { get; }

        Rect Roi { get; }

        Uuid JobId { get; }

        ICommand OpenFolderCommand { get; }

        ICommand PauseCommand { get; }

        ICommand RemoveCommand { get; }

        ICommand ResumeCommand { get; }

        ICommand RestoreCommand { get; }

        ICommand StopCommand { get; }

        bool IsFileExport { get; }

        double Data { get; }

        double Estimate { get; }

        int Frames { get; }

        string FileName { get; }

        int Percentage { get; }

        ExportJobState Status { get; }

        string StatusMessage { get; }

        TimeSpan TimeRemaining { get; }

        void Start(IExportJob job, Rect roi, IDisplayAdjustmentProxy imageProperties, double aspectRatio);

        void StartDisc(IExportJob job, Rect roi, IDisplayAdjustmentProxy imageProperties, double aspectRatio);

        void StartLiveSnapshot(IExportJob m_exportJob, Rect roi, IDisplayAdjustmentProxy displayAdjustment, double aspectRatio);
    }
}
