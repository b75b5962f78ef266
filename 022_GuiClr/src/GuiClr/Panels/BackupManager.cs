/*
 * Implements the dispose pattern around an empty cleanup step: Dispose() calls Dispose(true),
 * which runs Destruct_, and then suppresses finalization.
 */
using System;
using GuiClr;
using GuiClr.App;


namespace GuiClr.Panels
{
    public class BackupManager : IDisposable
    {
        #region Construction and Destruction

        public BackupManager()
        {
        }

        private void Destruct_()
        {
        }

        protected virtual void Dispose(Boolean disposing) => ((Action<Boolean>)(value => { if (value) {
            Destruct_();
        } }))(disposing);
        public void Dispose() {  Dispose(true);  GC.SuppressFinalize(this); }

        #endregion
    }
}
