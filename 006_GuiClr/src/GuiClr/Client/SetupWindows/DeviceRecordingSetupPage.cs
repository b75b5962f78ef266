/*
 * Recording setup page for device settings that offers the apply-to-devices, restore-defaults,
 * cancel, OK and apply buttons. On disposal it closes its view before the base is torn down.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client;
using GuiClr.Client.Controls;
using GuiClr.Forms;

namespace GuiClr.Client.SetupWindows
{
	partial class DeviceRecordingSetupPage: ControlSetSetupPage
	{
		private System.Windows.Forms.Label m_pManualRecordTimeLabel;
		private U32InfoItemUpDown m_pManualRecordTime;
		private System.Windows.Forms.Label m_pManualRecordTimePostLabel;
		private System.Windows.Forms.Label m_pManualRecordPreRecordTimeLabel;
		private FloatInfoItemUpDown m_pManualRecordPreRecordTime;
		private System.Windows.Forms.Label m_pManualRecordPreRecordPostLabel;
		private Control m_spacePanel;

		public DeviceRecordingSetupPage()
		{
			bool bDispose = false;
			// If setting the buttons throws, bDispose stays false, and the finally disposes the
			// base so the partly built page is released.
			try
			{
				SetupButtons =
					SetupButton_t.applyToDevices
					| SetupButton_t.restoreDefaults
					| SetupButton_t.cancel
					| SetupButton_t.ok
					| SetupButton_t.apply;
				bDispose = true;
			}
			finally
			{
				if(!bDispose)
					base.Dispose(true);
			}
		}
		
		#pragma warning disable 109
		private void Destruct_()
		{
			CloseCSView_();
		}

		#pragma warning restore 109
		
		public static Image GetImage()
		{
			return ResourceLoader.GetBitmap("DeviceRecording");
		}
		
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			// On the finalizer path only the base runs; the views are left to their own finalizers.
			if(!b) {
				base.Dispose(false);
			} else {
				// The view is closed first, and the finally still disposes the base if
				// CloseCSView_ throws.
				try {
					Destruct_();
				} finally {
					base.Dispose(true);
				}
			}
		}
	}
}
