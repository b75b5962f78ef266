// Stand-in for the native client engine's backup requests (the engine is a host program that is not
// rebuilt here; see README): the native half of 006's GuiClr.Panels.BackupManager, which 018's archive
// task starts. The engine asked the devices' server to back up their recordings over a time range, and
// the site's backup information then reported the backup's progress. Here a backup of devices none of
// whose servers has its backup service enabled (the catalog's IsBackupEnabled, from the site file) is
// answered NotSupported with no backup id. Otherwise the backup gets an id and its backup information
// in the catalog, running, and goes device by device on its own thread, its PercentComplete the share
// of devices done, reported on the starting thread's context; it ends done, with NoData for an empty
// range, or UserAborted when aborted. No recordings are copied.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Panels
{
    public partial class BackupManager
    {
        private readonly HashSet<BackupGid> m_aborted = new HashSet<BackupGid>();

        public IAsyncOperation Backup(IList<DeviceGid> devices, DateTime startTime, DateTime endTime, bool bDeleteOldest, Action<BackupGid, Error> resultHandler)
        {
            SystemCatalog catalog = (SystemCatalog)GuiManagerBase.Instance.SystemCatalog;
            if (!devices.Any(d => catalog.GetServer(d.ToServerGid)?.IsBackupEnabled ?? false))
            {
                resultHandler?.Invoke(null, Error.NotSupported);
                return null;
            }

            var backupGid = (BackupGid)GidProtoConvert.Create(GidType.Backup, Guid.NewGuid());
            SynchronizationContext context = SynchronizationContext.Current;
            Action<BackupState, float> report = (state, percent) =>
            {
                var info = new BackupInfo(backupGid, state, percent, startTime, endTime);
                SendOrPostCallback notify = _ => catalog.ReportBackup_(info);
                if (context != null)
                    context.Post(notify, null);
                else
                    notify(null);
            };
            catalog.ReportBackup_(new BackupInfo(backupGid, BackupState.Running, 0.0f, startTime, endTime));
            resultHandler?.Invoke(backupGid, Error.Success);

            new Thread(() =>
            {
                for (int done = 1; done <= devices.Count && endTime > startTime; done++)
                {
                    Thread.Sleep(200);
                    lock (m_aborted)
                    {
                        if (m_aborted.Remove(backupGid))
                        {
                            report(BackupState.UserAborted, (float)(done - 1) / devices.Count);
                            return;
                        }
                    }
                    report(BackupState.Running, (float)done / devices.Count);
                }
                report(endTime > startTime ? BackupState.None : BackupState.NoData, endTime > startTime ? 1.0f : 0.0f);
            }) { IsBackground = true, Name = "Backup" }.Start();
            return null;
        }

        public void Abort(BackupGid backupId)
        {
            lock (m_aborted)
            {
                m_aborted.Add(backupId);
            }
        }

        /// <summary>
        /// 021's archive page moves the server's archive cursor back to a start time: with no
        /// server backup service there is no cursor to move.
        /// </summary>
        public void ResetCursor(ServerGid serverId, DateTime startTime)
        {
        }

        public void ResetCursor(ServerGid serverId)
        {
        }
    }
}

namespace GuiClr.App
{
    public partial class BackupInfo
    {
        internal BackupInfo(BackupGid id, BackupState state, float percentComplete, DateTime footageStart, DateTime footageEnd)
        {
            m_id = id;
            m_state = state;
            m_percentComplete = percentComplete;
            m_footageStartTime = footageStart.Ticks;
            m_footageEndTime = footageEnd.Ticks;
            m_actualExecutionStartTime = DateTime.Now.Ticks;
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// A backup's information, new as added, known as updated (its handlers hear it).
        /// </summary>
        internal void ReportBackup_(BackupInfo backup)
        {
            Report_(m_backupInfos.Notify.Invoke, new[] { backup }, b => GetBackupInfo(b.Id) != null, new List<BackupGid>());
        }
    }
}
