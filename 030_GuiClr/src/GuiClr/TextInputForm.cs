/*
 * A form with a prompt label, a text box and OK/Cancel buttons. Two layout routines either stack
 * the widgets or put the label beside the box, then size the client area to fit.
 * m_bCloseOnOkCancel selects between setting DialogResult and a modeless mode, where OK disables
 * the form and raises OkPressed and Cancel hides it. Dispose unhooks the button handlers before
 * disposing the form and its widgets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Base.Controls;
using Button = System.Windows.Forms.Button;


namespace GuiClr
{
	namespace Forms
	{
		public class TextInputForm : System.Windows.Forms.Form
		{
			#region Events

			public event VoidHandler OkPressed;

			#endregion

			#region Widgets

			protected readonly GuiClr.Base.Controls.Label m_requestLabel;
			protected readonly TextBox m_textBoxInput;
			protected readonly Button m_okButton;
			protected readonly Button m_cancelButton;

			#endregion

			#region Fields

			/// <summary>
			/// When true, OK and Cancel only set DialogResult. When false, OK raises OkPressed and
			/// Cancel hides the form.
			/// </summary>
			protected bool m_bCloseOnOkCancel;

			#endregion

			#region Properties

			public string UserInput { 
				get { return m_textBoxInput.Text; }
				set { m_textBoxInput.Text = value; }
			}

			#endregion

			#region Methods

			protected void InitializeMultipleLines_()
			{
				GuiClr.Layout.Position(m_requestLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
				GuiClr.Layout.PositionBelowLarge(m_textBoxInput, m_requestLabel);
				GuiClr.Layout.PositionBelowLarge(m_okButton, m_textBoxInput);
				// Cancel's right edge lines up with the text box's right edge, on the same row as
				// OK.
				GuiClr.Layout.Position(m_cancelButton, m_textBoxInput.Right - m_cancelButton.Width, m_okButton.Top);
				
				// The buffer is added past the rightmost and lowest widgets. For example, with a
				// buffer of 10, a text box right edge of 300 and an OK bottom of 120, the client
				// size is 310 x 130.
				ClientSize = new Size(m_textBoxInput.Right + GuiClr.Layout.s_formBuffer, m_okButton.Bottom + GuiClr.Layout.s_formBuffer);
			}

			protected void InitializeSideBySide_()
			{
				GuiClr.Layout.Position(m_requestLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
				GuiClr.Layout.PositionRightOf(m_textBoxInput, m_requestLabel);
				GuiClr.Layout.Position(m_cancelButton, m_textBoxInput.Right - m_cancelButton.Width, m_textBoxInput.Bottom + GuiClr.Layout.s_formBuffer);
				// OK is placed relative to Cancel, so Cancel must be positioned first.
				GuiClr.Layout.PositionLeftOf(m_okButton, m_cancelButton);
				
				ClientSize = new Size(m_textBoxInput.Right + GuiClr.Layout.s_formBuffer, m_okButton.Bottom + GuiClr.Layout.s_formBuffer);
			}
			#endregion

			#region Mirrored Methods: => Eagle++

			protected virtual void OnOkButtonClick_(object p_Object, EventArgs p_Args)
			{
				
				if(m_bCloseOnOkCancel){
					DialogResult = DialogResult.OK;
				} else {
					// Disabling blocks further input while subscribers handle OkPressed. The form
					// stays disabled until some code sets Enabled again.
					this.Enabled = false;


					// Copying the event to a local first means an unsubscribe between the null
					// check and the call cannot leave a null delegate to invoke.
					VoidHandler handler = OkPressed;
					if(handler != null){
						handler();
					}
				}
			}

			protected void OnCancelButtonClick_(object p_Object, EventArgs p_Args)
			{
				if(m_bCloseOnOkCancel){
					DialogResult = DialogResult.Cancel;
				} else {
					// Hiding instead of closing keeps the form and its entered text so it can be
					// shown again.
					Hide();
				}
			}

			#endregion

			#region Disposal

			private void DetachHandlers_()
			{
				m_okButton.Click -= new EventHandler(OnOkButtonClick_);
				m_cancelButton.Click -= new EventHandler(OnCancelButtonClick_);
			}

			protected override void Dispose(bool disposing)
			{
				if(disposing){
					// Handlers are detached first. Each later step sits in a finally, so a throw
					// in one step still disposes the remaining widgets.
					try{ DetachHandlers_(); }
					finally{
						try{ base.Dispose(true); }
						finally{
							try{ m_cancelButton.Dispose(); }
							finally{
								try{ m_okButton.Dispose(); }
								finally{
									try{ m_textBoxInput.Dispose(); }
									finally{ m_requestLabel.Dispose(); }
								}
							}
						}
					}
				} else {
					// On the finalizer path only the base runs; the managed widgets are not
					// touched.
					base.Dispose(false);
				}
			}

			#endregion
		}
	}
};
