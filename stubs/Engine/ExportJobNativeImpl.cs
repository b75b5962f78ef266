// Stand-in for the native client engine's export job (the engine is a host program that is not
// rebuilt here; see README): the native half of 018's GuiClr.ViewWindow.ExportJob. It takes the
// job's parameters and clips and its start, stop, pause, resume and snapshot calls, keeps the job's
// state and runs on its own thread, reporting progress on the thread that started it (the GUI's, when
// it has a synchronization context), as the engine does. It decodes no video, so a started
// job finds no frames in its clips and ends with NoFrames; a job stopped before then ends with
// ShuttingDown. It writes no file.
using System;
using System.Collections.Generic;
using System.Threading;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;

namespace GuiClr.ViewWindow
{
    public class ExportJobNativeImpl : IDisposable
    {
        private readonly List<ClipInfo> m_clips;
        private readonly ManualResetEvent m_resumed = new ManualResetEvent(true);
        private ExportParams m_params;
        private SynchronizationContext m_startContext;
        private bool m_bStarted;
        private bool m_bStopped;

        public ExportJobNativeImpl(List<ClipInfo> clips)
        {
            m_clips = clips;
        }

        public event ExportProgressUpdateHandler ProgressChanged;

        public void SetParams(ExportParams exportParams)
        {
            m_params = exportParams;
        }

        /// <summary>
        /// A snapshot job keeps the frame at its clip's start; with no video there is none to keep.
        /// </summary>
        public void Snapshot()
        {
        }

        public void Start()
        {
            if (m_bStarted)
            {
                return;
            }

            m_bStarted = true;
            m_clips.ForEach(clip => new List<DeviceGid>(clip.Devices).ForEach(device => GuiClr.Audit.EventAuditVC.RecordAccess_(device, clip.TimeRange.StartTime, clip.TimeRange.EndTime)));
            m_bStopped = false;
            m_startContext = SynchronizationContext.Current;
            new Thread(Run_) { IsBackground = true, Name = "Export job" }.Start();
        }

        public void Stop()
        {
            m_bStopped = true;
            m_resumed.Set();
        }

        public void Pause()
        {
            m_resumed.Reset();
        }

        public void Resume()
        {
            m_resumed.Set();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Run_()
        {
            Report_(ExportStatus.InitializingEncoder);
            m_resumed.WaitOne();
            // Each clip's devices over its range would be read here; no stream delivers a frame.
            Report_(m_bStopped ? ExportStatus.ShuttingDown : ExportStatus.NoFrames);
            m_bStarted = false;
        }

        private void Report_(ExportStatus status)
        {
            var progress = new ExportProgress(0.0, 0, 0, status);
            if (m_startContext != null)
            {
                m_startContext.Post(_ => ProgressChanged?.Invoke(progress), null);
            }
            else
            {
                ProgressChanged?.Invoke(progress);
            }
        }
    }
}
