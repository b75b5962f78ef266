using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The export job an export item starts (018 ExportJobFactory, LiveSnapshotExport): it holds the
    /// export's parameters and clips, hands them to the engine's export job and passes on the
    /// progress that job reports. Uuid names the job to the image panels that preview it.
    /// </summary>
    public class ExportJob : IExportJob
    {
        private readonly ExportJobNativeImpl m_nativeImpl;
        private ExportProgressUpdateHandler m_updateProgressChanged;
        private ExportParams m_params;

        public ExportJob(ExportParams exportParams, IEnumerable<IExportClip> clips)
            : this(exportParams, clips.Select(clip => new ClipInfo(clip.Devices, clip.TimeRange)))
        {
        }

        /// <summary>
        /// The older export task's clips (018 ExportTask's ExportClipProxy).
        /// </summary>
        public ExportJob(ExportParams exportParams, IEnumerable<GuiClr.App.Clip> clips)
            : this(exportParams, clips.Select(clip => new ClipInfo(clip.Devices, clip.TimeRange)))
        {
        }

        private ExportJob(ExportParams exportParams, IEnumerable<ClipInfo> clips)
        {
            Uuid = Uuid.Generate();
            m_nativeImpl = new ExportJobNativeImpl(clips.ToList());
            m_nativeImpl.ProgressChanged += raise_UpdateProgressChanged;
            SetParams(exportParams);
        }

        public Uuid Uuid { get; }

        public virtual string FileName
        {
            get { return m_params.Filename; }
        }

        /// <summary>
        /// A live snapshot job takes its frame when created and its parameters when the user
        /// starts the export; the job's other controls read the latest parameters.
        /// </summary>
        public void SetParams(ExportParams exportParams)
        {
            m_params = exportParams;
            m_nativeImpl.SetParams(exportParams);
        }

        public virtual void Start()
        {
            m_nativeImpl.Start();
        }

        public virtual void Stop()
        {
            m_nativeImpl.Stop();
        }

        public virtual void Pause()
        {
            m_nativeImpl.Pause();
        }

        public virtual void Resume()
        {
            m_nativeImpl.Resume();
        }

        public virtual void Snapshot()
        {
            m_nativeImpl.Snapshot();
        }

        public virtual event ExportProgressUpdateHandler UpdateProgressChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_updateProgressChanged = (ExportProgressUpdateHandler)Delegate.Combine(m_updateProgressChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_updateProgressChanged = (ExportProgressUpdateHandler)Delegate.Remove(m_updateProgressChanged, value);
            }
        }

        protected virtual void raise_UpdateProgressChanged(ExportProgress progress)
        {
            m_updateProgressChanged?.Invoke(progress);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_nativeImpl.ProgressChanged -= raise_UpdateProgressChanged;
                m_nativeImpl.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
