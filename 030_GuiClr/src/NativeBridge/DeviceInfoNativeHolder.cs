/*
 * Holds one pointer to a native device info panel object and frees it through Module1.delete.
 * Clear, Dispose and the finalizer all end in the same null-checked release. Dispose suppresses
 * finalization because nothing remains to free.
 */
using System;
using Owl;
using System.Runtime.InteropServices;
using GuiClr.Forms;

namespace NativeBridge
{
    internal partial class DeviceInfoNativeHolder : IDisposable
    {
        private unsafe DeviceInfoPanelNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object once; later calls find nothing to free.
        /// </summary>
        public unsafe void Clear()
        {
            if (pNative != null)
            {
                Module1.@delete(pNative);
                pNative = null;
                m_pDeleter = null;
            }
        }

        ~DeviceInfoNativeHolder()
		{
			Dispose(false);
		}
		/// <summary>
		/// Returns the raw pointer without handing over ownership, and any copy of it dangles once
		/// Clear has run.
		/// </summary>
		public unsafe DeviceInfoPanelNativeImpl* GetRef()
		{
			return pNative;
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			Clear();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
    }
}
