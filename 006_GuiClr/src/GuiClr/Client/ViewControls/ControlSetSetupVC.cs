/*
 * View control for a control-set setup page that relays info-item change callbacks to
 * InfoItemChanged subscribers, with itself as sender, and then raises Edited.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Client.ViewControls {
	public partial class ControlSetSetupVC : SetupViewControlBase2, Controls.IInfoItemParameterProxy {
		public event InfoItemGroupHandler InfoItemChanged;
		protected unsafe void raise_InfoItemChanged(Object value0, boost.InfoGroupInfo* value1, boost.InfoGroupItem* value2) {
			if( InfoItemChanged != null ) InfoItemChanged(value0, value1, value2);
		}

		CmnClient.ControlSetViewType_t m_csViewType;
		readonly NativeHandles.NativeSetupHandle m_pNativeImpl;

		#region Construction/Destruction
		private void Construct_() {

		}

		private void Destruct_() {

		}
		#endregion

		unsafe private void InfoItemChangedCb_(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem) {
			if( InfoItemChanged != null ) InfoItemChanged(this, pInfo, pItem);
			raise_Edited();
		}

		unsafe ControlSetSetupVCNativeImpl* NativeImpl {
			get { return &*m_pNativeImpl.GetRef(); }
		}

		protected override void Dispose(System.Boolean b) {
			// When disposing, the base goes first and the native handle is released in finally
			// even if that throws; the finalizer path leaves the handle to its own finalizer.
			if( b ) {
				try {
					base.Dispose(b);
				} finally {
					m_pNativeImpl.Dispose();
				}
			} else {
				try {
					base.Dispose(b);
				} finally {
				}
			}
		}

	}
}
