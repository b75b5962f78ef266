/*
 * A modal window that hosts one wizard pane at a time. It paints a title band with the pane's Text
 * and places Previous, Next and Cancel in a row at the bottom right. Whether each button is
 * enabled combines the form's own flags with the pane's CanProceed, CanReverse and CanCancel. The
 * form keeps these in step through pane events it subscribes to when a pane becomes current and
 * drops when the pane is replaced. Button clicks only raise NextClicked, PreviousClicked and
 * CancelClicked, so the owner decides what navigation means.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Controls;
using GuiClr.Res;
using ResourceLoader = GuiClr.Base.Helpers.ResourceLoader;
using NativeInterop;
using Button = GuiClr.Base.Controls.Button;
using String = System.String;

namespace GuiClr.Base.Wizards
{
	public class WizardForm : WindowsFormsWindow
	{
		public event VoidHandler NextClicked;
		public event VoidHandler PreviousClicked;
		public event VoidHandler CancelClicked;

		private Button m_pNextButton;
		private Button m_pPreviousButton;
		private System.Windows.Forms.Button m_pCancelButton;
		private WizardPane m_pCurrentPane;

		private readonly Font m_paneTitleFont;
		/// <summary>
		/// Defaults to false, and UpdateNextButtonState_ keeps Next disabled while this is false,
		/// whatever the pane reports.
		/// </summary>
		private bool m_bNextButtonEnabled;
		private bool m_bPreviousButtonEnabled;

		public WizardPane CurrentPane
		{
			get => m_pCurrentPane;
			set {
				WizardPane pOldWizardPane = m_pCurrentPane;
				// Assigning the same pane again does nothing, so no handler is subscribed twice.
				if (pOldWizardPane != value)
				{
					// Keeps the outgoing pane so it can be detached after the new one is in place.
					WizardPane pWizardPane = pOldWizardPane;
					m_pCurrentPane = value;

					if (m_pCurrentPane.IsNotNull())
					{
						m_pCurrentPane.BackColor = Color.FromKnownColor(KnownColor.Window);
						m_pCurrentPane.CanProceedChanged += OnPaneCanProceedChanged_;
						m_pCurrentPane.CanReverseChanged += OnPaneCanReverseChanged_;
						m_pCurrentPane.CanCancelChanged += OnPaneCanCancelChanged_;
						m_pCurrentPane.ShowNextButtonChanged += OnPaneShowNextButtonChanged_;
						Controls.Add(m_pCurrentPane);
						DoLayoutCurrentPane_();
						String pText;
						// The last pane shows Finish with the "OK" image instead of Next.
						if (m_pCurrentPane.LastPane)
						{
							pText = Localization.GetString("WizardFinishText");
						}
						else
						{
							pText = Localization.GetString("WizardNextText");
						}
						m_pNextButton.Text = pText;

						Bitmap pImage;
						if (m_pCurrentPane.LastPane)
						{
							pImage = ResourceLoader.GetBitmap("OK");
						}
						else
						{
							pImage = ResourceLoader.GetBitmap("WizardNext");
						}
						m_pNextButton.Image = pImage;

						// Focus is passed only when the form is already on screen. On first
						// display OnShown does this instead.
						if (Visible && m_pCurrentPane.IsHandleCreated)
						{
							m_pCurrentPane.OnFocused();
						}
					}

					if (pWizardPane.IsNotNull())
					{
						Controls.Remove(pWizardPane);
						pWizardPane.CanProceedChanged -= OnPaneCanProceedChanged_;
						pWizardPane.CanReverseChanged -= OnPaneCanReverseChanged_;
						pWizardPane.CanCancelChanged -= OnPaneCanCancelChanged_;
						pWizardPane.ShowNextButtonChanged -= OnPaneShowNextButtonChanged_;
					}

					// The buttons are refreshed from the new pane, and Invalidate makes OnPaint
					// redraw the title with the new pane's Text.
					UpdateNextButtonState_();
					UpdatePreviousButtonState_();
					UpdateCancelButtonState_();
					Invalidate();
				}
			}
		}

		protected void raise_NextClicked() { NextClicked?.Invoke(); }
		protected void raise_PreviousClicked() { PreviousClicked?.Invoke(); }
		protected void raise_CancelClicked() { CancelClicked?.Invoke(); }

		public bool NextButtonEnabled
		{
			// The getter returns the button's actual state, which also reflects the pane's
			// CanProceed, not only the value last set.
			get => m_pNextButton.Enabled;
			set {
				if (m_bNextButtonEnabled != value)
				{
					m_bNextButtonEnabled = value;
					UpdateNextButtonState_();
				}
			}
		}

		public bool PreviousButtonEnabled
		{
			get => m_bPreviousButtonEnabled;
			set {
				if (m_bPreviousButtonEnabled != value)
				{
					m_bPreviousButtonEnabled = value;
					UpdatePreviousButtonState_();
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// draw title bar and border between title bar and controls.

			int titleBarHeight = m_pCancelButton.Top - Layout.s_formBuffer;
			// The band ends one form buffer above the buttons. The dark line followed by a light
			// line one pixel lower draws an etched separator.
			e.Graphics.FillRectangle(SystemBrushes.Window, 0, 0, ClientSize.Width, titleBarHeight);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, titleBarHeight, ClientSize.Width, titleBarHeight);
			int titleBarHeightPlus = titleBarHeight + 1;
			e.Graphics.DrawLine(SystemPens.ControlLight, 0, titleBarHeightPlus, ClientSize.Width, titleBarHeightPlus);

			// draw title text

			if (m_pCurrentPane.IsNotNull())
			{
				String pPaneText = m_pCurrentPane.Text;
				// An unset title draws nothing, leaving the band empty.
				if (pPaneText.IsSet_())
				{
					Color pColor = Color.FromKnownColor(KnownColor.ControlText);
					Point point = new Point(Layout.s_formBuffer, Layout.s_formBuffer);
					TextRenderer.DrawText(e.Graphics, m_pCurrentPane.Text, m_paneTitleFont, point, pColor);
				}
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			DoLayout_();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			if (m_pCurrentPane.IsNotNull())
			{
				m_pCurrentPane.OnFocused();
			}
		}

		private void Construct_()
		{
			m_pCancelButton = new System.Windows.Forms.Button();
			m_pCancelButton.Text = Localization.GetString("CancelButtonText");
			m_pCancelButton.Size = Layout.s_defaultButtonSize;
			m_pCancelButton.Click += OnCancelButtonClick_;

			m_pNextButton = new Button();
			m_pNextButton.Text = Localization.GetString("WizardNextText");
			m_pNextButton.Image = ResourceLoader.GetBitmap("WizardNext");
			m_pNextButton.ResizeToContent();
			m_pNextButton.Alignment = ContentAlignment.MiddleCenter;
			m_pNextButton.TextAlignment = StringAlignment.Center;
			m_pNextButton.DrawBorder = true;
			m_pNextButton.Click += OnNextButtonClick_;

			m_pPreviousButton = new Button();
			m_pPreviousButton.Text = Localization.GetString("WizardPreviousText");
			m_pPreviousButton.Image = ResourceLoader.GetBitmap("WizardPrevious");
			m_pPreviousButton.ResizeToContent();
			m_pPreviousButton.Alignment = ContentAlignment.MiddleCenter;
			m_pPreviousButton.TextAlignment = StringAlignment.Center;
			m_pPreviousButton.DrawBorder = true;
			m_pPreviousButton.Click += OnPreviousButtonClick_;

			LabelItems_t[] labelItems = new LabelItems_t[] {new LabelItems_t("WizardFinishText", "OK"), new LabelItems_t("WizardPreviousText", "WizardPrevious"), new LabelItems_t("WizardNextText", "WizardNext")};
			// The width is the largest across all three text and image pairs, so switching between
			// Next and Finish never resizes the button. Both navigation buttons share this width
			// and the Cancel button's height.
			int buttonWidth = ControlHelper.MaxSize(m_pNextButton, labelItems).Width;
			m_pNextButton.Size = new Size(buttonWidth, m_pCancelButton.Height);
			m_pPreviousButton.Size = new Size(buttonWidth, m_pCancelButton.Height);

			Controls.Add(m_pCancelButton);
			Controls.Add(m_pNextButton);
			Controls.Add(m_pPreviousButton);

			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;

			// The fixed client size is set before layout so buttons are placed against the final
			// edges.
			ClientSize = new Size(Globals.WizardClientWidth, Globals.WizardClientHeight);
			DoLayout_();
		}

		private void Destruct_()
		{
			if (m_pCurrentPane.IsNotNull())
			{
				// The pane is only removed from Controls, so disposing the form's controls does
				// not dispose the pane.
				Controls.Remove(m_pCurrentPane);
			}

			m_pCancelButton.IfNotNullDispose_();
			m_pNextButton.IfNotNullDispose_();
			m_pPreviousButton.IfNotNullDispose_();
		}

		private void DoLayout_()
		{
			int cancelY = ClientSize.Height - m_pCancelButton.Height;
			int cancelX = ClientSize.Width - m_pCancelButton.Width;
			// Cancel sits one form buffer in from the bottom-right corner. Next and Previous are
			// lined up to its left, with Next separated by a large control buffer.
			Layout.Position(m_pCancelButton, cancelX - Layout.s_formBuffer, cancelY - Layout.s_formBuffer);

			int nextX = m_pCancelButton.Left - m_pNextButton.Width;
			Layout.Position(m_pNextButton, nextX - Layout.s_controlBufferLarge, m_pCancelButton.Top);
			Layout.PositionLeftOf(m_pPreviousButton, m_pNextButton);
			// The pane's height depends on the Cancel button's top, so the pane is laid out after
			// the buttons.
			DoLayoutCurrentPane_();
		}

		private void DoLayoutCurrentPane_()
		{
			if (m_pCurrentPane.IsNotNull())
			{
				Layout.Position(m_pCurrentPane, Layout.s_formBufferLarge, Globals.WizardPaneTop);
				int paneWidth = ClientSize.Width - Layout.s_formBufferLarge * 2;
				// For example, with the Cancel top at 400, a pane top of 60 and buffers of 10, the
				// height above the buttons is 330 and the pane is stretched to 320 high.
				int heightAboveButtons = m_pCancelButton.Top - m_pCurrentPane.Top - Layout.s_formBuffer;
				Layout.Stretch(m_pCurrentPane, paneWidth, heightAboveButtons - Layout.s_formBufferLarge);
			}
		}

		private void OnNextButtonClick_(Object sender, EventArgs e)
		{
			raise_NextClicked();
		}

		private void OnPreviousButtonClick_(Object sender, EventArgs e)
		{
			raise_PreviousClicked();
		}

		private void OnCancelButtonClick_(Object sender, EventArgs e)
		{
			raise_CancelClicked();
		}

		private void OnPaneCanProceedChanged_()
		{
			UpdateNextButtonState_();
		}

		private void OnPaneCanReverseChanged_()
		{
			UpdatePreviousButtonState_();
		}

		private void OnPaneCanCancelChanged_()
		{
			UpdateCancelButtonState_();
		}

		private void OnPaneShowNextButtonChanged_()
		{
			UpdateNextButtonState_();
		}

		private void OnPaneShowPreviousButtonChanged_()
		{
			UpdatePreviousButtonState_();
		}

		private void UpdateNextButtonState_()
		{
			bool isEnabled = m_bNextButtonEnabled;
			if (m_pCurrentPane.IsNotNull())
			{
				bool b;
				// Next is enabled only when both the form's flag and the pane's CanProceed are
				// true. With no pane, the flag alone decides.
				if (m_pCurrentPane.CanProceed)
				{
					b = isEnabled;
				}
				else
				{
					b = false;
				}
				isEnabled = b;
			}
			m_pNextButton.Enabled = isEnabled;
			if (m_pCurrentPane.IsNotNull())
			{
				// Visibility follows the pane independently of enablement, so a pane such as a
				// choice list can hide Next completely.
				m_pNextButton.Visible = m_pCurrentPane.ShowNextButton;
			}
		}

		private void UpdatePreviousButtonState_()
		{
			bool b = false;
			bool isEnabled = m_bPreviousButtonEnabled;
			// Previous needs the form's flag, which Wizard sets from its history, and a pane that
			// allows going back or no pane at all.
			if (m_pCurrentPane.IsNull() || m_pCurrentPane.CanReverse)
			{
				if (isEnabled && m_bPreviousButtonEnabled)
				{
					b = true;
				}
			}
			m_pPreviousButton.Enabled = b;
			if (m_pCurrentPane.IsNotNull())
			{
				m_pPreviousButton.Visible = m_pCurrentPane.ShowPreviousButton;
			}
		}

		private void UpdateCancelButtonState_()
		{
			bool isEnabled = true;
			if (m_pCurrentPane.IsNotNull())
			{
				bool b;
				// Cancel stays enabled unless the current pane turns CanCancel off.
				if (m_pCurrentPane.CanCancel)
				{
					b = isEnabled;
				}
				else
				{
					b = false;
				}
				isEnabled = b;
			}
			m_pCancelButton.Enabled = isEnabled;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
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
						// The title font is released last, after the base dispose, even if an
						// earlier step throws.
						m_paneTitleFont.Dispose();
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
