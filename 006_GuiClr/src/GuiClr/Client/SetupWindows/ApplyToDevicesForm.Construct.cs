using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GuiClr.App;
using GuiClr.Base.Forms;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;
using Button = System.Windows.Forms.Button;
using Label = GuiClr.Base.Controls.Label;
using Localization = Owl.Localization;

namespace GuiClr.Client.SetupWindows
{
	/// <summary>
	/// The half of ApplyToDevicesForm that stood in the native code: the form's construction (the
	/// caption, the built 026 system tree in its WinForms host with device check boxes in place of
	/// the older 036 device tree, OK and Cancel, the wait form, a control-set view) and its OK.
	/// The commit to the checked devices goes through the control-set view (the engine stand-in
	/// sends nothing).
	/// </summary>
	internal partial class ApplyToDevicesForm
	{
		public unsafe ApplyToDevicesForm( CmnSys.DeviceAddress* pDevice, List<ISetupPageControl> pControls )
		{
			m_pControls = pControls;
			m_pVC = new NativeHandles.ViewControlHandle<ControlSetSetupVC>( new ControlSetSetupVC() );
			m_waitForm = new WaitForm();

			m_caption = new Label();
			m_caption.Text = Localization.GetString( "ApplyToDevicesButtonText" );
			m_caption.Dock = DockStyle.Top;

			m_deviceTree = new GuiClr.SystemTree.SystemTreeWinForms();
			m_deviceTree.ShowCheckBoxes = true;
			m_deviceTree.Dock = DockStyle.Fill;
			m_deviceTree.DeviceChecked += OnDeviceChecked_;

			m_okButton = new Button();
			m_okButton.Text = Localization.GetString( "OkButtonText" );
			m_okButton.Click += OnOkClick_;

			m_cancelButton = new Button();
			m_cancelButton.Text = Localization.GetString( "CancelButtonText" );
			m_cancelButton.Click += OnCancelClick_;

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			buttons.Controls.Add( m_cancelButton );
			buttons.Controls.Add( m_okButton );

			Text = Localization.GetString( "ApplyToDevicesButtonText" );
			AcceptButton = m_okButton;
			CancelButton = m_cancelButton;
			Controls.Add( m_deviceTree );
			Controls.Add( m_caption );
			Controls.Add( buttons );

			m_waitForm.Owner = this;
			m_pVC.op_MemberSelection().OpenView();
		}

		private void OnDeviceChecked_( DeviceGid device, bool bChecked )
		{
			m_bCanCommit = m_deviceTree.CheckedDeviceCount > 0;
		}

		private void OnOkClick_( object sender, EventArgs e )
		{
			if (!m_bCanCommit)
				return;

			EnableControls_( false );

			try
			{
				m_pVC.op_MemberSelection().CommitChanges( false );
			}

			finally
			{
				EnableControls_( true );
			}

			this.DialogResult = DialogResult.OK;
		}
	}
}
