/*
 * Modal dialog that collects a plate text and a confidence value. The OK and Cancel handlers set
 * DialogResult, which closes a form shown with ShowDialog. The caller then reads LicensePlate and
 * Confidence, both taken live from the controls.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Client.SetupWindows
{
	class WatchAddForm : Form
	{
	    private readonly Button m_okButton;
		private readonly Button m_cancelButton;

		private readonly Label         m_plateLabel;
		private readonly TextBox m_plateTextBox;

		private readonly Label                    m_confidenceLabel;
		private readonly Base.Controls.PercentTrackBar m_confidenceTrackBar;

	    private void Construct_()
		{
			
		}

		public string LicensePlate
		{
			get
			{
				return m_plateTextBox.Text;
			}
		}
		/// <summary>
		/// Returns the track bar's Value as a float at the moment it is read.
		/// </summary>
		public float Confidence
		{
			get
			{
				return m_confidenceTrackBar.Value;
			}
		}

		/// <summary>
		/// Assigning DialogResult on a modally shown form closes it, and ShowDialog returns this
		/// value.
		/// </summary>
		private void OnOkClick_(object b, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		private void OnCancelClick_(object b, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// The base form is disposed first, then each child control in the finally of the one
		/// before, so one throwing Dispose does not skip the rest.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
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
							m_confidenceTrackBar.Dispose();
						}
						finally
						{
							try
							{
								m_confidenceLabel.Dispose();
							}
							finally
							{
								try
								{
									m_plateTextBox.Dispose();
								}
								finally
								{
									try
									{
										m_plateLabel.Dispose();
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
