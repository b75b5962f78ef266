using System;
using System.Runtime.InteropServices;
namespace NativeHandles
{
	/// <summary>
	/// The native-part handle of the mapped-value info-item combo boxes (they call it NativeImplHandle,
	/// the name 022's thumbnail panel handle has, so they name this one by alias), as the other
	/// control handles: it hands out the native part and frees it once.
	/// </summary>
	internal partial class MappedValueComboBoxNativeHandle : IDisposable
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe GuiClr.Client.Controls.MappedValueInfoItemComboBoxNativeImpl*
		op_MemberSelection()
		{
			return pNative;
		}

		public unsafe GuiClr.Client.Controls.MappedValueInfoItemComboBoxNativeImpl* GetRef()
		{
			return pNative;
		}

		unsafe private GuiClr.Client.Controls.MappedValueInfoItemComboBoxNativeImpl* pNative;
		unsafe private IAutoNativePtrDeleter* m_pDeleter;

		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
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
