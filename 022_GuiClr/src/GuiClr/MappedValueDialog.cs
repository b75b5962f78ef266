/*
 * Dialog for choosing one device address from a combo box, with OK and Cancel buttons. Values must
 * be added before the dialog is shown. When it appears, the list is sorted, and the first entry is
 * selected if nothing was chosen.
 */
using System;
using System.Windows.Forms;

namespace GuiClr
{
	namespace ControlTemplates
	{
		internal class MappedValueDialog : Form
		{
			private readonly GuiClr.Base.Controls.Label m_label;
			private readonly MappedComboBox4 m_comboBox;
			private readonly Button m_okButton;
			private readonly Button m_cancelButton;

			public unsafe void AddMappedValue(String pString, CmnSys.DeviceAddress* value)
			{
				m_comboBox.AddMappedValue(pString, value);
			}

			protected override void OnShown(EventArgs e)
			{
				base.OnShown(e);
				m_comboBox.Sort();
				if (m_comboBox.SelectedIndex < 0)
					m_comboBox.SelectedIndex = 0;
			}

			/// <summary>
			/// After base disposal, the buttons, combo box and label are disposed in turn. Each
			/// step runs in a finally block, so one failure does not skip the rest.
			/// </summary>
			protected override void Dispose(Boolean disposing)
			{
				if (disposing)
				{
					try
					{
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
									m_comboBox.Dispose();
								}
								finally
								{
									m_label.Dispose();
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
}
