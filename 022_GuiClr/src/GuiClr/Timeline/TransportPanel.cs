namespace GuiClr.Timeline
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using GuiClr.Base.Controls;
	using GuiClr.Base.Helpers;
	using GuiClr.App;

	public partial class TransportPanel : MinMaxSizeNotifyControl
	{
		private static int s_borderSize = 2;

		private static int s_bitmapSizeSmall = 20;
		private static int s_bitmapSize = 24;

		protected int m_pTopBorder;

		private FlatButton m_pPlayPauseButton;
		private FlatButton m_pStepForwardButton;
		private FlatButton m_pStepBackwardButton;

		private Label m_pSpeedLabel;
		private MainWindowTrackBar m_pSpeedBar;

		private ToolTip m_pToolTip;

		private Pen m_pControlPen;
		private Brush m_pHotControlBrush;
		private Brush m_pControlBrush;
		private Brush m_pBarShadeBrush;
		private Pen m_pBorderPen;
		private bool m_bPlay;
		private bool m_bPlaybackActive;
		private bool m_bDrawBorder;

		private string m_pSpeed8x;
		private string m_pSpeed4x;
		private string m_pSpeed2x;
		private string m_pSpeed1x;
		private string m_pSpeedHalfx;
		private string m_pSpeedQuarterx;
		private string m_pSpeedRevQuarterx;
		private string m_pSpeedRevHalfx;
		private string m_pSpeedRev1x;
		private string m_pSpeedRev2x;
		private string m_pSpeedRev4x;
		private string m_pSpeedRev8x;

		private StreamGroupVC m_pVC;

		public TransportPanel()
		{
			// The top border is taken from the static default before Construct_ runs, which lays
			// the controls out against it.
			m_pTopBorder = s_topBorder;
			m_bPlay = true;
			m_bDrawBorder = true;

			// If Construct_ throws, the partly built control is disposed before the exception
			// leaves the constructor, so no child controls or GDI objects are left behind with no
			// owner.
			bool fOk = false;
			try
			{
				Construct_();
				fOk = true;
			}
			finally
			{
				if (!fOk)
					Dispose(true);
			}
		}

		private void Destruct_()
		{
		} // End Destruct

		////
		// gets the current speed selection of the panel
		public double Speed
		{
			get
			{
				double speed = Double.NaN;

				// The bar runs from -5 to 6 in whole notches; adding 5 maps them onto cases 0..11,
				// so notch 0 is reverse quarter speed and notch 3 is forward 1x. Rounding first
				// keeps a fractional bar value from landing between cases.
				double value = Math.Round(m_pSpeedBar.Value);
				int extents = (int)value + 5;
				switch (extents)
				{
				case 0:
					{
						speed = -8.0;
						break;
					}
				case 1:
					{
						speed = -4.0;
						break;
					}
				case 2:
					{
						speed = -2.0;
						break;
					}
				case 3:
					{
						speed = -1.0;
						break;
					}
				case 4:
					{
						speed = -0.5;
						break;
					}
				case 5:
					{
						speed = -0.25;
						break;
					}
				case 6:
					{
						speed = 0.25;
						break;
					}
				case 7:
					{
						speed = 0.5;
						break;
					}
				case 8:
					{
						speed = 1.0;
						break;
					}
				case 9:
					{
						speed = 2.0;
						break;
					}
				case 10:
					{
						speed = 4.0;
						break;
					}
				case 11:
					{
						speed = 8.0;
						break;
					}
				// Any notch outside -5..6 asserts in debug builds and falls back to forward 1x in
				// release builds.
				default:
					{
						Debug.Assert(false);
						speed = 1.0;
						break;
					}
				}
				return (speed);
			}
			set
			{
				// Starts at notch 3 (forward 1x), which is what values above 10.0 and NaN end up
				// with, since every comparison with NaN is false.
				int extents = 3;
				// Each threshold sits between two adjacent speeds, so a model speed snaps to the
				// nearest notch: for example -3 falls in (-3.5, -1.5] and becomes notch -3, which
				// the getter reads back as -2x. Zero is above -0.125 and not above 0.4, so it
				// becomes notch 1 (forward half speed), because the bar has no stop position.
				if (value <= -7.5)
					extents = -5;
				else if (value <= -3.5)
					extents = -4;
				else if (value <= -1.5)
					extents = -3;
				else if (value <= -0.75)
					extents = -2;
				else if (value <= -0.4)
					extents = -1;
				else if (value <= -0.125)
					extents = 0;
				else if (value <= 0.4)
					extents = 1;
				else if (value <= 0.75)
					extents = 2;
				else if (value <= 1.5)
					extents = 3;
				else if (value <= 3.5)
					extents = 4;
				else if (value <= 7.5)
					extents = 5;
				else if (value <= 10.0)
					extents = 6;
				// Writing the bar value here does not call SetSpeed on the model, so a
				// model-driven speed change is not sent straight back from this setter.
				m_pSpeedBar.Value = (double)extents;

				UpdateSpeedLabel_();
			}
		} // End Speed

		////
		// Increased the speed by 1 notch
		public void IncreaseSpeed()
		{
			// Steps one notch and then reads the speed back through the getter, so the model gets
			// the snapped speed. Nothing here clamps at the top notch; a step past 6 relies on the
			// bar to limit its own value, or the getter falls back to 1x.
			m_pSpeedBar.Value = m_pSpeedBar.Value + 1;
			// Invoke the change
			double speed = this.Speed;
			m_pVC.SetSpeed(speed);
			UpdateSpeedLabel_();
		} // End IncreaseSpeed

		////
		// Decreases the speed by 1 notch
		public void DecreaseSpeed()
		{
			// Mirror of IncreaseSpeed; stepping below notch -5 likewise relies on the bar to
			// clamp.
			m_pSpeedBar.Value = m_pSpeedBar.Value - 1;
			// Invoke the change
			double speed = this.Speed;
			m_pVC.SetSpeed(speed);
			UpdateSpeedLabel_();
		} // End DecreaseSpeed

		////
		// Queries whether we're paused (or playing) from the device tree
		public bool IsPaused
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return (m_pVC.IsPaused());
			}
		} // End IsPaused

		////
		// Toggles the state from play-to-pause or pause-to-play
		public void TogglePlayPause()
		{
			m_pVC.TogglePlayPause();
		}

		////
		// fires when there's a mouse activity on any child controls
		// essentially, we forward the activity to a single caller which will make the desired changes to *this, etc
		public event MouseEventHandler ChildMouseDown;

		////
		// raises ChildMouseDown for any subscribers
		protected void raise_ChildMouseDown(Object sender, MouseEventArgs e)
		{
			MouseEventHandler handler = ChildMouseDown;
			if (handler != null)
				handler(sender, e);
		}

		////
		// Gets / Sets whether the border is drawn
		public bool DrawBorder
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bDrawBorder;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_bDrawBorder != value)
				{
					m_bDrawBorder = value;
					base.Invalidate();
				}
			}
		} // End DrawBorder

		////
		// fires whenever a form is resized
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			DoLayout_();
			base.Invalidate();
		}

		////
		// draw the background, noting present controller state
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics pGraphics = e.Graphics;
			GraphicsPath pRoundedRect;

			Size size = this.ClientSize;

			Color clr = this.BackColor;
			pGraphics.Clear(clr);
			pGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			// The strip runs m_pRow pixels tall across the width between the left and right
			// borders. The corner radius is also m_pRow, so the ends come out fully rounded.
			RectangleF area = new RectangleF((float)m_pLeftBorder, (float)m_pTopBorder, (float)(size.Width - (2 * m_pLeftBorder)), (float)m_pRow);
			pRoundedRect = DrawHelper.CreateRoundedRectangle(area, (float)m_pRow);
			if (base.Enabled)
			{
				pGraphics.FillPath(m_pBarShadeBrush, pRoundedRect);
				pGraphics.DrawPath(m_pControlPen, pRoundedRect);
			}
			else
				pGraphics.DrawPath(SystemPens.GrayText, pRoundedRect);
			// Only the bottom and right edges are drawn, one pixel in from the client edge, so a
			// panel placed next to another shares a single divider line.
			if (m_bDrawBorder)
			{
				pGraphics.DrawLine(m_pBorderPen, 0, size.Height - 1, size.Width - 1, size.Height - 1);
				pGraphics.DrawLine(m_pBorderPen, size.Width - 1, 0, size.Width - 1, size.Height - 1);
			}
			base.OnPaint(e);
		}

		////
		// set bounds for the controlling elements
		private void DoLayout_()
		{
			Point pt = new Point();

			pt.X = s_playButtonLeft;
			// Each control is centred vertically in the row by half of the row height left over
			// after its own size.
			pt.Y = m_pTopBorder + (m_pRow - s_playButtonSize) / 2;
			m_pPlayPauseButton.Location = pt;
			Rectangle rc = m_pPlayPauseButton.Bounds;

			pt.X = rc.Right + GuiClr.Layout.s_controlBuffer;
			pt.Y = m_pTopBorder + (m_pRow - s_stepButtonSize) / 2;
			m_pStepBackwardButton.Location = pt;
			rc = m_pStepBackwardButton.Bounds;

			// The step buttons sit s_borderSize apart and are placed as one pair after the play
			// button plus the standard control buffer.
			pt.X = rc.Right + s_borderSize;
			m_pStepForwardButton.Location = pt;
			rc = m_pStepForwardButton.Bounds;

			pt.X = rc.Right + 1;
			pt.Y = m_pTopBorder + (m_pRow - s_speedBarSize) / 2;
			Size size = this.ClientSize;
			// The width subtracts three left borders rather than two, which leaves a margin on the
			// right for the label and the speed bar inside the rounded strip.
			int width = size.Width - 3 * m_pLeftBorder;
			rc = m_pPlayPauseButton.Bounds;
			// The label lines up with the top of the play button, and the bar goes one pixel below
			// the label. Both stretch to the same right edge.
			GuiClr.Layout.Position(m_pSpeedLabel, pt.X, rc.Top);
			GuiClr.Layout.Stretch(m_pSpeedLabel, width - m_pSpeedLabel.Left, s_speedLabelHeight);
			GuiClr.Layout.Position(m_pSpeedBar, m_pSpeedLabel.Left, m_pSpeedLabel.Bottom + 1);
			GuiClr.Layout.Stretch(m_pSpeedBar, width - m_pSpeedBar.Left, m_pRow);
		} // End DoLayout_

		////
		// When the play / pause button activates, toggle the state
		private void OnPlayPause_(Object sender, EventArgs e)
		{
			m_pVC.TogglePlayPause();
		} // End OnPlayPause

		////
		// When the speed changes, adjust the VC
		private void OnSpeedChange_(Object sender, EventArgs e)
		{
			double speed = this.Speed;
			m_pVC.SetSpeed(speed);
			UpdateSpeedLabel_();
		} // End OnSpeedChange_

		////
		// forward low-level events up to whomever handles the child controls
		private void OnMouseDown_(Object sender, MouseEventArgs e)
		{
			raise_ChildMouseDown(sender, e);
		}

		////
		// fires whenever the play/pause state is changed in device tree
		private void OnPlayPauseChanged_([MarshalAs(UnmanagedType.U1)] bool paused)
		{
			SetPlayPauseButton_(paused);
		} // End OnPlayPauseChanged_

		////
		// called when the time-controlled playback state starts / stops controlling time
		private void OnPlaybackActive_([MarshalAs(UnmanagedType.U1)] bool bActive)
		{
			// This only writes Enabled when it changes, which avoids an Enabled-changed cycle and
			// a repaint on every notification.
			if (bActive != this.Enabled)
				base.Enabled = bActive;
		} // End OnPlaybackActive_

		////
		// fires whenever the playback speed is changed from a non-user controlled device (e.g. when a record group jumps from pause->play at constant speed)
		private void OnModelSpeedChanged_(double speed)
		{
			// Goes through the Speed setter, so the model's speed snaps to the nearest notch and
			// updates the label without calling SetSpeed again.
			this.Speed = speed;
		} // End OnModelSpeedChanged_

		////
		// draws the play button or pause button, depending on what the transport state is, hot state, pressed state, etc
		private void OnDrawPlayPause_(Graphics pGraphics, ref Size size, [MarshalAs(UnmanagedType.U1)] bool bHot, [MarshalAs(UnmanagedType.U1)] bool bPressed, ref Color foreColor, ref Color backColor)
		{
			pGraphics.SmoothingMode = SmoothingMode.AntiAlias;

			// rectangle version
			DrawHelper.ButtonState_t state = DrawHelper.ButtonState_t.State_Normal;
			if (!base.Enabled)
				state = DrawHelper.ButtonState_t.State_Disabled;
			else if (bPressed)
				state = DrawHelper.ButtonState_t.State_Pressed;
			else
				state = bHot ? DrawHelper.ButtonState_t.State_Hot : DrawHelper.ButtonState_t.State_Normal;
			Rectangle drawRect = new Rectangle(0, 0, size.Width, size.Height);
			DrawHelper.DrawButton(pGraphics, ref drawRect, state);

			// button image draw
			int extents = (size.Width - s_bitmapSmallBuffer * 2) / 2;
			int centerY = size.Height / 2;
			int centerX = size.Width / 2;
			Brush brush = bHot ? m_pHotControlBrush : m_pControlBrush;
			if (!base.Enabled)
				brush = SystemBrushes.GrayText;
			if (m_bPlay)
			{
				// The triangle's visual weight sits toward its left base, so the centre shifts
				// right by a twelfth of the width to make it look centred.
				centerX = centerX + size.Width / 12;
				Point[] pts = new Point[3];
				int left = centerX - extents;
				pts[0] = new Point(left, centerY - extents);
				pts[1] = new Point(centerX + extents, centerY);
				pts[2] = new Point(left, centerY + extents);
				pGraphics.FillPolygon(brush, pts);
			}
			else
			{
				int width = extents * 3 / 4;
				int height = extents * 2;
				int top = centerY - extents;
				// Each pause bar is 5 pixels wide, set width to the left and to the right of the
				// centre, so the gap between the bars grows with the button size.
				pGraphics.FillRectangle(brush, centerX - width, top, 5, height);
				pGraphics.FillRectangle(brush, width + centerX - 5, top, 5, height);
			}
		} // End OnDrawPlayPause_

		////
		// draws the stepping forward button, taking into account hot, pressed, etc state
		private void OnDrawStepForward_(Graphics pGraphics, ref Size size, [MarshalAs(UnmanagedType.U1)] bool bHot, [MarshalAs(UnmanagedType.U1)] bool bPressed, ref Color foreColor, ref Color backColor)
		{
			DrawStepButton_(pGraphics, ref size, bHot, bPressed, true);
		} // End OnDrawStepForward_

		////
		// draws the stepping backward button, taking into account hot, pressed, etc state
		private void OnDrawStepBackward_(Graphics pGraphics, ref Size size, [MarshalAs(UnmanagedType.U1)] bool bHot, [MarshalAs(UnmanagedType.U1)] bool bPressed, ref Color foreColor, ref Color backColor)
		{
			DrawStepButton_(pGraphics, ref size, bHot, bPressed, false);
		} // OnDrawStepBackward_

		////
		// draws the stepping backward or stepping forward button, taking into account hot, pressed, etc state
		private void DrawStepButton_(Graphics pGraphics, ref Size size, [MarshalAs(UnmanagedType.U1)] bool bHot, [MarshalAs(UnmanagedType.U1)] bool bPressed, [MarshalAs(UnmanagedType.U1)] bool bForward)
		{
			pGraphics.SmoothingMode = SmoothingMode.AntiAlias;

			// rect version
			DrawHelper.ButtonState_t state = DrawHelper.ButtonState_t.State_Normal;
			if (!base.Enabled)
				state = DrawHelper.ButtonState_t.State_Disabled;
			else if (bPressed)
				state = DrawHelper.ButtonState_t.State_Pressed;
			else
				state = bHot ? DrawHelper.ButtonState_t.State_Hot : DrawHelper.ButtonState_t.State_Normal;
			Rectangle drawRect = new Rectangle(0, 0, size.Width, size.Height);
			DrawHelper.DrawButton(pGraphics, ref drawRect, state);

			// button image
			int centerX = size.Width / 2;
			int centerY = size.Height / 2;

			// The sign flips the icon's horizontal offsets, so one routine draws both the forward
			// and the backward glyph.
			int vec = 1;
			if (!bForward)
				vec = -vec;
			int side = vec;
			// Shifts the wedge slightly against its direction, making room for the stop bar on the
			// side it points away from.
			centerX = centerX + (size.Width / -20) * side;
			int rightPoint = (size.Width / 2 - 5) * side + centerX;

			int left = centerX - side * 2;
			// Going forward, the bar sits to the left of the wedge, so it is moved back by its own
			// width. Going backward, it sits just right of the flipped wedge.
			if (bForward)
				left = left - s_stepBarWidth;

			int extents = (size.Width - s_bitmapSmallBuffer * 2) / 2;

			int top = centerY - extents;
			int bottom = extents + centerY;

			Point[] wedge = new Point[3];
			wedge[0] = new Point(centerX, top);
			wedge[1] = new Point(rightPoint, centerY);
			wedge[2] = new Point(centerX, bottom);

			Brush brush = bHot ? m_pHotControlBrush : m_pControlBrush;
			if (!base.Enabled)
				brush = SystemBrushes.GrayText;
			pGraphics.FillPolygon(brush, wedge);
			pGraphics.FillRectangle(brush, left, top, s_stepBarWidth, bottom - top);
		} // End DrawStepButton_

		#region Destruction
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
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
				base.Dispose(false);
			}
		} // End Dispose
		#endregion
	}
}
