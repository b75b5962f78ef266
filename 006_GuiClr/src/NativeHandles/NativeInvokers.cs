/*
 * Relay objects that hold a delegate and copies of its arguments in unmanaged memory, so that a
 * callback can be run later through the synchronization control given to the base relay. Each
 * constructor allocates an HGlobal block and copies the argument by value, so the caller's pointer
 * only needs to be valid during construction. DoInvoke_ calls the delegate with the copied value.
 * Disposal runs Destruct_ before base disposal on both paths.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnClient;
using GuiClr;
using GuiClr.Client;
using GuiClr.Client.ViewControls;

namespace NativeHandles {

	/// <summary>
	/// SetupPageStateInvoker4 - Relays a setup page state callback to the synchronization object
	/// </summary>
	sealed partial class SetupPageStateInvoker4 : CallbackRelayBase {
		InteropSetupPageStateCb		m_pDelegate;
		unsafe SetupPageState_t*	m_pParam1;

		public unsafe SetupPageStateInvoker4(ViewModelHost pRefClass, InteropSetupPageStateCb pDelegate, Control pSynchronizationObject, SetupPageState_t* param1)
			: base(pRefClass,pSynchronizationObject) {
			m_pDelegate= pDelegate;
			// The argument is copied into its own HGlobal block, so param1 must be non-null and
			// readable here, but it can be released as soon as the constructor returns.
			m_pParam1= (SetupPageState_t*)Marshal.AllocHGlobal(sizeof(SetupPageState_t));
			*m_pParam1= *param1;
		}
		protected override unsafe void DoInvoke_() {
			// The delegate receives the copied struct by value.
			m_pDelegate(*m_pParam1);
		}
		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				base.Dispose(true); }
			} else {
				try { Destruct_(); } finally {
				base.Dispose(false); }
			}
		}
	}

	/// <summary>
	/// ResultIdInvoker4 - Relays a result id callback to the synchronization object
	/// </summary>
	sealed partial class ResultIdInvoker4 : CallbackRelayBase {
		InteropResultIdCb						m_pDelegate;
		/// <summary>
		/// Result id argument held through a pointer.
		/// </summary>
		unsafe uint*							m_pParam1;
		/// <summary>
		/// Native result record argument held through a pointer.
		/// </summary>
		unsafe boost.NativeResultRecord*		m_pParam2;

		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				base.Dispose(true); }
			} else {
				try { Destruct_(); } finally {
				base.Dispose(false); }
			}
		}
	}

	/// <summary>
	/// UInt32Invoker4 - Relays an unsigned integer callback to the synchronization object
	/// </summary>
	sealed partial class UInt32Invoker4 : CallbackRelayBase {
		UInt32Handler		m_pDelegate;
		unsafe uint*		m_pParam1;

		public unsafe UInt32Invoker4(ViewModelHost pRefClass, UInt32Handler pDelegate, Control pSynchronizationObject, uint* param1)
			: base(pRefClass,pSynchronizationObject) {
			m_pDelegate= pDelegate;
			// Allocates sizeof(uint), which is 4 bytes, and copies the caller's value into it, so
			// param1 must be non-null here.
			m_pParam1= (uint*)Marshal.AllocHGlobal(sizeof(uint));
			*m_pParam1= *param1;
		}
		protected override unsafe void DoInvoke_() {
			// The stored value is passed at invoke time, not read from the caller's original
			// pointer.
			m_pDelegate(*m_pParam1);
		}
		protected override void Dispose(bool b) {
			if (b) {
				// Destruct_ runs before base disposal on both the disposing and the finalizer
				// paths.
				try { Destruct_(); } finally {
				base.Dispose(true); }
			} else {
				try { Destruct_(); } finally {
				base.Dispose(false); }
			}
		}
	}

}
