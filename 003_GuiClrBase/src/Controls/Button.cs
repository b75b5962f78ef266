/*
 * A label-based push button that implements IButtonControl, so a form can use it as its accept or
 * cancel button and read its DialogResult. It stays flat until it is hovered, focused with cues
 * shown, or told to draw a border. In those cases DrawBackground_ paints a themed button frame
 * whose state is derived from the hover, pushed, default and enabled flags. The mouse and Space
 * key handlers maintain those flags, and releasing Space runs PerformClick, which raises
 * MouseClick and then Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace GuiClr.Base.Controls
{
	public class Button: Label, IButtonControl
	{
		// Construction and destruction.
		public Button()
		{
			m_bHot = false;
			m_bPushed = false;
			m_bDefault = false;
			m_dialogResult = DialogResult.None;
			bool bOK = false;
			try
			{
				// With standard double-click off, quick repeated clicks each arrive as single
				// clicks; Selectable lets the button take focus and therefore keyboard input.
				SetStyle(ControlStyles.StandardDoubleClick, false);
				SetStyle(ControlStyles.Selectable, true);
				Padding = new Padding(Module1.BUTTON_PADDING_HORZ, 0, Module1.BUTTON_PADDING_HORZ, 0);
				bOK = true;
			}
			finally
			{
				if (!bOK)
				{
					Dispose(true);
				}
			}
		}
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		// Properties.
		public bool DrawBorder
		{
			set
			{
				if (m_bDrawBorder != value)
				{
					m_bDrawBorder = value;
					Invalidate();
				}
			}
			get { return m_bDrawBorder; }
		}

		// Methods.
		public void ResizeToContent()
		{
			// The content padding is assigned first so that ResizeToMaxWidth runs with it already
			// in place.
			Padding = new Padding(Module1.BUTTON_CONTENT_PADDING_HORZ, Module1.BUTTON_CONTENT_PADDING_VERT, Module1.BUTTON_CONTENT_PADDING_HORZ, Module1.BUTTON_CONTENT_PADDING_VERT);
			ResizeToMaxWidth();
		}
		public void SetLargePadding()
		{
			Padding = new Padding(Module1.BUTTON_LARGE_PADDING_HORZ, Module1.BUTTON_LARGE_PADDING_VERT, Module1.BUTTON_LARGE_PADDING_HORZ, Module1.BUTTON_LARGE_PADDING_VERT);
		}

		// IButtonControl.
		public virtual DialogResult DialogResult
		{
			set { m_dialogResult = value; }
			get { return m_dialogResult; }
		}
		/// <summary>
		/// A form calls NotifyDefault when this button becomes or stops being its default button;
		/// the button repaints only when the flag changes.
		/// </summary>
		public virtual void NotifyDefault(bool bDefault)
		{
			if (m_bDefault != bDefault)
			{
				m_bDefault = bDefault;
				Invalidate();
			}
		}
		public virtual void PerformClick()
		{
			// MouseClick is raised first, with the left button, one click and the cursor position,
			// and Click follows; both go straight to the base handlers.
			if (Enabled && Visible)
			{
				Point ptCursor = Cursor.Position;
				Point ptCursor2 = Cursor.Position;
				MouseEventArgs e1 = new MouseEventArgs(MouseButtons.Left, 1, ptCursor2.X, ptCursor.Y, 0);
				base.OnMouseClick(e1);
				EventArgs e2 = new EventArgs();
				base.OnClick(e2);
			}
		}

		// Helpers.
		protected override void DrawBackground_(Graphics pGraphics)
		{
			base.DrawBackground_(pGraphics);
			int nShowFocusCues;
			if (Focused && ShowFocusCues)
			{
				nShowFocusCues = 1;
			}
			else
			{
				nShowFocusCues = 0;
			}
			bool bShowFocusCues = (byte)nShowFocusCues != 0;
			bool bHot = m_bHot;
			// If none of these three conditions holds, only the base background is painted, which
			// gives the flat look.
			if (bHot || m_bDrawBorder || bShowFocusCues)
			{
				// The state is built in steps, with each later step overriding the earlier ones:
				// Normal, then Default when the button is default or shows focus cues, then Hot
				// when hovered or pushed, then Pressed only when both pushed and hovered, and
				// finally Disabled over everything else. For example, a pushed button with the
				// pointer dragged off has m_bHot false and draws as Hot rather than Pressed.
				PushButtonState oState = PushButtonState.Normal;
				PushButtonState pushButtonState1;
				if (!m_bDefault)
				{
					pushButtonState1 = oState;
				}
				else
				{
					pushButtonState1 = PushButtonState.Default;
				}
				oState = pushButtonState1;
				PushButtonState pushButtonState2;
				if (!bShowFocusCues)
				{
					pushButtonState2 = oState;
				}
				else
				{
					pushButtonState2 = PushButtonState.Default;
				}
				oState = pushButtonState2;
				if (bHot || m_bPushed)
				{
					oState = PushButtonState.Hot;
				}
				if (bHot)
				{
					PushButtonState pushButtonState3;
					if (!m_bPushed)
					{
						pushButtonState3 = oState;
					}
					else
					{
						pushButtonState3 = PushButtonState.Pressed;
					}
					oState = pushButtonState3;
				}
				PushButtonState pushButtonState4;
				if (Enabled)
				{
					pushButtonState4 = oState;
				}
				else
				{
					pushButtonState4 = PushButtonState.Disabled;
				}
				oState = pushButtonState4;
				Rectangle pos = ClientRectangle;
				ButtonRenderer.DrawButton(pGraphics, pos, oState);
				if (bShowFocusCues)
				{
					Rectangle rect = ClientRectangle;
					// The focus rectangle sits 3 pixels inside the frame on every side.
					rect.Inflate(-3, -3);
					ControlPaint.DrawFocusRectangle(pGraphics, rect);
				}
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			m_bHot = true;
			Invalidate();
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			m_bHot = false;
			Invalidate();
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// The button takes focus on press, so focus cues and later Space key presses go to it.
			Focus();
			m_bPushed = true;
			Invalidate();
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_bPushed = false;
			Invalidate();
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Only while pushed does hot follow the pointer, using strict bounds so that x of 0 or
			// Width counts as outside; otherwise only enter and leave change it, and a repaint
			// happens only when the value flips.
			if (m_bPushed)
			{
				bool bHot = m_bHot;
				byte bNewHot;
				int nNewHot;
				if (e.X > 0 && e.X < Width && e.Y > 0 && e.Y < Height)
				{
					nNewHot = 1;
				}
				else
				{
					nNewHot = 0;
				}
				bNewHot = (byte)nNewHot;
				m_bHot = bNewHot != 0;
				if (bNewHot != (bHot ? 1 : 0))
				{
					Invalidate();
				}
			}
		}
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// KeyData includes modifiers, so Shift+Space does not match; the !m_bPushed check also
			// ignores auto-repeated key-downs while Space is held.
			if (e.KeyData == Keys.Space && Enabled && Visible && !m_bPushed)
			{
				m_bPushed = true;
				Invalidate();
			}
		}
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			// The click happens on release and only if the matching Space press was registered
			// here; PerformClick then rechecks Enabled and Visible.
			if (e.KeyData == Keys.Space && m_bPushed)
			{
				m_bPushed = false;
				Invalidate();
				PerformClick();
			}
		}

		// Helpers.
		private void Destruct_()
		{
		}

		// Member data.
		private bool m_bHot;
		private bool m_bPushed;
		private bool m_bDrawBorder;
		private bool m_bDefault;
		private DialogResult m_dialogResult;
	}
}
