/*
 * Holds one native scheduler template control object together with the deleter that frees it, and
 * releases both through Clear whether the handle is disposed explicitly or finalized.
 */
using GuiClr.Base.Controls;
using GuiClr.Client.SetupWindows;
using System;

namespace NativeHandles
{
    internal partial class NativeSchedulerHandle : IDisposable
    {
        private unsafe SchedulerTemplateControlNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        protected virtual void Dispose(bool bClearVariables)
        {
            // Both branches call Clear, so a finalized handle still frees its native object.
            if (bClearVariables)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NativeSchedulerHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// The pointer stays owned by this handle and must not be used after Dispose.
        /// </summary>
        unsafe public SchedulerTemplateControlNativeImpl* GetRef()
        {
            return pNative;
	    }
    }
}
