/*
 * A Windows Forms dialog for naming a PTZ preset, with a name box, a home-preset check box and OK
 * and Cancel buttons. It holds a counted reference to a device command view control and listens to
 * that control's PTZ command results. Disposal must unsubscribe from those results before the
 * reference is released.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GuiClr.Client;

namespace GuiClr.ViewWindow
{
	public partial class PTZPresetNameForm : Form
	{
		private readonly Label m_nameLabel;

		private readonly TextBox m_name;

		private readonly GuiClr.Base.Controls.CheckBox m_homePreset;

		private readonly Button m_okButton;

		private readonly Button m_cancelButton;

		private readonly NativeHandles.DeviceCmdRef m_pVC;

		private readonly NativeHandles.PresetNameFormHandle m_pNativeImpl;

		private UInt32 m_commandId;

		private void RemoveCmdResultHandler()
		{
			// A new delegate works for removal because .NET delegates compare equal by target and
			// method.
			m_pVC.op_MemberSelection().PtzCmdResult -= new CmdResultHandler(OnPtzCmdResult_);
		}

		private unsafe PTZPresetNameFormNativeImpl* NativeImpl
		{
			get
			{
				return m_pNativeImpl.GetRef();
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					RemoveCmdResultHandler();
					return;
				}
				finally
				{
					// Each release sits in its own finally, so a throw from one still lets the
					// later ones run; the order is base form, native object, device reference,
					// then the controls.
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							((IDisposable)(m_pNativeImpl)).Dispose();
						}
						finally
						{
							try
							{
								((IDisposable)(m_pVC)).Dispose();
							}
							finally
							{
								try
								{
									((IDisposable)(m_cancelButton)).Dispose();
								}
								finally
								{
									try
									{
										((IDisposable)(m_okButton)).Dispose();
									}
									finally
									{
										try
										{
											((IDisposable)(m_homePreset)).Dispose();
										}
										finally
										{
											try
											{
												((IDisposable)(m_name)).Dispose();
											}
											finally
											{
												((IDisposable)(m_nameLabel)).Dispose();
											}
										}
									}
								}
							}
						}
					}
				}
			}
			base.Dispose(false);
		}
	}
}
