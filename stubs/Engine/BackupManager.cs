// Stand-in for the native client engine's backup requests (the engine is a host program that is not
// rebuilt here; see README): the native half of 006's GuiClr.Panels.BackupManager, which 018's archive
// task starts. The engine asked the devices' server to back up their recordings over a time range, and
// the site's backup information then reported the backup's progress. No server's backup service is
// reachable without it, so a backup is answered NotSupported with no backup id, on the caller's thread,
// and there is no backup to abort.
using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Panels
{
    public partial class BackupManager
    {
        public IAsyncOperation Backup(IList<DeviceGid> devices, DateTime startTime, DateTime endTime, bool bDeleteOldest, Action<BackupGid, Error> resultHandler)
        {
            resultHandler?.Invoke(null, Error.NotSupported);
            return null;
        }

        public void Abort(BackupGid backupId)
        {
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
