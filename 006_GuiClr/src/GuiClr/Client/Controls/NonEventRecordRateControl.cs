/*
 * Lets the user choose a recording rate either as a ratio picked from a combo box or as a
 * minute-and-second period, switched by two radio buttons. Button clicks set the pair by hand,
 * enable only the matching editor through UpdateEnabledItems_, and submit; edits in either editor
 * also submit. SetFullFrameRate rebuilds the ratio list when the frame rate changes. The rate item
 * holder exposed by RateItemHolder is disposed together with the child controls.
 */
using System;
using System.Windows.Forms;
using GuiClr.ControlTemplates;

namespace GuiClr.Client.Controls
{
	internal partial class NonEventRecordRateControl : UserControl
	{
		unsafe private void DisposeFromFinalizer_()
		{
			// Calls the public Dispose, so the full disposing path runs.
			Dispose();
		}

		public void SetFullFrameRate(float fullFrameRate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCommit)
		{
			// Uses an exact float comparison. The list is rebuilt and the value reloaded only when
			// the rate changes, but bCommit submits either way, so a call with the same rate and
			// bCommit true only submits.
			if (m_fullFrameRate != fullFrameRate)
			{
				m_fullFrameRate = fullFrameRate;
				PopulateRatioItems_();
				InitializeValue_();
			}
			if (bCommit)
			{
				SubmitValue_();
			}
		}

		public U32InfoItemHolder RateItemHolder { get { return m_rateItemHolder; } }

		private void OnRatioButtonClick_(object sender, EventArgs e)
		{
			m_ratioButton.Checked = true;
			m_periodButton.Checked = false;
			// Enabling is updated before the value is submitted.
			UpdateEnabledItems_();
			SubmitValue_();
		}

		private void OnPeriodButtonClick_(object sender, EventArgs e)
		{
			m_ratioButton.Checked = false;
			m_periodButton.Checked = true;
			UpdateEnabledItems_();
			SubmitValue_();
		}

		private void OnRateItemChanged_()
		{
			// Reloads the shown value without submitting it.
			InitializeValue_();
		}

		private void OnSelectedRatioChanged_(object sender, EventArgs e)
		{
			SubmitValue_();
		}

		private void OnPeriodChanged_(object sender, EventArgs e)
		{
			SubmitValue_();
		}

		private readonly GuiClr.ControlTemplates.MappedComboBox m_ratio;
		private readonly System.Windows.Forms.RadioButton m_ratioButton;
		private float m_fullFrameRate;
		private bool m_bInitialized;
		private bool m_bProcessSelection;
		private readonly System.Windows.Forms.RadioButton m_periodButton;
		private readonly GuiClr.Base.Controls.MinuteAndSecondPicker m_period;
		private readonly U32InfoItemHolder m_rateItemHolder;
		private void UpdateEnabledItems_()
		{
			m_ratio.Enabled = m_ratioButton.Checked;
			m_period.Enabled = m_periodButton.Checked;
		}
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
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
							// Each later disposal sits in the finally of the one before it, so
							// every child is disposed even if an earlier one throws.
							m_rateItemHolder.Dispose();
						}
						finally
						{
							try
							{
								m_period.Dispose();
							}
							finally
							{
								try
								{
									m_periodButton.Dispose();
								}
								finally
								{
									try
									{
										m_ratio.Dispose();
									}
									finally
									{
										try
										{
											m_ratioButton.Dispose();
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
			else
			{
				base.Dispose(false);
			}
		}
	}
}
