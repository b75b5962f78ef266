/*
 * Connects a native export job to the export interface. Start, Stop, Pause, Resume and Snapshot
 * each pass the native object's op_MemberSelection result to their own Module1 function. FileName
 * returns a stored string. UpdateProgressChanged collects subscribers, and
 * raise_UpdateProgressChanged calls them with an ExportProgress. Dispose(true) runs Destruct_ and
 * then disposes the native wrapper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;
using StringOps = EagleClr.StringOps;
using ModeTypes = GuiClr.App.Enums.ModeTypes;
using boost;
using ExportComandTypes = GuiClr.App.Enums.ExportComandTypes;
using EagleClr;
using ExportJobNativeImpl = EagleClr.awf;

namespace GuiClr.ViewWindow
{
    /// <summary>Encapsulates the export progress and facilitates export path getting.</summary>                               
    public class ExportJob : IExportJob
    {
        #region ExportProgressUpdateChanged Event
        private GuiClr.App.Export.ExportProgressUpdateHandler m_updateProgressChanged;
        private IEnumerable<IClip> m_clips;
        /// <summary>
        /// The native wrapper is disposed only on the Dispose(true) path; the finalizer path leaves
        /// it alone.
        /// </summary>
        private readonly ExportJobNativeImpl m_nativeImpl;
        private string m_pFileName;
        #endregion ExportProgressUpdateChanged Event

        #region Public Methods
        public unsafe virtual void Start()
        {
            Module1.qwq(m_nativeImpl.op_MemberSelection());
        }

        public unsafe virtual void Stop()
        {
            Module1.qwr(m_nativeImpl.op_MemberSelection());
        }

        public unsafe virtual void Pause()
        {
            Module1.qws(m_nativeImpl.op_MemberSelection());
        }

        public unsafe virtual void Resume()
        {
            Module1.qwt(m_nativeImpl.op_MemberSelection());
        }

        public unsafe virtual void Snapshot()
        {
            Module1.qwp(m_nativeImpl.op_MemberSelection());
        }

        public virtual string FileName
        {
            get
            {
                return m_pFileName;
            }
        }

        public virtual event ExportProgressUpdateHandler UpdateProgressChanged
        {
            // Synchronized makes add and remove lock on the instance, so two concurrent
            // subscriptions cannot overwrite each other's combined delegate.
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

        [SpecialName]
        protected virtual void raise_UpdateProgressChanged(ExportProgress progress)
        {
            // The delegate is read into a local once, so a concurrent remove between the null
            // check and the call cannot turn the call into a null invoke.
            ExportProgressUpdateHandler handler = m_updateProgressChanged;
            if (handler != null)
            {
                handler(progress);
            }
        }
        #endregion        

        #region Private Methods

        /// <summary>
        /// Private implementation of the destructor. 
        /// </summary>
        private void Destruct_()
        {
           
        }

        #endregion // Private Methods

        /// <summary>
        /// On the disposing path, the return inside try still runs the finally block, so the native
        /// wrapper is disposed right after Destruct_, even if Destruct_ throws. With disposing
        /// false, nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                    return;
                }
                finally
                {
                    m_nativeImpl.Dispose();
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because Dispose(true) has already done all the cleanup
            // this class has.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members
    } // class ExportJob

} // namespace GuiClr.ViewWindow
