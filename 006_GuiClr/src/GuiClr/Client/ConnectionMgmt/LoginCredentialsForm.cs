/*
 * A username and password dialog. Its OK and Cancel handlers set DialogResult, which closes the
 * form when it is shown with ShowDialog. Dispose first detaches every child control. It then
 * disposes the form and each held control in turn, each step in a finally so that one failure does
 * not skip the rest.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Client.ConnectionMgmt
{
	public class LoginCredentialsForm
		: Form
	{
		// Controls
		private readonly GuiClr.Base.Controls.Label				m_caption;
		private readonly System.Windows.Forms.Label				m_usernameLabel;
		private readonly TextBox								m_username;
		private readonly System.Windows.Forms.Label				m_passwordLabel;
		private readonly TextBox								m_password;
		private readonly Button									m_okButton;
		private readonly Button									m_cancelButton;

		private void Destruct_()
		{
			// Once the controls are cleared, the base form no longer reaches them, so each one is
			// disposed explicitly afterwards.
			this.Controls.Clear();
		}

		private void OnOkClick_(Object sender, EventArgs e)
		{
			// On a form shown with ShowDialog, setting DialogResult closes it and returns this
			// value to the caller.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void OnCancelClick_(Object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		// IDisposable
		protected override void Dispose(Boolean bFromDispose)
		{
			if(bFromDispose)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							// The controls are disposed in reverse order of their declaration,
							// ending with the caption.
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
									m_password.Dispose();
								}
								finally
								{
									try
									{
										m_passwordLabel.Dispose();
									}
									finally
									{
										try
										{
											m_username.Dispose();
										}
										finally
										{
											try
											{
												m_usernameLabel.Dispose();
											}
											finally
											{
												((IDisposable)m_caption).Dispose();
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
	}
}
