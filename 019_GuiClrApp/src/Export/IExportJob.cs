using System;
using EagleClr;

namespace GuiClr.App.Export
{
    /// <summary>
    /// An ExportJobProxy will convert the IExportJob into a client side or server side export job.
    /// An Export isn't conceptually a disjoint jobs in the concrete fashion that a direct mapping
    ///  of IExportJob to export-items.
    /// </summary>
    public interface IExportJob : IDisposable
    {
        /// <summary>
        /// UUID is a unique number assigned to an export job (in the same way that a Gid is only used to
        /// group a specific set of resources).
        /// </summary>
        Uuid Uuid { get; }

        /// <summary>
        /// The output name; Uuid, not this name, identifies the job.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Fires with both server responses and status updates.
        /// </summary>
        event ExportProgressUpdateHandler UpdateProgressChanged;

        /// <summary>
        /// Stop and restart processing an export job
        /// </summary>
        void Pause();

        /// <summary>
        /// Only meaningful after Pause.
        /// </summary>
        void Resume();
    
        /// <remarks>
        /// Snapshot tells ExportFullStates so start logically recording output frames
        /// without a duration or by ending exactly where the jobs starts.
        /// </remarks>
        void Snapshot();

        /// <summary>
        /// Start, Snapshot and Stop control the job's run; Pause and Resume are the pair.
        /// </summary>
        void Start();

        void Stop();
    }
}
