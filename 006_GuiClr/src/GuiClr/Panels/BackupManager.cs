/*
 * Implements the dispose pattern for BackupManager: Dispose calls Dispose(true), which runs the
 * empty Dispose_ hook only when disposing, then suppresses finalization.
 */
using System;

using EagleClr;
using EagleCs;

using CmnClient;
using GuiClr.App;

namespace GuiClr.Panels
{
    public partial class BackupManager : IDisposable
    {
        public BackupManager()
        {
        }

        #region IDisposable

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose_();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        void Dispose_()
        {
        }

        #endregion
    }
}
