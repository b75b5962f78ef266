/*
 * A custom-drawn WinForms slider holds any number of TrackBarGripper thumbs on one bar over a
 * double range. The user can drag the thumbs, step them with arrow keys or the wheel, or click
 * beside them to make the last-used one jump. RecalcRectangles_ turns padding, orientation,
 * alignment and top marker settings into m_clientRect, m_barRect and each gripper's Bounds.
 * OnPaint then draws the background, bar, marker, labels and grippers from those cached
 * rectangles. Value changes from the mouse and keyboard run through SetValue_, which snaps,
 * clamps, hands the value to the gripper and rebuilds the layout. Press, move and release share
 * m_pMoving, m_pHot, m_pLastActive and the jump timer state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


using static Module1;

namespace GuiClr.Base.Controls
{
	/// <summary>
	/// Layout is cached, so anything that changes size, range, orientation or a gripper value must
	/// call RecalcRectangles_ before painting or hit testing reads the gripper Bounds.
	/// </summary>
	public class TrackBarHost : System.Windows.Forms.Control
	{
		/// <summary>
		/// A horizontal bar over 0..1 with no gripper yet (AddGripper), grippers 20 pixels high,
		/// centred across the control; a click beside a gripper jumps it toward the click.
		/// </summary>
		public TrackBarHost()
		{
			m_grippers = new List<TrackBarGripper>();
			m_jumpTimer = new System.Windows.Forms.Timer();
			m_bHorizontal = true;
			m_bJumpingEnabled = true;
			m_gripperHeight = 20;
			m_alignment = TrackBarAlignment_t.trackBarCenterAlign;
			// Construct_ must run after m_jumpTimer and m_grippers exist, because it sets the
			// timer's interval and Tick handler and calls RecalcRectangles_, which walks the
			// gripper list.
			Construct_();
		}
		// 属性
		public void AddGripper(TrackBarGripper pGripper)
		{
			// List order is both draw order and hit-test order: later grippers paint over earlier
			// ones, and in the mouse handlers the last matching gripper wins.
			m_grippers.Add(pGripper);
			RecalcRectangles_();
			Invalidate();

			// When fnl holds for m_pLastActive, the new gripper becomes the target of key, wheel
			// and click-jump moves, so it responds without first being clicked.
			if (fnl(ref this.m_pLastActive))
			{
				this.m_pLastActive = pGripper;
			}
		}
		public bool Horizontal
		{
			get => this.m_bHorizontal;
			set
			{
				// Assigning the current orientation again does nothing, so the layout is only
				// rebuilt on a real change.
				if (this.m_bHorizontal != value)
				{
					this.m_bHorizontal = value;
					RecalcRectangles_();
				}
			}
		}
		public double Minimum
		{
			get => this.m_minimum;
			set
			{
				// Raising Minimum above Maximum drags Maximum up with it, so Minimum <= Maximum
				// still holds afterwards; for example, with range 0..1, setting Minimum to 2 gives
				// 2..2.
				this.m_minimum = value;
				if (this.m_maximum < value)
				{
					this.m_maximum = value;
				}

				// A gripper whose live or committed value fell below the new minimum is moved onto
				// it. The true, false arguments follow the order SetValue_ uses for bCommitted and
				// bNotify. This path bypasses Snap_ and Validate_.
				foreach (TrackBarGripper pGripper in m_grippers)
				{
					double newValue = this.m_minimum;
					if (pGripper.Value < newValue || pGripper.CommittedValue < newValue)
					{
						pGripper.SetValue(newValue, true, false);
					}
				}

				OnMinimumChanged_();
				RecalcRectangles_();
				Invalidate();
			}
		}
		public double Maximum
		{
			get => this.m_maximum;
			set
			{
				// This mirrors Minimum: lowering Maximum below Minimum pulls Minimum down, and
				// grippers above the new maximum are set onto it.
				this.m_maximum = value;
				if (this.m_minimum > value)
				{
					this.m_minimum = value;
				}

				foreach (TrackBarGripper pGripper in m_grippers)
				{
					double newValue = this.m_maximum;
					if (pGripper.Value > newValue || pGripper.CommittedValue > newValue)
					{
						pGripper.SetValue(newValue, true, false);
					}
				}

				OnMaximumChanged_();
				RecalcRectangles_();
				Invalidate();
			}
		}
		/// <summary>
		/// LargeChange is the step used by Jump_ for keys, wheel and click jumps. SmallChange is
		/// the grid used by Snap_, where 0 or less turns snapping off.
		/// </summary>
		public double LargeChange
		{
			get => this.m_largeChange;
			set => this.m_largeChange = value;
		}
		public double SmallChange
		{
			get => this.m_smallChange;
			set => this.m_smallChange = value;
		}
		public TrackBarAlignment_t Alignment
		{
			get => this.m_alignment;
			set
			{
				if (value != this.m_alignment)
				{
					this.m_alignment = value;
					RecalcRectangles_();
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Labels are drawn by DrawLabels_ below the bar. A null label is skipped, and no labels
		/// are drawn in far alignment.
		/// </summary>
		public string HighValueLabel
		{
			set
			{
				m_pHighValueLabel = value;
				Invalidate();
			}
		}
		public string MidValueLabel
		{
			set
			{
				m_pMidValueLabel = value;
				Invalidate();
			}
		}
		public string LowValueLabel
		{
			set
			{
				m_pLowValueLabel = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The top marker shows only while its value, capped at Maximum, is not below Minimum.
		/// Construct_ sets it to int.MinValue, which keeps it hidden in the default range.
		/// </summary>
		public double TopMarkerValue
		{
			set
			{
				if (this.m_topMarkerValue != value)
				{
					this.m_topMarkerValue = value;
					RecalcRectangles_();
					Invalidate();
				}
			}
		}
		public string TopMarkerString
		{
			set
			{
				if (value != this.m_pTopMarkerString)
				{
					this.m_pTopMarkerString = value;
					RecalcRectangles_();
					Invalidate();
				}
			}
		}
		public Color TopMarkerColour
		{
			set
			{
				if (this.m_topMarkerColour != value)
				{
					this.m_topMarkerColour = value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// When this is false, a click beside the grippers sets the last active gripper straight to
		/// the clicked value instead of stepping toward it by LargeChange.
		/// </summary>
		public bool JumpingEnabled
		{
			get => this.m_bJumpingEnabled;
			set => this.m_bJumpingEnabled = value;
		}

		// 操作
		protected void RecalcRectangles_()
		{
			// calculate client rectangle
			m_clientRect = new Rectangle(Padding.Left, Padding.Top, (ClientSize.Width - Padding.Horizontal), (ClientSize.Height - Padding.Vertical));
			// calculate bar rectangle
			if (m_bHorizontal)
				m_barRect = new Rectangle((m_clientRect.Left + dwc), m_clientRect.Top, (m_clientRect.Right - dwh - 1), dwf);
			else
				m_barRect = new Rectangle(m_clientRect.Left, (m_clientRect.Top + dwc), dwf, (m_clientRect.Bottom - dwh - 1));

			// calculate bar and gripper offsets
			int offsetPerp = 0, offsetPara = 0, totalPerp;
			// totalPerp is the room across the bar: the client height for a horizontal bar, the
			// client width for a vertical one.
			if (m_bHorizontal)
				totalPerp = m_clientRect.Height;
			else
				totalPerp = m_clientRect.Width;

			// offsetPerp moves the bar across the control, and offsetPara places the grippers on
			// that same axis. Near alignment puts grippers at 0 with the bar centred within
			// gripper height. Far alignment puts them at the far edge. Centre alignment centres
			// both: totalPerp 40 and gripper height 20 give offsetPara 10.
			switch (m_alignment)
			{
				case TrackBarAlignment_t.trackBarNearAlign:
					offsetPerp = (m_gripperHeight - dwf) / 2;
					offsetPara = 0;
					break;
				case TrackBarAlignment_t.trackBarFarAlign:
					int fullGripSize = m_gripperHeight;
					offsetPerp = totalPerp - (fullGripSize - dwf) / 2 - dwf;
					offsetPara = totalPerp - fullGripSize;
					break;
				case TrackBarAlignment_t.trackBarCenterAlign:
					offsetPerp = (totalPerp - dwf) / 2;
					offsetPara = (totalPerp - m_gripperHeight) / 2;
					break;
			}

			if (m_bHorizontal)
				m_barRect.Y += offsetPerp;
			else
				m_barRect.X += offsetPerp;

			// calculate top marker rectangle and do outer mutation if gripper
			// encroaches into the top marker
			if (m_topMarkerValue >= Minimum && m_topMarkerValue <= Maximum)
			{
				// A visible top marker needs room above the grippers. When offsetPara is below
				// dwa, the grippers and the bar are both pushed down by the shortfall, which keeps
				// their relative position.
				if (offsetPara < dwa)
				{
					int delta = dwa - offsetPara;
					offsetPara += delta;
					m_barRect.Y += delta;
				}
			}

			// Each gripper is dwh long along the bar and m_gripperHeight across it, centred on
			// ValueToPosition_ of its current Value. Vertical bars swap the axes.
			foreach (TrackBarGripper gripper in m_grippers)
			{
				int percentPara = ValueToPosition_(gripper.Value);
				Rectangle gripperRect = new Rectangle((percentPara - dwh / 2), offsetPara, dwh, m_gripperHeight);
				if (!m_bHorizontal)
					gripperRect = new Rectangle(offsetPara, (percentPara - dwh / 2), m_gripperHeight, dwh);

				// Only the low side is clamped, so a gripper at the very start of the range is not
				// placed at a negative coordinate.
				if (gripperRect.X < 0)
					gripperRect.X = 0;
				if (gripperRect.Y < 0)
					gripperRect.Y = 0;

				// Painting and mouse hit testing both read Bounds, so this assignment is what
				// moves a gripper on screen and under the cursor.
				gripper.Bounds = gripperRect;
			}
		}
		/// <summary>
		/// The focus rectangle covers the whole client area and is drawn only when the control has
		/// focus and ShowFocusCues is on.
		/// </summary>
		protected virtual void DrawBackground_(Graphics pGraphics)
		{
			Color backColour = this.BackColor;
			pGraphics.Clear(backColour);

			if ((this.Focused) && ShowFocusCues)
			{
				System.Drawing.Rectangle r = this.ClientRectangle;
				ControlPaint.DrawFocusRectangle(pGraphics, r);
			}
		}
		protected virtual void DrawBar_(Graphics pGraphics, ref Rectangle barRect)
		{
			SolidBrush backBrush = null;

			// With visual styles the themed track is drawn. Otherwise a classic sunken groove one
			// pixel taller than barRect is drawn, white when enabled and control-coloured when
			// disabled.
			if (TrackBarRenderer.IsSupported)
			{
				if (m_bHorizontal)
					TrackBarRenderer.DrawHorizontalTrack(pGraphics, barRect);
				else
					TrackBarRenderer.DrawVerticalTrack(pGraphics, barRect);
			}
			else
			{
				Rectangle grooveRect = barRect;
				grooveRect.Height++;
				using (backBrush = new SolidBrush((Enabled ? Color.White : SystemColors.Control)))
				{
					pGraphics.FillRectangle(backBrush, grooveRect);
					ControlPaint.DrawBorder3D(pGraphics, grooveRect, Border3DStyle.SunkenInner);
				}
			}

			// The translucent fill runs from Minimum up to the marker value capped at Maximum. A
			// marker past the end fills the whole bar, and one below Minimum draws nothing.
			double markerValue = Math.Min(m_topMarkerValue, m_maximum);
			if (markerValue >= m_minimum)
				DrawBarLine_(pGraphics, Minimum, markerValue, m_topMarkerColour);
		}
		protected virtual void DrawMarkers_(Graphics pGraphics)
		{
			double markerValue = Math.Min(m_topMarkerValue, m_maximum);
			// The marker is not drawn in near alignment, even though RecalcRectangles_ still
			// reserves dwa above the grippers when the marker value is in range.
			if (markerValue >= m_minimum && m_alignment != TrackBarAlignment_t.trackBarNearAlign)
			{
				DrawMarker_(pGraphics, markerValue, m_pTopMarkerString, ref m_topMarkerColour);
			}
		}
		protected virtual void DrawMarker_(Graphics pGraphics, double value, string pString, ref Color colour)
		{
			// Only horizontal bars get a marker; for a vertical bar this method draws nothing.
			if (m_bHorizontal)
			{
				int totalLength = ValueToPosition_(value);

				// The text sits just above a point half a gripper height above the bar top,
				// centred on the marker's position along the bar.
				int textTop = m_barRect.Top - m_gripperHeight / 2;
				Size textSize = TextRenderer.MeasureText(pGraphics, pString, this.m_pMarkerFont, new Size(int.MaxValue, int.MaxValue), trackBarTextFlags);

				Rectangle textRect = new Rectangle((totalLength - textSize.Width / 2), (textTop - textSize.Height), textSize.Width, textSize.Height);

				// calculate top marker polygon points
				int midPoint = textRect.Width / 2;
				// The pointer is a small triangle. Its top edge runs from 2 pixels left to 3
				// pixels right of the marker x, 4 pixels above the bar, and it points 3 pixels
				// down. A line joins it to the bottom of the text.
				Point pMarkerPoint = new Point((textRect.X + midPoint), (m_barRect.Top - 4));
				Point leftPoint = new Point((pMarkerPoint.X - 2), pMarkerPoint.Y);
				Point rightPoint = new Point((pMarkerPoint.X + 3), pMarkerPoint.Y);
				Point bottomPoint = new Point(pMarkerPoint.X, (pMarkerPoint.Y + 3));
				Point[] pentagon = new Point[] { leftPoint, rightPoint, bottomPoint };

				using (SolidBrush markerBrush = new SolidBrush(colour))
				using (Pen markerPen = new Pen(colour))
				{
					// draw top marker polygon
					pGraphics.DrawLine(markerPen, pMarkerPoint.X, textRect.Bottom, pMarkerPoint.X, pMarkerPoint.Y);
					pGraphics.FillPolygon(markerBrush, pentagon);

					// correct text rectangle
					if (textRect.X < m_clientRect.Left)
						textRect.X = m_clientRect.Left;
					if (textRect.Right > m_clientRect.Right)
						textRect.X = m_clientRect.Right - textRect.Width;

					// draw text marker
					Color backColour = this.BackColor;
					Point pointMarker = new Point(textRect.X, textRect.Y);
					TextRenderer.DrawText(pGraphics, pString, this.m_pMarkerFont, pointMarker, colour, backColour, trackBarTextFlags);
				}
			}
		}
		/// <summary>
		/// labelRect comes from OnPaint. The three labels share it: low at its top-left, mid
		/// centred and high right-aligned.
		/// </summary>
		protected virtual void DrawLabels_(Graphics pGraphics, ref Rectangle labelRect)
		{
			if (m_alignment != TrackBarAlignment_t.trackBarFarAlign)
			{
				if (m_pLowValueLabel != null)
				{
					Color foreColour = this.ForeColor;
					Point pointMarker = new Point(labelRect.X, labelRect.Y);
					TextRenderer.DrawText(pGraphics, m_pLowValueLabel, this.Font, pointMarker, foreColour, trackBarTextFlags);
				}
				if (m_pMidValueLabel != null)
				{
					Color foreColour = this.ForeColor;
					TextRenderer.DrawText(pGraphics, m_pMidValueLabel, this.Font, labelRect, foreColour, (trackBarTextFlags | TextFormatFlags.HorizontalCenter));
				}
				if (m_pHighValueLabel != null)
				{
					Color foreColour = this.ForeColor;
					TextRenderer.DrawText(pGraphics, m_pHighValueLabel, this.Font, labelRect, foreColour, (trackBarTextFlags | TextFormatFlags.Right));
				}
			}
		}
		protected virtual void DrawGripper_(Graphics pGraphics, TrackBarGripper pGripper)
		{
			if (TrackBarRenderer.IsSupported)
			{
				// The state is chosen in priority order: disabled, then pressed for the gripper
				// being dragged, then hot for the one under the mouse, else normal.
				TrackBarThumbState state = TrackBarThumbState.Normal;
				if (!this.Enabled)
					state = TrackBarThumbState.Disabled;
				else if (m_pMoving == pGripper)
					state = TrackBarThumbState.Pressed;
				else
					state = ((m_pHot == pGripper) ? TrackBarThumbState.Hot : state);

				if (m_bHorizontal)
				{
					Rectangle r = pGripper.Bounds;
					TrackBarRenderer.DrawBottomPointingThumb(pGraphics, r, state);
				}
				else
				{
					Rectangle r = pGripper.Bounds;
					TrackBarRenderer.DrawRightPointingThumb(pGraphics, r, state);
				}
			}
			else
			{
				// The classic drawing uses dwh as its drawn width, the same length
				// RecalcRectangles_ gives Bounds along the bar.
				DrawClassicGripper_(pGraphics, pGripper, dwh);
			}
		}
		protected void DrawClassicGripper_(Graphics pGraphics, TrackBarGripper pGripper, int drawGripperWidth)
		{
			// This reads Horizontal, so a subclass calling it directly follows the current
			// orientation.
			if (this.Horizontal)
			{
				DrawClassicHorizontalGripper_(pGraphics, pGripper, drawGripperWidth);
			}
			else
			{
				DrawClassicVerticalGripper_(pGraphics, pGripper, drawGripperWidth);
			}
		}
		protected void DrawClassicHorizontalGripper_(Graphics pGraphics, TrackBarGripper pGripper, int drawGripperWidth)
		{
			Rectangle gripperRect = pGripper.Bounds;

			// The shape is a down-pointing pentagon: a flat top, straight sides down to cutOffset
			// and a point at the bottom centre. The centre is Left plus half of (Width - 1). For
			// example, Left 10 and Width 11 give Right 21, midPoint (21 - 11) / 2 = 5 and centre
			// 15, the middle of pixels 10..20.
			int halfGripperWidth = (drawGripperWidth) / 2;
			int cutOffset = (gripperRect.Bottom) - halfGripperWidth - 1;
			int barWidth = -1 - gripperRect.Left;
			int midPoint = (gripperRect.Right + barWidth) / 2;
			int midPointAdjusted = gripperRect.Left + midPoint;

			int leftPos = (midPointAdjusted) - halfGripperWidth;
			int rightPos = (halfGripperWidth) + midPointAdjusted;
			int topPos = gripperRect.Top;
			int bottomPos = gripperRect.Bottom - 1;

			Point[] pentagon = new Point[5];
			pentagon[0] = new Point(leftPos, topPos);
			pentagon[1] = new Point(leftPos, cutOffset);
			pentagon[2] = new Point(midPointAdjusted, bottomPos);
			pentagon[3] = new Point(rightPos, cutOffset);
			pentagon[4] = new Point(rightPos, topPos);

			// A hot gripper, or any gripper on a disabled control, gets a 50 percent hatch;
			// otherwise the plain control brush is used.
			if (pGripper != this.m_pHot && Enabled)
				pGraphics.FillPolygon(SystemBrushes.Control, pentagon);
			else
			{
				Color darkLightColor = SystemColors.ControlLightLight;
				Color backGroundColor = SystemColors.Control;
				Brush hatchBrush = new HatchBrush(HatchStyle.Percent50, backGroundColor, darkLightColor);
				pGraphics.FillPolygon(hatchBrush, pentagon);
				fjm(ref hatchBrush);
			}

			// The top and left edges use the light pen and the right edges the darkest pen. A
			// second dark line one pixel inside deepens the shadow.
			Pen colorPen;
			if (TrackBarRenderer.IsSupported)
				colorPen = SystemPens.ControlDark;
			else
				colorPen = SystemPens.ControlLightLight;

			pGraphics.DrawLine(colorPen, rightPos, topPos, leftPos, topPos);
			pGraphics.DrawLine(colorPen, leftPos, topPos, leftPos, cutOffset);
			pGraphics.DrawLine(colorPen, leftPos, cutOffset, midPointAdjusted, bottomPos);
			pGraphics.DrawLine(SystemPens.ControlDarkDark, rightPos, topPos, rightPos, cutOffset);
			pGraphics.DrawLine(SystemPens.ControlDarkDark, rightPos, cutOffset, midPointAdjusted, bottomPos);
			rightPos -= 1;
			pGraphics.DrawLine(SystemPens.ControlDark, rightPos, (topPos - 1), rightPos, cutOffset);
			pGraphics.DrawLine(SystemPens.ControlDark, rightPos, cutOffset, midPointAdjusted, bottomPos - 1);
		}
		protected void DrawClassicVerticalGripper_(Graphics pGraphics, TrackBarGripper pGripper, int drawGripperWidth)
		{
			Rectangle gripperRect = pGripper.Bounds;

			// The classic vertical gripper is a plain rectangle. It keeps the full Bounds width,
			// is drawGripperWidth tall, and is re-centred on the vertical middle of Bounds,
			// computed as in the horizontal case.
			int barWidth = -1 - gripperRect.Top;
			int midPoint = (gripperRect.Bottom + barWidth) / 2;
			int midPointAdjusted = gripperRect.Top + midPoint;
			gripperRect.Y = (midPointAdjusted) - drawGripperWidth / 2;
			gripperRect.Height = drawGripperWidth;

			Point[] pentagon = new Point[4];
			pentagon[0] = new Point(gripperRect.Left, gripperRect.Top);
			pentagon[1] = new Point(gripperRect.Right, gripperRect.Top);
			pentagon[2] = new Point(gripperRect.Right, gripperRect.Bottom);
			pentagon[3] = new Point(gripperRect.Left, gripperRect.Bottom);

			// The hatching rule is the same as for the horizontal gripper: hot or disabled gets
			// the hatch.
			if (pGripper != this.m_pHot && Enabled)
				pGraphics.FillPolygon(SystemBrushes.Control, pentagon);
			else
			{
				Color darkLightColor = SystemColors.ControlLightLight;
				Color backGroundColor = SystemColors.Control;
				Brush hatchBrush = new HatchBrush(HatchStyle.Percent50, backGroundColor, darkLightColor);
				pGraphics.FillPolygon(hatchBrush, pentagon);
				fjm(ref hatchBrush);
			}

			Pen colorPen;
			if (TrackBarRenderer.IsSupported)
				colorPen = SystemPens.ControlDark;
			else
				colorPen = SystemPens.ControlLightLight;

			pGraphics.DrawLine(colorPen, gripperRect.Left, gripperRect.Bottom, gripperRect.Left, gripperRect.Top);
			pGraphics.DrawLine(colorPen, gripperRect.Left, gripperRect.Top, gripperRect.Right, gripperRect.Top);
			pGraphics.DrawLine(SystemPens.ControlDarkDark, gripperRect.Right, gripperRect.Top, gripperRect.Right, gripperRect.Bottom);
			pGraphics.DrawLine(SystemPens.ControlDarkDark, gripperRect.Left, gripperRect.Bottom, gripperRect.Right, gripperRect.Bottom);

			// Shrinking the rectangle by one pixel on each side places the inner shadow lines on
			// the right and bottom.
			gripperRect.X += 1;
			gripperRect.Y += 1;
			gripperRect.Height -= 2;
			gripperRect.Width -= 2;
			pGraphics.DrawLine(SystemPens.ControlDark, gripperRect.Right, gripperRect.Top, gripperRect.Right, gripperRect.Bottom);
			pGraphics.DrawLine(SystemPens.ControlDark, gripperRect.Left, gripperRect.Bottom, gripperRect.Right, gripperRect.Bottom);
		}
		protected void DrawBarLine_(Graphics pGraphics, double valueLow, double valueHigh, Color colour)
		{
			// An alpha of 100 out of 255 keeps the groove visible under the coloured fill.
			using (SolidBrush topMarkerBrush = new SolidBrush(Color.FromArgb(100, colour.R, colour.G, colour.B)))
			{
				// The fill is inset 3 pixels from each bar end and 2 from the top so it stays
				// inside the groove border. For example, a bar from x 10 to 110 can fill at most x
				// 13 to 107.
				int left = Math.Max(ValueToPosition_(valueLow), (m_barRect.Left + 3));
				int right = Math.Min(ValueToPosition_(valueHigh), (m_barRect.Right - 3));
				Rectangle topMarkerRect = new Rectangle(left, (m_barRect.Top + 2), (right - left), (m_barRect.Height - 3));
				pGraphics.FillRectangle(topMarkerBrush, topMarkerRect);
			}
		}

		/// <summary>
		/// This maps a value onto 0..1 over Minimum..Maximum; for example, 3 in 2..6 gives 0.25. An
		/// empty or reversed range returns 0 instead of dividing by zero. Values outside the range
		/// give results outside 0..1.
		/// </summary>
		protected virtual double ValueToPercent_(double value)
		{
			double low = m_minimum;
			double range = (m_maximum - low);
			if (range <= 0.0)
				return 0.0;
			else
				return ((value - low) / range);
		}
		/// <summary>
		/// This is the inverse of ValueToPercent_. With an empty range, every percent maps to
		/// Minimum.
		/// </summary>
		protected virtual double PercentToValue_(double percent)
		{
			double low = m_minimum;
			double range = (m_maximum - low);
			return ((range * percent) + low);
		}
		/// <summary>
		/// The distance from Minimum is rounded to a whole number of SmallChange steps. For
		/// example, Minimum 0, SmallChange 0.25 and value 0.6 give round(2.4) = 2, which is 0.5.
		/// Math.Round sends halves to the even step, and the result may exceed Maximum until
		/// Validate_ clamps it.
		/// </summary>
		protected virtual double Snap_(double value)
		{
			double change = m_smallChange;
			if (change > 0.0)
			{
				double remainder = Math.Round((value - m_minimum) / change) * m_smallChange;
				value = m_minimum + remainder;
			}
			return value;
		}
		/// <summary>
		/// This clamps into Minimum..Maximum. Because it is virtual and receives the gripper, an
		/// override can narrow the range per gripper.
		/// </summary>
		protected virtual double Validate_(TrackBarGripper pGripper, double value)
		{
			value = Math.Max(value, m_minimum);
			return Math.Min(value, m_maximum);
		}
		private void Jump_(bool bForward)
		{
			// Key and wheel steps act on m_pLastActive and go through SetValue_ with snapping,
			// commit and notification.
			if (!fnl(ref m_pLastActive))
				this.SetValue_(m_pLastActive, Jump_(m_pLastActive.Value, bForward), true, true, true);
		}
		/// <summary>
		/// This adds or subtracts LargeChange without clamping; callers pass the result through
		/// SetValue_, which clamps it.
		/// </summary>
		protected virtual double Jump_(double value, [MarshalAs(UnmanagedType.U1)] bool bForward)
		{
			double change;
			if (bForward)
				change = m_largeChange;
			else
				change = (m_largeChange * -1.0);
			return (change + value);
		}
		/// <summary>
		/// This converts a value to a pixel on the bar's axis, leaving dwc pixels at each end. With
		/// range 0..1, Left 0 and Width 201, value 0.5 gives (200 - 2*dwc) * 0.5 + dwc = 100. Value
		/// 0 gives dwc, and value 1 gives 200 - dwc.
		/// </summary>
		protected int ValueToPosition_(double value)
		{
			double percent = ValueToPercent_(value);
			int range;
			if (m_bHorizontal)
				range = m_clientRect.Width;
			else
				range = m_clientRect.Height;

			bool horizontal = m_bHorizontal;
			// Vertical bars are flipped, so Minimum sits at the bottom and Maximum at the top.
			if (!horizontal)
				percent = (1.0 - percent);
			int pos = ((int)((range - (dwc * 2) - 1) * (double)percent) + dwc);
			return (((!horizontal) ? m_clientRect.Top : m_clientRect.Left) + pos);
		}
		/// <summary>
		/// This is the inverse of ValueToPosition_ for mouse positions. The result is not clamped,
		/// so points beyond the ends give values outside the range until SetValue_ clamps them.
		/// </summary>
		protected double PositionToValue_(int position)
		{
			position = (position - dwc);

			int loc;
			if (m_bHorizontal)
				loc = m_clientRect.Left;
			else
				loc = m_clientRect.Top;

			position = (position - loc);

			int range;
			if (m_bHorizontal)
				range = m_clientRect.Width;
			else
				range = m_clientRect.Height;

			double percent = ((double)position / (double)(range - (dwc * 2)));
			if (!m_bHorizontal)
				percent = (1.0 - percent);
			return PercentToValue_(percent);
		}
		/// <summary>
		/// Gripper height moves both the grippers and the bar across the control, so a change
		/// rebuilds the layout.
		/// </summary>
		protected int GripperHeight
		{
			set
			{
				if (value != this.m_gripperHeight)
				{
					this.m_gripperHeight = value;
					RecalcRectangles_();
					Invalidate();
				}
			}
		}
		/// <summary>
		/// These are hooks for subclasses. The range setters call them after updating the fields
		/// and moving grippers in range, but before rebuilding the layout.
		/// </summary>
		protected virtual void OnMinimumChanged_()
		{
		}
		protected virtual void OnMaximumChanged_()
		{
		}

		// 事件响应
		protected override void OnPaint(PaintEventArgs e)
		{
			// labelRect spans the client width, from half a gripper below the bar top down to half
			// a gripper above the client bottom. The vertical branch computes the same rectangle.
			base.OnPaint(e);
			int halfSize = m_gripperHeight / 2;
			int newSize = m_clientRect.Height - halfSize;
			Rectangle labelRect = new Rectangle(m_clientRect.Left, (m_barRect.Top + halfSize), m_clientRect.Width, (newSize - m_barRect.Top));
			if (!m_bHorizontal)
			{
				newSize = m_clientRect.Height - halfSize;
				labelRect = new Rectangle(m_clientRect.Left, (m_barRect.Top + halfSize), m_clientRect.Width, (newSize - m_barRect.Top));
			}
			// Paint order matters: background first, then bar, then marker and labels over it, and
			// grippers last so they cover whatever they overlap.
			DrawBackground_(e.Graphics);
			DrawBar_(e.Graphics, ref this.m_barRect);
			DrawMarkers_(e.Graphics);
			DrawLabels_(e.Graphics, ref labelRect);
			foreach (TrackBarGripper gripper in m_grippers)
				DrawGripper_(e.Graphics, gripper);
		}
		/// <summary>
		/// Size and padding both feed m_clientRect, so either change rebuilds the layout.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			RecalcRectangles_();
			Invalidate();
		}
		protected override void OnPaddingChanged(EventArgs e)
		{
			base.OnPaddingChanged(e);
			RecalcRectangles_();
			Invalidate();
		}
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			Invalidate();
		}
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			Invalidate();
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Taking focus on a press lets arrow keys and the focus rectangle follow the mouse.
			Focus();

			// When fnl holds for m_pMoving, a press inside a gripper starts dragging it and makes
			// it the last active gripper. If several grippers contain the point, the last one in
			// the list is taken.
			if(fnl(ref m_pMoving))
			{
				foreach (TrackBarGripper gripper in m_grippers)
				{
					Point p = e.Location;
					Rectangle r = gripper.Bounds;
					if (r.Contains(p))
					{
						int positionPara;
						if (m_bHorizontal)
							positionPara = e.X;
						else
							positionPara = e.Y;

						int gripPosPara;
						if (m_bHorizontal)
						{
							gripPosPara = gripper.Bounds.X + gripper.Bounds.Width / 2;
						}
						else
						{
							gripPosPara = gripper.Bounds.Y + gripper.Bounds.Height / 2;
						}

						// m_movingOffset keeps the grab point under the cursor while dragging. A
						// gripper centred at x 100 pressed at 104 stores 4, so moving to 120 maps
						// position 116.
						this.m_movingOffset = (positionPara - gripPosPara);
						this.m_pMoving = gripper;
						this.m_pLastActive = gripper;

						Invalidate();
					}
				}
				// When fnl holds for m_pMoving and fnm for m_pLastActive, the press starts
				// jumping. The first step happens at once, and the timer repeats steps while the
				// button is held.
				if (fnl(ref m_pMoving) && fnm(ref m_pLastActive))
				{
					m_jumpTimer.Enabled = true;
					m_bJumping = true;
					Point p = e.Location;
					TrackJump_(ref p);
				}
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Dragging sets only uncommitted values; releasing sends the current value again,
			// committed and notified.
			if (fnm(ref m_pMoving))
			{
				SetValue_(m_pMoving, m_pMoving.Value, true, true, true);
				Invalidate();
			}
			// After jumping, the last active gripper's value is sent once more, committed and
			// notified.
			if (this.m_bJumping && fnm(ref m_pLastActive))
			{
				SetValue_(m_pLastActive, m_pLastActive.Value, true, true, true);
			}
			
			// Clearing these fields ends any drag and stops the jump timer, whichever of the two
			// was running.
			m_pMoving = null;
			m_jumpTimer.Enabled = false;
			m_bJumping = false;
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			TrackBarGripper pHotGripper, pTempHotGripper;
			// During a drag the value follows the cursor, snapped but uncommitted; the committed
			// value is sent on mouse up.
			if (fnm(ref m_pMoving))
			{
				int position;
				if (m_bHorizontal)
					position = e.X;
				else
					position = e.Y;
				this.SetValue_(m_pMoving, PositionToValue_(position - m_movingOffset), true, false, true);
				Invalidate();
			}
			else
			{
				// Without a drag, the gripper under the cursor becomes hot for drawing, and the
				// control repaints only when that gripper changes.
				pHotGripper = null;
				foreach (TrackBarGripper gripper in m_grippers)
				{
					Point p = e.Location;
					Rectangle r = gripper.Bounds;
					if (r.Contains(p))
					{
						pHotGripper = gripper;
					}
				}
				if (pHotGripper != m_pHot)
				{
					this.m_pHot = pHotGripper;
					Invalidate();
				}

				// While jumping, moving the mouse retargets the jump to the new cursor position.
				if (this.m_bJumping)
				{
					Point p = e.Location;
					TrackJump_(ref p);
				}
			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// When fnm holds for m_pHot, leaving the control drops the hover highlight.
			if(fnm(ref m_pHot))
			{
				this.m_pHot = null;
				Invalidate();
			}
		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// A positive delta steps forward by LargeChange; a zero or negative delta steps back.
			if (e.Delta > 0)
				Jump_(true);
			else
				Jump_(false);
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
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Color foreColor;
			if (Enabled)
				foreColor = SystemColors.ControlText;
			else
				foreColor = SystemColors.GrayText;
			// Setting ForeColor also raises OnForeColorChanged, which invalidates as well.
			this.ForeColor = foreColor;
			Invalidate();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool IsInputKey(Keys keyData)
		{
			// Arrow keys along the bar's axis are reported as input keys, so they reach OnKeyDown
			// instead of moving focus to another control.
			if (this.m_bHorizontal)
			{
				if (keyData == Keys.Left || keyData == Keys.Right)
					return true;
			}
			else
			{
				switch (keyData)
				{
					case Keys.Up:
					case Keys.Down:
						return true;
				}
			}
			return base.IsInputKey(keyData);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Right and Up step forward and Left and Down step back, each only for the matching
			// orientation. Up is forward because vertical bars have Maximum at the top.
			switch (e.KeyData)
			{
				case Keys.Left:
				{
					if (this.m_bHorizontal)
						Jump_(false);
					break;
				}

				case Keys.Up:
				{
					if (!this.m_bHorizontal)
						Jump_(true);
					break;
				}

				case Keys.Right:
				{
					if (this.m_bHorizontal)
						Jump_(true);
					break;
				}

				case Keys.Down:
				{
					if (!this.m_bHorizontal)
						Jump_(false);
					break;
				}
			}
		}

		// 辅助方法
		protected void SetValue_(TrackBarGripper pGripper, double value, [MarshalAs(UnmanagedType.U1)] bool bSnap, [MarshalAs(UnmanagedType.U1)] bool bCommitted, [MarshalAs(UnmanagedType.U1)] bool bNotify)
		{
			// Snapping before clamping keeps the result in range. With range 0..1 and SmallChange
			// 0.6, the value 0.95 snaps to 1.2 and is then clamped to 1.
			if (bSnap)
				value = Snap_(value);

			value = Validate_(pGripper, value);
			pGripper.SetValue(value, bCommitted, bNotify);

			// Rebuilding the rectangles moves the gripper's Bounds to its new value before the
			// repaint.
			RecalcRectangles_();
			Invalidate();
		}
		/// <summary>
		/// These give subclasses read-only access to the drag, hover and layout state.
		/// </summary>
		protected TrackBarGripper MovingGripper_
		{
			get => m_pMoving;
		}
		protected TrackBarGripper HotGripper_
		{
			get => m_pHot;
		}
		protected Rectangle ClientRect_
		{
			get => m_clientRect;
		}
		protected Rectangle BarRect_
		{
			get => m_barRect;
		}

		// 跳转
		private void OnJumpTimerTick_(object sender, System.EventArgs e)
		{
			// Each 500 ms tick repeats one jump step while the button stays down.
			DoJump_();
		}
		private void TrackJump_(ref Point mousePoint)
		{
			int position;
			if (m_bHorizontal)
				position = mousePoint.X;
			else
				position = mousePoint.Y;
			// The clicked position is stored as a value, so later ticks keep aiming at it while
			// the gripper moves.
			this.m_jumpPosition = PositionToValue_(position);
			DoJump_();
		}
		private void DoJump_()
		{
			// Nothing happens while fnl holds for m_pLastActive.
			if(fnl(ref m_pLastActive))
			{}
			else if(!m_bJumpingEnabled)
			{
				SetValue_(m_pLastActive, m_jumpPosition, true, true, true);
			}
			else
			{
				// Each step moves one LargeChange toward m_jumpPosition. If a step would pass the
				// target, the gripper stays put and the target is set to its current value, so
				// later ticks see no distance and stop. For example, value 0.2, target 0.55 and
				// LargeChange 0.1 step to 0.3, 0.4 and 0.5; then 0.6 would overshoot, so the
				// gripper stays at 0.5.
				double oldValue = this.m_pLastActive.Value;
				double dir = (m_jumpPosition - oldValue);
				if (dir != 0.0)
				{
					bool bForward = (dir > 0.0);
					double newValue = Jump_(oldValue, bForward);
					if (((m_jumpPosition - newValue) * dir) < 0.0)
					{
						m_jumpPosition = oldValue;
					}
					else
					{
						SetValue_(m_pLastActive, newValue, true, true, true);
					}
				}
			}
		}

		// 生命周期
		private void Construct_()
		{
			// OnPaint redraws the whole control, so double-buffered user painting lets it paint
			// from scratch each time.
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			m_minimum = 0;
			m_maximum = 1;
			m_largeChange = 0.1;
			m_smallChange = 0;
			m_bJumping = false;
			// int.MinValue is below the default range 0..1, so the top marker starts hidden.
			m_topMarkerValue = int.MinValue;
			m_pTopMarkerString = "";
			m_topMarkerColour = Color.Black;
			// The timer starts disabled; OnMouseDown enables it for a jump, and OnMouseUp disables
			// it.
			m_jumpTimer.Interval = 500;
			m_jumpTimer.Enabled = false;
			m_jumpTimer.Tick += OnJumpTimerTick_;
			// The marker font is 85 percent of the control font's size at construction time.
			m_pMarkerFont = new Font(Font.FontFamily, (float)(Font.Size * 0.85));
			RecalcRectangles_();
		}
		void Destruct_()
		{
			// This unhooks the Tick handler and passes the marker font to fih.
			this.m_jumpTimer.Tick -= OnJumpTimerTick_;
			fih(ref m_pMarkerFont);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The nested finally blocks make base disposal and timer disposal run even if an
				// earlier step throws.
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
						m_jumpTimer.Dispose();
					}
				}
			}
			else
			{
				// On this path only the base runs; Destruct_ and the timer disposal are skipped.
				base.Dispose(false);
			}
		}

		// 属性存储
		private bool m_bHorizontal;
		private Rectangle m_clientRect; // variables for layout
		private Rectangle m_barRect; // variables for layout
		private int m_movingOffset; // variables for tracking gripper movement
		private double m_minimum; // So re-written
		private double m_maximum; // implement custom
		private double m_smallChange; // range of
		private double m_largeChange; // values
		private TrackBarGripper m_pHot; // variable to track hot controls
		private TrackBarGripper m_pMoving; // variable to track moving controls
		private bool m_bJumping; // variables for tracking jumping
		/// <summary>
		/// This is the gripper that keys, wheel and jumps act on. It is set by AddGripper and on
		/// each press inside a gripper, and it is not cleared on mouse up.
		/// </summary>
		private TrackBarGripper m_pLastActive;
		private readonly System.Windows.Forms.Timer m_jumpTimer;
		/// <summary>
		/// This holds the target of the current jump in value units. DoJump_ overwrites it with the
		/// gripper's value once the next step would pass it.
		/// </summary>
		private double m_jumpPosition; // 由鼠标点住的数值
		private Font m_pMarkerFont; // top marker font
		/// <summary>
		/// This is in value units, like Minimum and Maximum, not in pixels.
		/// </summary>
		private double m_topMarkerValue; // top marker
		private string m_pTopMarkerString;
		private Color m_topMarkerColour;
		private string m_pHighValueLabel; // label variables
		private string m_pMidValueLabel;
		private string m_pLowValueLabel;
		private TrackBarAlignment_t m_alignment;
		private int m_gripperHeight;
		/// <summary>
		/// Grippers are only added, never removed. Their order sets paint order and which
		/// overlapping gripper a press or hover picks.
		/// </summary>
		private readonly List<TrackBarGripper> m_grippers;
		private bool m_bJumpingEnabled;
	}
}
