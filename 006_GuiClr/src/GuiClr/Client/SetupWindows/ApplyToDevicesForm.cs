using System;
using System.Windows.Forms;
using System.Collections.Generic;

using GuiClr.Base.Controls;
using GuiClr.Base.Forms;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;
using GuiClr.DeviceTree;
using Button = System.Windows.Forms.Button;

using Label = GuiClr.Base.Controls.Label;

#pragma warning disable 108

namespace GuiClr.Client.SetupWindows
{
	///	<summary>
	///	Applies a page's settings to the devices selected in a device tree.
	///	</summary>
	///
	internal partial class ApplyToDevicesForm : Form
	{
		private readonly NativeHandles.ViewControlHandle<ControlSetSetupVC> m_pVC;
		private List<ISetupPageControl> m_pControls;
		private bool m_bCanCommit;
		private readonly WaitForm m_waitForm;
		private readonly Label m_caption;
		private readonly GuiClr.SystemTree.SystemTreeWinForms m_deviceTree;
		private readonly Button m_okButton;
		private readonly Button m_cancelButton;

		///	<summary>
		///	Removes the controls and closes the view.
		///	</summary>
		private void Destruct_()
		{
			Controls.Clear();
			// Closes the view before the handle drops its reference in Dispose.
			m_pVC.op_MemberSelection().CloseView();
		}

		protected override void Dispose( bool bDisposing )
		{
			if (bDisposing)
			{
				try
				{
					Destruct_();
				}

				finally
				{
					//	Call the ancestor in a finally block to make sure
					//	it always gets called.

					try
					{
						// Each owned control is disposed in its own finally, so a throw from one
						// still lets the later ones run, ending with the view reference.
						base.Dispose(true);
					}

					finally
					{
						try
						{
							m_cancelButton.Dispose();
						}

						finally
						{
							try
							{
								m_okButton.Dispose();
							}

							finally
							{
								try
								{
									m_deviceTree.Dispose();
								}

								finally
								{
									try
									{
										m_caption.Dispose();
									}

									finally
									{
										try
										{
											m_waitForm.Dispose();
										}

										finally
										{
											try
											{
												m_pVC.Dispose();
											}

											finally
											{
											}
										}
									}
								}
							}
						}
					}								
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		///	<summary>
		///	Called when the Cancel button is clicked.
		///	</summary>
		private void OnCancelClick_( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.Cancel;
		}

		///	<summary>
		///	Every EnableControls_(false) call must be paired with EnableControls_(true).
		///	</summary>
		///	<param name="bEnabled"></param>

		private void EnableControls_( bool bEnabled )
		{
			// Disabling every input keeps a second commit from starting while the wait form is up.
			m_caption.Enabled = bEnabled;
			m_deviceTree.Enabled = bEnabled;
			m_okButton.Enabled = bEnabled;
			m_cancelButton.Enabled = bEnabled;

			//	We need to alert the client to our state. We can't just gray out
			//	the whole window.

			if (bEnabled)
			{
				m_waitForm.Hide();
			}
			else
			{
				// Centered on each show in case the owner has moved.
				GuiClr.Layout.CenterFormOnOwner(m_waitForm);
				m_waitForm.Show();
			}
		}
	}
}
