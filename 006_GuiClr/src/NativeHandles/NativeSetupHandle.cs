/*
 * Owns one native setup object together with its deleter and hands out its raw pointer. Explicit
 * Dispose and the finalizer both end in Clear, and Dispose suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeHandles {
	unsafe partial class NativeSetupHandle : IDisposable {

		private GuiClr.Client.ViewControls.ControlSetSetupVCNativeImpl* pNative;
		private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}
		#region Construction Destruction
		private void Destruct_() {
			Clear();
		}
		#endregion

		#region Dispose
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		virtual protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]System.Boolean b) {
			Destruct_();
		}
		~NativeSetupHandle() {
			Dispose(false);
		}
		#endregion
		/// <summary>
		/// &amp;*pNative is the same address as pNative, so GetRef and op_MemberSelection return
		/// the identical pointer.
		/// </summary>
		public GuiClr.Client.ViewControls.ControlSetSetupVCNativeImpl* GetRef() { return &*pNative; }
		public GuiClr.Client.ViewControls.ControlSetSetupVCNativeImpl* op_MemberSelection() { return pNative; }
	}
}
