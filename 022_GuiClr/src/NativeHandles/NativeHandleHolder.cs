/*
 * Owns one native user-notification object together with the deleter that frees it, and hands out
 * the raw pointer through GetRef. Disposal and finalization both free it through Clear.
 */
using System;

namespace NativeHandles
{
	internal partial class NativeHandleHolder : IDisposable
	{
        private unsafe GuiClr.ViewWindow.NativeImplUserNotification* pNative;

		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

        private void OnDispose()
        {
            Clear();
        }
        private void OnFinalize()
        {
            Clear();
        }
        /// <summary>
        /// The pointer stays owned by this holder and must not be used after the holder is
        /// disposed.
        /// </summary>
        public unsafe GuiClr.ViewWindow.NativeImplUserNotification* GetRef()
        {
            return pNative;
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Clear();
                return;
            }
            Clear();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
	}
}
