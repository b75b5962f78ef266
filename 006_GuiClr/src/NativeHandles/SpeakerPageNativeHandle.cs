/*
 * Owning wrapper for the native speaker page implementation and its deleter, reached through
 * op_MemberSelection and freed by Clear from either disposal path.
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
	partial class SpeakerPageNativeHandle: IDisposable
	{
		unsafe GuiClr.Client.SetupWindows.DeviceSpeakerSetupPageNativeImpl* pNative;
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
		
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe GuiClr.Client.SetupWindows.DeviceSpeakerSetupPageNativeImpl* op_MemberSelection()
		{
			return pNative;
		}
		
		/// <summary>
		/// The flag only matters to overrides; here both branches just call Clear.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			if(!b) {
				Clear();
			} else {
				Clear();
			}
		}
		
		/// <summary>
		/// After Dispose(true) has freed the object, SuppressFinalize tells the runtime not to
		/// finalize this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
