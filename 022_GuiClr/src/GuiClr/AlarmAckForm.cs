/*
 * Modal dialog for acknowledging an alarm. It holds an optional note and turns Yes, No and Cancel
 * input into the form's DialogResult, which closes the form when it is shown modally. It owns two
 * native view references and releases them on disposal.
 */
using System;
using System.Windows.Forms;

using NativeHandles;

namespace GuiClr
{
	namespace Alarms
	{
		internal class AlarmAckForm : Form, GuiClr.Base.Forms.IInputActionHandler
		{
			private GuiClr.Base.Controls.Label m_pNoteLabel;
			private TextBox m_pNoteTextBox;
			private GuiClr.Base.Controls.Label m_pActionLabel;
			private System.Windows.Forms.Button m_pActionYesButton;
			private System.Windows.Forms.Button m_pActionNoButton;
			private GuiClr.Base.Controls.Button m_pActionOkButton;
			private System.Windows.Forms.Button m_pActionCancelButton;
			private Boolean m_bShowNoteDialog;
			private Boolean m_bAlarmRequiresNote;
			private readonly AlarmViewRef m_pAlarmVC;
			private readonly ViewControlHandle m_pClientSystemVC;

			/// <summary>
			/// Returns the note box text, or an empty string when the box was never created.
			/// </summary>
			public String Note
			{
				get
				{
					if (m_pNoteTextBox == null)
						return "";
					return m_pNoteTextBox.Text;
				}
			}

			/// <summary>
			/// Handles only Yes and No and returns true for them, so the caller stops processing
			/// the input. Any other action returns false and leaves DialogResult unchanged.
			/// </summary>
			public virtual Boolean ProcessInput(GuiClr.Base.Forms.InputAction_t action)
			{
				switch (action)
				{
				case GuiClr.Base.Forms.InputAction_t.Yes:
					DialogResult = DialogResult.Yes;
					return true;
				case GuiClr.Base.Forms.InputAction_t.No:
					DialogResult = DialogResult.No;
					return true;
				}
				return false;
			}

			private void OnCancelButtonClick_(Object sender, EventArgs e)
			{
				DialogResult = DialogResult.Cancel;
			}

			/// <summary>
			/// Base disposal runs first. Nested finally blocks then release the client system
			/// reference and the alarm reference, even if an earlier step throws.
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
							((IDisposable)m_pClientSystemVC).Dispose();
						}
						finally
						{
							((IDisposable)m_pAlarmVC).Dispose();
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
