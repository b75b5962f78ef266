/*
 * Owning wrapper around the native microphone page implementation and its deleter, exposed through
 * op_MemberSelection and freed by Clear.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using Core = NativeHandles;

namespace NativeHandles
{
	partial class MicPageNativeHandle: IDisposable
	{
		unsafe GuiClr.Client.SetupWindows.DeviceMicrophoneSetupPageNativeImpl* pNative;
		unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		private void Destruct_()
		{
			Clear();
		}
		
		#pragma warning disable 1591
		
		/// <summary>
		/// Returns the pointer as held; callers must not keep it past Dispose, which frees the
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe GuiClr.Client.SetupWindows.DeviceMicrophoneSetupPageNativeImpl* op_MemberSelection()
		{
			return pNative;
		}
		
		/// <summary>
		/// Both paths call Clear, so the finalizer and explicit disposal free the native object the
		/// same way.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if(!b) {
				Clear();
			} else {
				Clear();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
