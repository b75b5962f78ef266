/*
 * Keeps a strip docked to one edge of a BorderPanelForm, lays its hosted controls end to end along
 * that edge, and lets the user drag a thin grip bar to change the strip's thickness. AddControl
 * keeps the hosted controls sorted by priority. Any change to the children, their visibility or
 * their size limits runs RecalcMinMaxSizes_, which works out the strip's thickness limits from the
 * visible children, and then Layout_, which divides the length among them. A drag starts on a
 * mouse press on the grip bar or on a hosted control's BeginBorderResize event, which stores an
 * anchor in m_resizePt. Each mouse move then turns the pointer position into a new thickness,
 * clamped to those limits and to the free space the parent form reports.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GuiClr.Base.Forms;

namespace GuiClr.Base.Controls
{
	public class BorderPanel : Panel
	{
		/// <summary>
		/// Drag handle; Layout_ counts it as the one entry in Controls that is not a hosted
		/// control.
		/// </summary>
		private Control m_pGripBar;
		private bool m_bShowGripBar;
		private BorderPanelForm m_pParentForm;
		private BorderPanelSide m_side;

		/// <summary>
		/// Thickness limits (Height for top and bottom panels, Width for left and right), rebuilt
		/// by RecalcMinMaxSizes_ and used to clamp drags.
		/// </summary>
		private int m_minimumSize;
		private int m_maximumSize;
		private bool m_resizing;
		/// <summary>
		/// Screen-coordinate anchor set when a drag starts; OnMouseMove_ gets the new thickness by
		/// one subtraction against it.
		/// </summary>
		private int m_resizePt;

		/// <summary>
		/// Pixels kept free for the grip bar along the inner edge, either 5 or 0.
		/// </summary>
		private int m_childOffset;
		/// <summary>
		/// Hosted controls in ascending priority order; Layout_ places them in this order.
		/// </summary>
		private readonly List<Control> m_controls;
		private readonly Dictionary<Control, uint> m_priorities;


		#region Constructors/Destructors

		/// <summary>
		/// The parent form is asked for free space during drags; side fixes the dock style and
		/// which axis is the thickness.
		/// </summary>
		public BorderPanel(BorderPanelForm pParentForm, BorderPanelSide side)
		{
			m_bShowGripBar = true;
			m_pParentForm = pParentForm;
			m_side = side;
			m_minimumSize = 0;
			m_maximumSize = int.MaxValue;
			m_resizing = false;
			m_childOffset = 5;
			m_controls = new List<Control>();
			m_priorities = new Dictionary<Control, uint>();

			try
			{
				Construct_();
			}
			catch
			{
				// Releases what the base control holds before the exception is passed on.
				base.Dispose(true);
				throw;
			}
		}

		#endregion

		#region Methods

		public void AddControl(Control pControl, uint priority)
		{
			Controls.Add(pControl);

			// Stops at the first control with a strictly greater priority, so equal priorities
			// keep the order they were added in; for existing priorities 10, 100, 200, a new 100
			// gets index 2, between the old 100 and 200.
			int index = 0;
			foreach (Control control in m_controls)
			{
				if ((m_priorities.ContainsKey(control)) && (m_priorities[control] > priority))
					break;

				++index;
			}

			if (index >= m_controls.Count)
				m_controls.Add(pControl);
			else
				m_controls.Insert(index, pControl);

			m_priorities[pControl] = priority;

			// Only MinMaxSizeNotifyControl children can report size-limit changes or start a drag
			// from inside the child.
			pControl.VisibleChanged += new EventHandler(OnControlVisibilityChanged_);
			MinMaxSizeNotifyControl pMinMaxNotifyControl = pControl as MinMaxSizeNotifyControl;
			if (pMinMaxNotifyControl != null)
			{
				pMinMaxNotifyControl.MinimumSizeChanged +=
					new EventHandler(OnControlMinimumSizeChanged_);
				pMinMaxNotifyControl.MaximumSizeChanged +=
					new EventHandler(OnControlMaximumSizeChanged_);
				pMinMaxNotifyControl.BeginBorderResize +=
					new MouseEventHandler(OnBeginBorderResize_);
			}
			RecalcMinMaxSizes_();
			Layout_();
		}

		public void AddControl(Control pControl)
		{
			// Default priority is 100.
			AddControl(pControl, 100);
		}

		#endregion

		#region Properties

		public BorderPanelSide Side
		{
			get { return (m_side); }
		}

		public bool Horizontal
		{
			// Top and bottom panels run horizontally, so their children go left to right and their
			// thickness is Height.
			get { return ((m_side == BorderPanelSide.Top) || (m_side == BorderPanelSide.Bottom)); }
		}

		public int GripBarStart
		{
			// Treats value as a screen x coordinate, converts it to client space, and puts the
			// grip bar's left edge one pixel before it.
			set
			{
				Point ptStart = new Point(value, 0);
				ptStart = PointToClient(ptStart);
				m_pGripBar.Left = ptStart.X - 1;
			}
		}

		public bool OffsetChild
		{
			set
			{
				// Changes only the gap and leaves the grip bar's visibility alone, unlike
				// ShowGripBar.
				int nChildOffset = (value ? 5 : 0);

				m_childOffset = nChildOffset;
				RecalcMinMaxSizes_();
				Layout_();
			}
		}

		public bool ShowGripBar
		{
			set
			{
				// Does nothing when the value is unchanged; otherwise the gap and the bar's
				// visibility both follow the value.
				if (m_bShowGripBar != value)
				{
					m_bShowGripBar = value;
					int nChildOffset = (value ? 5 : 0);

					m_childOffset = nChildOffset;
					m_pGripBar.Visible = value;

					RecalcMinMaxSizes_();
					Layout_();
				}
			}
		}

		#endregion

		#region Private Member Functions

		private void Construct_()
		{
			// Avoid flicker.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			// Create our grip bar.
			Control pGripBar = new Control();
			m_pGripBar = pGripBar;
			Controls.Add(pGripBar);

			// Set default size.
			Size = new Size(0, 0);

			// Set dock style and grip bar size according to which side we're docked to.
			switch (m_side)
			{
				case BorderPanelSide.Top:
					Dock = DockStyle.Top;
					// The grip bar's first thickness comes from m_childOffset, which is still 5
					// here.
					m_pGripBar.Size = new Size(ClientSize.Width, m_childOffset);
					break;

				case BorderPanelSide.Bottom:
					Dock = DockStyle.Bottom;
					m_pGripBar.Size = new Size(ClientSize.Width, m_childOffset);
					break;

				case BorderPanelSide.Left:
					Dock = DockStyle.Left;
					m_pGripBar.Size = new Size(m_childOffset, ClientSize.Height);
					break;

				case BorderPanelSide.Right:
					Dock = DockStyle.Right;
					m_pGripBar.Size = new Size(m_childOffset, ClientSize.Height);
					break;

				default:
					break;
			}

			ResetMouseCursor_();

			// The ControlRemoved handler keeps m_controls and m_priorities in step with Controls.
			ControlRemoved += new ControlEventHandler(OnControlRemoved_);
			SizeChanged += new EventHandler(OnSizeChanged_);
			m_pGripBar.MouseMove += new MouseEventHandler(OnMouseMove_);
			m_pGripBar.MouseUp += new MouseEventHandler(OnMouseUp_);
			m_pGripBar.MouseDown += new MouseEventHandler(OnMouseDown_);
			VisibleChanged += new EventHandler(OnControlVisibilityChanged_);
		}

		private void Destruct_()
		{
		}


		private void OnControlRemoved_(object sender, ControlEventArgs e)
		{
			m_controls.Remove(e.Control);
			m_priorities.Remove(e.Control);
			// Unhooking with a new delegate works because delegates compare equal by target and
			// method.
			e.Control.VisibleChanged -= new EventHandler(OnControlVisibilityChanged_);
			MinMaxSizeNotifyControl pMinMaxNotifyControl = e.Control as MinMaxSizeNotifyControl;
			if (pMinMaxNotifyControl != null)
			{
				pMinMaxNotifyControl.MinimumSizeChanged -=
					new EventHandler(OnControlMinimumSizeChanged_);
				pMinMaxNotifyControl.MaximumSizeChanged -=
					new EventHandler(OnControlMaximumSizeChanged_);
				pMinMaxNotifyControl.BeginBorderResize -=
					new MouseEventHandler(OnBeginBorderResize_);
			}
			RecalcMinMaxSizes_();
			Layout_();
		}

		private void OnSizeChanged_(object sender, EventArgs e)
		{
			Layout_();
		}

		private void OnControlVisibilityChanged_(object sender, EventArgs e)
		{
			RecalcMinMaxSizes_();
			Layout_();
		}

		private void OnControlMinimumSizeChanged_(object sender, EventArgs e)
		{
			RecalcMinMaxSizes_();
			Layout_();
		}

		private void OnControlMaximumSizeChanged_(object sender, EventArgs e)
		{
			RecalcMinMaxSizes_();
			Layout_();
		}

		private void OnBeginBorderResize_(object sender, MouseEventArgs e)
		{
			Point point = e.Location;
			BeginBorderResize_(ref point);
			// Capture sends the following moves and the release to the grip bar's handlers, even
			// though the press began on the child.
			m_pGripBar.Capture = true;
		}

		/// <summary>
		/// Expects point in screen coordinates; converting it to grip bar coordinates gives the
		/// pointer's offset into the bar. Example: a left panel whose screen left is 100, pressed 3
		/// px into the bar, gets anchor 97; moving the pointer to screen x 300 then asks for width
		/// 203.
		/// </summary>
		private void BeginBorderResize_(ref Point point)
		{
			// Get screen coordinates of performing a border resize
			Rectangle rcParentBounds = Bounds;
			Rectangle rcBoundsInScreenCoords = Parent.RectangleToScreen(rcParentBounds);
			Point ptMouseInClientCoords = m_pGripBar.PointToClient(point);
		
			switch (m_side)
			{
				case BorderPanelSide.Top:
					m_resizePt = rcBoundsInScreenCoords.Top - ptMouseInClientCoords.Y;
					break;
				case BorderPanelSide.Bottom:
					m_resizePt = ptMouseInClientCoords.Y + rcBoundsInScreenCoords.Bottom;
					break;
				case BorderPanelSide.Left:
					m_resizePt = rcBoundsInScreenCoords.Left - ptMouseInClientCoords.X;
					break;
				case BorderPanelSide.Right:
					m_resizePt = ptMouseInClientCoords.X + rcBoundsInScreenCoords.Right;
					break;
			}
			m_resizing = true;
		}

		/// <summary>
		/// Example for a top panel with offset 5: visible children with minimum heights 20 and 30
		/// and maximum heights 0 and 80 give limits 35 to 85. A maximum of 0 sets no limit, and
		/// hidden children are skipped.
		/// </summary>
		private void RecalcMinMaxSizes_()
		{
			m_minimumSize = 0;
			m_maximumSize = int.MaxValue;
			bool bHorizontal = Horizontal;

			// One iteration to find our min and max size.

			bool bControlVisible = false;
			foreach (Control control in m_controls)
			{
				if (!control.Visible)
					continue;

				bControlVisible = true;

				int nMinimumSize = (bHorizontal ?
					control.MinimumSize.Height : control.MinimumSize.Width);
				int nMinSizeForThisControl = m_childOffset + nMinimumSize;
				if (nMinSizeForThisControl > m_minimumSize)
					m_minimumSize = nMinSizeForThisControl;

				int nMaximumSize = (bHorizontal ?
					control.MaximumSize.Height : control.MaximumSize.Width);
				if (nMaximumSize > 0)
				{
					int nMaxSizeForThisControl = m_childOffset + nMaximumSize;
					if ((nMaxSizeForThisControl > 0) && (nMaxSizeForThisControl < m_maximumSize))
						m_maximumSize = nMaxSizeForThisControl;
				}
			}

			// With no visible child, the panel shrinks to zero thickness along its docked axis.
			if (!bControlVisible)
			{
				if (bHorizontal)
				{
					Height = 0;
					MinimumSize = new Size(0, 0);
					// GuiClr.Layout.s_maxWindowSize stands for an unbounded length along the docked edge.
					MaximumSize = new Size(GuiClr.Layout.s_maxWindowSize, 0);
				}
				else
				{
					Width = 0;
					MinimumSize = new Size(0, 0);
					MaximumSize = new Size(0, GuiClr.Layout.s_maxWindowSize);
				}
				ResetMouseCursor_();
				return;
			}

			// Validate the size of this control.

			int nCurrentSize = (bHorizontal ? Height : Width);
			// Pulls the current thickness into range; the minimum is checked first, so it wins if
			// it exceeds the maximum.
			int nTemp = m_minimumSize;
			if (nCurrentSize < nTemp)
			{
				if (bHorizontal)
					Height = nTemp;
				else
					Width = nTemp;
			}
			else
			{
				nTemp = m_maximumSize;
				if (nCurrentSize > nTemp)
				{
					if (bHorizontal)
						Height = nTemp;
					else
						Width = nTemp;
				}
			}

			// Only the thickness axis is limited; the length along the edge may run from 0 to
			// s_maxWindowSize.
			if (bHorizontal)
			{
				MinimumSize = new Size(0, m_minimumSize);
				MaximumSize = new Size(GuiClr.Layout.s_maxWindowSize, m_maximumSize);
			}
			else
			{
				MinimumSize = new Size(m_minimumSize, 0);
				MaximumSize = new Size(m_maximumSize, GuiClr.Layout.s_maxWindowSize);
			}

			ResetMouseCursor_();
		}

		private void Layout_()
		{
			// Find size available for all of our controls.

			Size szClient = ClientSize;
			bool bHorizontal = Horizontal;
			int nTotalSpace = (bHorizontal ? szClient.Width : szClient.Height);

			// The minus one is for the grip bar.
			int nNumControls = Controls.Count - 1;
			if ((nTotalSpace == 0) || (nNumControls == 0))
				return;

			// Figure out each control size should be.

			int nSpaceRemaining = (nTotalSpace - 1);
			int[] rgControlSize = new int[nNumControls];
			bool[] rgbSizeNeedsCalculation = new bool[nNumControls];
			int[] rgMaxControlSize = new int[nNumControls];

			int nNumControlsNeedSizeCalc = nNumControls;

			int nIndex = 0;
			foreach (Control control in m_controls)
			{
				if (!control.Visible)
				{
					rgbSizeNeedsCalculation[nIndex] = false;
					rgControlSize[nIndex] = 0;
					--nNumControlsNeedSizeCalc;
					++nIndex;
					continue;
				}

				int nMinimumControlSize;
				if (bHorizontal)
					nMinimumControlSize = control.MinimumSize.Width;
				else
					nMinimumControlSize = control.MinimumSize.Height;

				int nMaximumControlSize;
				if (bHorizontal)
					nMaximumControlSize = control.MaximumSize.Width;
				else
					nMaximumControlSize = control.MaximumSize.Height;

				// First pass: hidden controls get 0, and visible ones start at their minimum
				// capped by the remaining space. A control whose nonzero maximum equals that start
				// is fixed at once, and its space is taken off.
				int nCurrentControlSize = Math.Min(nMinimumControlSize, nSpaceRemaining);
				rgbSizeNeedsCalculation[nIndex] = true;
				rgControlSize[nIndex] = nCurrentControlSize;
				rgMaxControlSize[nIndex] = nMaximumControlSize;
				if ((nMaximumControlSize != 0) && (nCurrentControlSize == nMaximumControlSize))
				{
					nSpaceRemaining -= nCurrentControlSize;
					rgbSizeNeedsCalculation[nIndex] = false;
					--nNumControlsNeedSizeCalc;
				}
				++nIndex;
			}
			// Each round gives every pending control an equal share plus one. Any control whose
			// nonzero maximum is smaller is pinned to that maximum, its space is removed, and
			// another round runs; a round that pins nothing ends the loop. Example: length 201
			// leaves 200; with maxima 0 and 40, round one's share of 101 pins the second at 40 and
			// leaves 160, and round two gives the first 161.
			while (nNumControlsNeedSizeCalc > 0)
			{
				bool bControlProperlyResized = true;
				int nControlSize = (nSpaceRemaining / nNumControlsNeedSizeCalc) + 1;
				for (int nControl = 0; nControl < nNumControls; nControl++)
				{
					if (!rgbSizeNeedsCalculation[nControl])
						continue;

					rgControlSize[nControl] = nControlSize;
					if (rgMaxControlSize[nControl] != 0 &&
						nControlSize > rgMaxControlSize[nControl])
					{
						rgControlSize[nControl] = rgMaxControlSize[nControl];
						nSpaceRemaining -= rgMaxControlSize[nControl];
						--nNumControlsNeedSizeCalc;
						rgbSizeNeedsCalculation[nControl] = false;
						bControlProperlyResized = false;
					}
				}
				if (bControlProperlyResized)
					break;
			}

			// Move, resize, position, and reposition our controls.

			int nOffset;
			// Bottom and right panels start their children after the gap, so the gap lies on the
			// inner edge; top and left panels leave it at the far end.
			if (m_side == BorderPanelSide.Bottom)
				nOffset = m_childOffset;
			else
				nOffset = 0;

			int nHzOffset;
			if (m_side == BorderPanelSide.Right)
				nHzOffset = m_childOffset;
			else
				nHzOffset = 0;

			Point ptControl = new Point(nHzOffset, nOffset);
			Size szControl = new Size(
				(bHorizontal ? 0 : (szClient.Width - m_childOffset)),
				(bHorizontal ? (szClient.Height - m_childOffset) : 0));

			int nControl2 = 0;
			// Suspending layout batches the moves and resizes of all children.
			SuspendLayout();
			foreach (Control control in m_controls)
			{
				int nSize = rgControlSize[nControl2];
				if (bHorizontal)
					szControl.Width = nSize;
				else
					szControl.Height = nSize;

				control.Location = ptControl;
				control.Size = szControl;

				if (bHorizontal)
					ptControl.X += nSize;
				else
					ptControl.Y += nSize;

				++nControl2;
			}

			// Puts the grip bar on the inner edge; for Top and Left, the position uses the bar's
			// current thickness before it is reset to 5.
			switch (m_side)
			{
				case BorderPanelSide.Top:
					m_pGripBar.Top = ClientSize.Height - m_pGripBar.Height;
					m_pGripBar.Size = new Size(ClientSize.Width, 5);
					break;

				case BorderPanelSide.Bottom:
					m_pGripBar.Top = 0;
					m_pGripBar.Size = new Size(ClientSize.Width, 5);
					break;

				case BorderPanelSide.Left:
					m_pGripBar.Left = ClientSize.Width - m_pGripBar.Width;
					m_pGripBar.Size = new Size(5, ClientSize.Height);
					break;

				case BorderPanelSide.Right:
					m_pGripBar.Left = 0;
					m_pGripBar.Size = new Size(5, ClientSize.Height);
					break;

				default:
					break;
			}
			ResumeLayout();
		}

		private void OnMouseMove_(object sender, MouseEventArgs e)
		{
			if (m_resizing)
			{
				int nTemp = 0;
				Point ptCurrentMouse = e.Location;
				Point ptCurrentMouseInScreenCoords = m_pGripBar.PointToScreen(ptCurrentMouse);
				switch (m_side)
				{
					case BorderPanelSide.Top:
						nTemp = ptCurrentMouseInScreenCoords.Y - m_resizePt;
						break;
					case BorderPanelSide.Bottom:
						nTemp = m_resizePt - ptCurrentMouseInScreenCoords.Y;
						break;
					case BorderPanelSide.Left:
						nTemp = ptCurrentMouseInScreenCoords.X - m_resizePt;
						break;
					case BorderPanelSide.Right:
						nTemp = m_resizePt - ptCurrentMouseInScreenCoords.X;
						break;
				}

				bool bHorizontal = Horizontal;

				int nMinSize = m_minimumSize;
				if (nTemp < nMinSize)
					nTemp = nMinSize;
				else
				{
					int nMaxSize = m_maximumSize;
					nTemp = (nTemp > nMaxSize) ? nMaxSize : nTemp;
				}

				// Horizontal panels change Height, so they ask the form for vertical free space
				// (false).
				byte nAxis = (byte)(bHorizontal ? 0 : 1);

				int nAvailableSpace = m_pParentForm.GetAvailableSpace(nAxis != 0);
				int nCurrentLength = (bHorizontal ? Height : Width);
				// Growth is capped by the form's free space, for example height 100, free 30, drag
				// asks 150, result 130; shrinking is not limited here.
				if ((nTemp - nCurrentLength) > nAvailableSpace)
					nTemp = nCurrentLength + nAvailableSpace;

				if (bHorizontal)
					Height = nTemp;
				else
					Width = nTemp;
			}
		}

		private void OnMouseDown_(object sender, MouseEventArgs e)
		{
			Point point = e.Location;
			// Converts to the screen coordinates that BeginBorderResize_ expects.
			Point pointInScreenCoords = m_pGripBar.PointToScreen(point);
			BeginBorderResize_(ref pointInScreenCoords);
		}

		private void OnMouseUp_(object sender, MouseEventArgs e)
		{
			m_resizing = false;
			m_pGripBar.Capture = false;
		}

		private void ResetMouseCursor_()
		{
			// When the limits are equal the thickness cannot change, so the resize cursor is
			// removed.
			if (m_minimumSize == m_maximumSize)
				m_pGripBar.Cursor = null;
			else
				m_pGripBar.Cursor = (Horizontal ? Cursors.SizeNS : Cursors.SizeWE);
		}

		#endregion

		/////////////////////////
		// Overriden methods/events

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Destruct_ is empty; the finally block still disposes the base control.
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
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
