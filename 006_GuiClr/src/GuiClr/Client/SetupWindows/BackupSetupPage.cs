/*
 * Setup page for backup settings. An enable box gates the device tree, the schedule spin boxes,
 * the time picker and the delete-oldest option, and the status labels are refreshed alongside it.
 * Construct_ binds the page to the instance handle from ClientSystemVC.get_Instance and subscribes
 * to its NewServerList event. Destruct_ unsubscribes and closes the view, and Dispose then
 * releases the formatter and that handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;

using If;

namespace GuiClr.Client.SetupWindows {
	partial class BackupSetupPage : ControlSetSetupPage {
		readonly NativeHandles.ClientSystemHandle m_pClientSystemVC;

		public static Image GetImage() { return ResourceLoader.GetBitmap( "BackupLarge" ); }

		private BoolInfoItemCheckBox m_pEnabledCheckBox;
		private GroupBox m_pDeviceGroupBox;
		private DeviceListInfoItemTree m_pDeviceTree;
		private GroupBox m_pOptionsGroupBox;
		private Label m_pPeriodLabel;
		private U16InfoItemUpDown m_pPeriodUpDown;
		private Label m_pPeriodPostLabel;
		private Label m_pDurationLabel;
		private U16InfoItemUpDown m_pDurationUpDown;
		private Label m_pDurationPostLabel;
		private Label m_pStartDateLabel;
		private U16InfoItemUpDown m_pStartDateUpDown;
		private Label m_pStartDatePostLabel;
		private Label m_pExecuteTimeLabel;
		private TimeInfoItemControl m_pExecuteTimePicker;
		private BoolInfoItemCheckBox m_pDeleteOldestCheckBox;
		private GroupBox m_pStatusGroupBox;
		private Label m_pStatusLabel;
		private Label m_pStatus;
		private Label m_pLastBackupLabel;
		private Label m_pLastBackup;
		private Label m_pNextBackupLabel;
		private Label m_pNextBackup;

		#region Construction/Destruction
		private void Construct_() {
			NativeHandles.ClientSystemHandle pInstance = default( NativeHandles.ClientSystemHandle );
			ClientSystemVC.get_Instance( ref pInstance );
			try {
				// The temporary is disposed in finally whether op_Assign succeeds or throws; later
				// code uses only the member handle.
				m_pClientSystemVC.op_Assign( pInstance );
			} finally {
				pInstance.Dispose();
			}
			m_pClientSystemVC.op_MemberSelection().NewServerList += new InteropServerStatusPtrListCb( OnNewServerList_ );
		}

		private void Destruct_() {
			// Removing a freshly built delegate works because delegate equality compares target
			// and method; this must run before m_pClientSystemVC is disposed.
			m_pClientSystemVC.op_MemberSelection().NewServerList -= new InteropServerStatusPtrListCb( OnNewServerList_ );

			CloseCSView_();
		}
		#endregion

		#region Events
		private void OnEnabledCheckedChanged_() {
			EnableControls_( m_pEnabledCheckBox.Checked );
			UpdateStatusControls_();
		}

		/// <summary>
		/// Update the Start Date lower bound to match the duration.
		/// </summary>
		private void OnDurationChanged_( Object sender, EventArgs e ) {
			// Example: a duration of 7 makes 7 the hard-coded minimum, so the start-date box stays
			// at 7 or above unless its item minimum is higher.
			m_pStartDateUpDown.HardCodedMinimum = m_pDurationUpDown.Value;
		}
		#endregion


		readonly GuiClr.Base.Helpers.DateTimeFormatter m_dateTimeFormatter = new DateTimeFormatter();

		private void EnableControls_( bool bEnabled ) {
			m_pDeviceGroupBox.Enabled = bEnabled;
			// Info-item controls get ForceDisable instead of Enabled so their own permission-based
			// state survives re-enabling; plain labels and group boxes are toggled directly. The
			// status group is not touched.
			m_pDeviceTree.ForceDisable = !bEnabled;

			m_pOptionsGroupBox.Enabled = bEnabled;
			m_pPeriodLabel.Enabled = bEnabled;
			m_pPeriodUpDown.ForceDisable = !bEnabled;
			m_pPeriodPostLabel.Enabled = bEnabled;
			m_pDurationLabel.Enabled = bEnabled;
			m_pDurationUpDown.ForceDisable = !bEnabled;
			m_pDurationPostLabel.Enabled = bEnabled;
			m_pStartDateLabel.Enabled = bEnabled;
			m_pStartDateUpDown.ForceDisable = !bEnabled;
			m_pStartDatePostLabel.Enabled = bEnabled;
			m_pExecuteTimeLabel.Enabled = bEnabled;
			m_pExecuteTimePicker.ForceDisable = !bEnabled;
			m_pDeleteOldestCheckBox.ForceDisable = !bEnabled;
		}

		#region Dispose
		override protected void Dispose( bool b ) {
			// Each step sits in the finally of the one before, so a throw in Destruct_ or
			// base.Dispose still lets the formatter and the handle be released.
			if( b ) {
				try {
					Destruct_();
				} finally { 
					try {
						base.Dispose( b );
					} finally { 
						try {
							m_dateTimeFormatter.Dispose();
						} finally {
							try {
								m_pClientSystemVC.Dispose();
							} finally {
							}
						}
					}
				}
			} else {
				// Without disposing, only Destruct_ and the base run; the formatter and the handle
				// are left alone.
				try {
					Destruct_();
				} finally { 
					base.Dispose(b);
				}
			}
		}
		#endregion
	}
}
