// Stand-in for the native client engine's export job (the engine is a host program that is not
// rebuilt here; see README): the native half of 018's GuiClr.ViewWindow.ExportJob. It takes the
// job's parameters and clips and its start, stop, pause, resume and snapshot calls, keeps the job's
// state and runs on its own thread, reporting progress on the thread that started it (the GUI's, when
// it has a synchronization context), as the engine does. It decodes no video, so the frames are
// blank: an image format writes one blank image of the job's size; any other format writes the
// export as a data store that the import (stubs/Engine/ImportManager.cs) opens again: its format,
// range, note, password flag and each clip's cameras and range, one blank frame a second (one each
// Periodic seconds; Number caps the count; none from a camera with no recorded video). Progress goes
// clip by clip, camera by camera, with the frames counted and the bytes written; a job with no frames
// in its clips ends with NoFrames, one that cannot write its file with WriteErrorFile, one stopped
// with ShuttingDown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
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
        private DateTime? m_snapshotTime;
        private Dictionary<string, Tuple<string, string, bool>> m_cameras;

        public ExportJobNativeImpl(List<ClipInfo> clips)
        {
            m_clips = clips;
        }

        public event ExportProgressUpdateHandler ProgressChanged;

        /// <summary>
        /// Also takes the cameras' names, makers and whether they have recorded video (a camera the
        /// catalog does not list as one is taken to have) from the catalog, on the caller's (the GUI's) thread.
        /// </summary>
        public void SetParams(ExportParams exportParams)
        {
            m_params = exportParams;
            ISystemCatalog catalog = GuiManagerBase.Instance?.SystemCatalog;
            m_cameras = m_clips.SelectMany(c => c.Devices).GroupBy(d => d.GidAsString).ToDictionary(g => g.Key, g =>
            {
                IEntityInfo entity = catalog?.GetEntity(g.First());
                return Tuple.Create(entity?.Name, catalog?.GetRoot(g.First())?.Manufacturer, (entity as IEntityInfoCamera)?.HasRecordedData ?? true);
            });
        }

        /// <summary>
        /// A snapshot job keeps the frame of this moment (blank here), which a later start writes.
        /// </summary>
        public void Snapshot()
        {
            m_snapshotTime = DateTime.Now;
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
            int steps = m_clips.Sum(c => c.Devices.Count);
            uint frames = 0;
            int done = 0;
            try
            {
                if (m_clips.All(c => c.Devices.All(d => Frames_(c, d) == 0)))
                {
                    Report_(ExportStatus.NoFrames);
                    return;
                }
                using (var stream = new FileStream(m_params.Filename, FileMode.Create))
                {
                    if (m_params.Type >= ExportType.Png && m_params.Type <= ExportType.Tiff)
                    {
                        WriteBlankImage_(stream);
                        Report_(ExportStatus.Complete, 1.0, 1, (ulong)stream.Length);
                        return;
                    }
                    var writer = new JsonTextWriter(new StreamWriter(stream)) { Formatting = Formatting.Indented };
                    writer.WriteStartObject();
                    Write_(writer, "export", m_params.Type.ToString());
                    Write_(writer, "store", Guid.NewGuid());
                    Write_(writer, "start", m_params.StartTime);
                    Write_(writer, "end", m_params.EndTime);
                    Write_(writer, "note", m_params.PageUserText);
                    Write_(writer, "password", !string.IsNullOrEmpty(m_params.Password));
                    Write_(writer, "snapshot", m_snapshotTime);
                    writer.WritePropertyName("clips");
                    writer.WriteStartArray();
                    foreach (var clip in m_clips)
                    {
                        writer.WriteStartObject();
                        Write_(writer, "name", clip.Name);
                        Write_(writer, "start", clip.TimeRange.StartTime);
                        Write_(writer, "end", clip.TimeRange.EndTime);
                        Write_(writer, "frames", Frames_(clip));
                        writer.WritePropertyName("cameras");
                        writer.WriteStartArray();
                        foreach (var device in clip.Devices)
                        {
                            m_resumed.WaitOne();
                            if (m_bStopped)
                            {
                                Report_(ExportStatus.ShuttingDown, (double)done / steps, frames, (ulong)stream.Position);
                                return;
                            }
                            writer.WriteStartObject();
                            Write_(writer, "id", device.GidAsString);
                            Write_(writer, "name", m_cameras[device.GidAsString].Item1);
                            Write_(writer, "manufacturer", m_cameras[device.GidAsString].Item2);
                            Write_(writer, "server", device.ToServerGid?.GidAsString);
                            Write_(writer, "cluster", device.ToClusterGid?.GidAsString);
                            writer.WriteEndObject();
                            writer.Flush();
                            frames += Frames_(clip, device);
                            Report_(ExportStatus.InProgress, (double)++done / steps, frames, (ulong)stream.Position);
                            Thread.Sleep(100);
                        }
                        writer.WriteEndArray();
                        writer.WriteEndObject();
                    }
                    writer.WriteEndArray();
                    writer.WriteEndObject();
                    writer.Flush();
                    Report_(ExportStatus.Complete, 1.0, frames, (ulong)stream.Length);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                Report_(ExportStatus.WriteErrorFile, 0.0, frames, 0);
            }
            finally
            {
                m_bStarted = false;
            }
        }

        /// <summary>
        /// A clip's blank frames: a snapshot's one, else one a second of its range (one each
        /// Periodic seconds), at most Number when that is set.
        /// </summary>
        private uint Frames_(ClipInfo clip)
        {
            if (m_params.IsSnapshot || m_snapshotTime.HasValue)
            {
                return 1;
            }
            double seconds = (clip.TimeRange.EndTime - clip.TimeRange.StartTime).TotalSeconds;
            uint frames = (uint)(seconds / Math.Max((int)m_params.Periodic, 1));
            return m_params.Number > 0 ? Math.Min(frames, m_params.Number) : frames;
        }

        /// <summary>
        /// A camera's frames of a clip: none from a camera with no recorded video, but for the frame
        /// of the moment a snapshot keeps.
        /// </summary>
        private uint Frames_(ClipInfo clip, DeviceGid device)
        {
            return m_cameras[device.GidAsString].Item3 || m_snapshotTime.HasValue ? Frames_(clip) : 0;
        }

        private void WriteBlankImage_(Stream stream)
        {
            using (var image = new System.Drawing.Bitmap(m_params.Width, m_params.Height))
            {
                var format = m_params.Type == ExportType.Png ? System.Drawing.Imaging.ImageFormat.Png
                    : m_params.Type == ExportType.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg
                    : m_params.Type == ExportType.Tiff ? System.Drawing.Imaging.ImageFormat.Tiff
                    : System.Drawing.Imaging.ImageFormat.Bmp;
                image.Save(stream, format);
            }
        }

        private static void Write_(JsonWriter writer, string name, object value)
        {
            writer.WritePropertyName(name);
            writer.WriteValue(value);
        }

        private void Report_(ExportStatus status, double percent = 0.0, uint count = 0, ulong written = 0)
        {
            var progress = new ExportProgress(percent, count, written, status);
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
