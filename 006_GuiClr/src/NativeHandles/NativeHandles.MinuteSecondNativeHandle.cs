/*
 * Owns the native pointer behind MinuteSecondInfoItemControl, together with its deleter.
 * op_MemberSelection and GetRef return the same raw pointer without passing on ownership, so no
 * pointer obtained from them may be used after Dispose.
 */
using System;
using System.Runtime.InteropServices;
namespace NativeHandles
{
	internal partial class MinuteSecondNativeHandle : IDisposable
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe GuiClr.Client.Controls.MinuteSecondInfoItemControlNativeImpl*
		op_MemberSelection()
		{
			// MinuteSecondInfoItemControl casts this result in GetInfoItemName.
			return pNative;
		}

		public unsafe GuiClr.Client.Controls.MinuteSecondInfoItemControlNativeImpl* GetRef()
		{
			return pNative;
		}

		unsafe private GuiClr.Client.Controls.MinuteSecondInfoItemControlNativeImpl* pNative;
		unsafe private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			// Both branches call Clear, so the native object is freed whether or not the call
			// comes from an explicit dispose.
			if (b)
				Clear();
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
	}
}
