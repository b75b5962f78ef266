/*
 * Draws the cells of a native view layout as a grid and lets a click join or split the boundary
 * next to the cell under the pointer. OnSizeChanged rebuilds the grid bounds, the rounded border
 * and the gradient brush, and OnPaint draws only once these give a non-empty grid. Mouse moves
 * refresh the hovered cell and state through UpdateClosestCell_. A click then toggles the join at
 * that cell, recomputes the hover, repaints and raises LayoutChanged. The layout is reached by
 * reinterpreting the native implementation pointer.
 */
using GuiClr.Base.Helpers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GuiClr.ViewLayout
{
	/// <summary>
	/// Picks which boundary a click toggles: none means a click does nothing.
	/// </summary>
	enum ViewLayoutEditPanelMouseState_t : int
	{
		none = 0,
		overColumn,
		overRow,
	};

	unsafe partial class ViewLayoutEditPanel: Panel
	{
		#region Event handling

		/// <summary>
		/// Raised after each click that toggled a join or split.
		/// </summary>
		public event VoidHandler LayoutChanged;
		protected void raise_LayoutChanged()
		{
			VoidHandler handler = LayoutChanged;
			if (handler != null)
				handler();
		}

		/// <summary>
		/// Painted in layers: background, hover highlights, dotted grid, solid joined boundaries,
		/// and the border last. With an empty grid (before the first resize), only the clear
		/// happens.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;

			graphics.Clear(SystemColors.Control);

			if (m_gridBounds.Width > 0 && m_gridBounds.Height > 0)
			{
				// The clip keeps both fills inside the rounded border; the solid fill lies under
				// the gradient.
				graphics.SetClip(m_pBorderPath);
				graphics.FillPath(ms_pBackgroundFillBrush, m_pBorderPath);
				graphics.FillPath(m_pBackgroundBrush, m_pBorderPath);
				graphics.ResetClip();

				// Highlight pass. m_splitRect and m_joinRect are in cell units, with column as x
				// and row as y, and Contains excludes the right and bottom edges. For example,
				// m_joinRect = (2,1,2,1) contains columns 2 and 3 of row 1, so the boundary after
				// column 2 is highlighted.
				for (byte columnIdx = 0; columnIdx < ViewLayout_->ColumnCount; columnIdx++)
				{
					for (byte rowIdx = 0; rowIdx < ViewLayout_->RowCount; rowIdx++)
					{
						int x0 = X_(columnIdx);
						int x1 = X_((byte)(columnIdx + 1));

						int y0 = Y_(rowIdx);
						int y1 = Y_((byte)(rowIdx + 1));

						if (m_splitRect.Contains(columnIdx, rowIdx))
						{
							// Hot row
							if (m_splitRect.Contains((byte)(columnIdx + 1), rowIdx))
								graphics.DrawLine(ms_pSplitBorderPen, x0, y1, x1, y1);
							// Hot column
							if (m_splitRect.Contains(columnIdx, (byte)(rowIdx + 1)))
								graphics.DrawLine(ms_pSplitBorderPen, x1, y0, x1, y1);
						}

						if (ViewLayout_->IsColumnJoined(columnIdx, rowIdx) && m_joinRect.Contains(columnIdx, rowIdx) && m_joinRect.Contains((byte)(columnIdx + 1), rowIdx))
							graphics.DrawLine(ms_pJoinBorderPen, x1, y0, x1, y1);

						if (ViewLayout_->IsRowJoined(columnIdx, rowIdx) && m_joinRect.Contains(columnIdx, rowIdx) && m_joinRect.Contains(columnIdx, (byte)(rowIdx + 1)))
							graphics.DrawLine(ms_pJoinBorderPen, x0, y1, x1, y1);
					}
				}

				// Indices start at 1 so only inner boundaries get dotted lines; the outer edges
				// are left to the border path.
				for (byte columnIdx = 1; columnIdx < ViewLayout_->ColumnCount; columnIdx++)
				{
					int x = X_(columnIdx);
					graphics.DrawLine(ms_pClearBorderPen, x, m_gridBounds.Top, x, m_gridBounds.Bottom);
				}
				for (byte rowIdx = 1; rowIdx < ViewLayout_->RowCount; rowIdx++)
				{
					int y = Y_(rowIdx);
					graphics.DrawLine(ms_pClearBorderPen, m_gridBounds.Left, y, m_gridBounds.Right, y);
				}

				// Joined boundaries are drawn solid over the dotted lines. The index + 1 check
				// keeps a line from landing on the grid's outer edge.
				for (byte columnIdx = 0; columnIdx < ViewLayout_->ColumnCount; columnIdx++)
					for (byte rowIdx = 0; rowIdx < ViewLayout_->RowCount; rowIdx++)
					{
						int x0 = X_(columnIdx);
						int x1 = X_((byte)(columnIdx + 1));

						int y0 = Y_(rowIdx);
						int y1 = Y_((byte)(rowIdx + 1));

						if (ViewLayout_->IsColumnJoined(columnIdx, rowIdx) && columnIdx + 1 < ViewLayout_->ColumnCount)
						{
							graphics.DrawLine(ms_pSetBorderPen, x1, y0, x1, y1);
						}
						if (ViewLayout_->IsRowJoined(columnIdx, rowIdx) && rowIdx + 1 < ViewLayout_->RowCount)
						{
							graphics.DrawLine(ms_pSetBorderPen, x0, y1, x1, y1);
						}
					}

				// Paint border at end, so it's above everything.
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				// The border is anti-aliased so the rounded corners look smooth; smoothing is
				// switched back off afterwards.
				graphics.PageUnit = GraphicsUnit.Pixel;
				graphics.DrawPath(ms_pWindowBorderPen, m_pBorderPath);
				graphics.SmoothingMode = SmoothingMode.None;

				base.OnPaint(e);
			}
		}
		/// <summary>
		/// The grid is the client area inset 4 px on each side. For example, a 200x100 client gives
		/// (4,4,192,92) with an 8 px corner radius.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			m_gridBounds = ClientRectangle;
			m_gridBounds.Inflate(-4, -4);
			m_pBorderPath = DrawHelper.CreateRoundedRectangle(m_gridBounds, 8);

			#region Background

			// Move gradient focus point a little bit above center so it
			// look's more realistic
			int yOffset = m_gridBounds.Height / 5;
			// The focus sits at horizontal centre and a fifth of the way down. For the 192x92 grid
			// that is (100,22).
			int xOffset = m_gridBounds.Width / 2;
			Point backgroundCenter =
				new Point(
				m_gridBounds.Left + xOffset,
				m_gridBounds.Top + yOffset);

			// The ellipse is 1.8 times the grid size so the grid corners still fall inside the
			// gradient. For 192x92 this gives 345x165 and the rectangle (-72,-60,345,165).
			Size radialSize = new Size(
				(int)(m_gridBounds.Width * 1.8f),
				(int)(m_gridBounds.Height * 1.8f));

			int yRadOffset = radialSize.Height / 2;
			int xRadOffset = radialSize.Width / 2;
			Rectangle gradientRect =
				new Rectangle(
				backgroundCenter.X - xRadOffset,
				backgroundCenter.Y - yRadOffset,
				radialSize.Width,
				radialSize.Height);

			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(gradientRect);
			m_pBackgroundBrush = new PathGradientBrush(path);
			m_pBackgroundBrush.CenterColor = Color.White;

			Color[] surroundColors =
				new Color[] { Color.FromArgb(-4270081) };
			m_pBackgroundBrush.SurroundColors = surroundColors;

			#endregion

			// Repaint so the new bounds and brush are used at once.
			Invalidate();
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Point mouseLocation = e.Location;
			UpdateClosestCell_(mouseLocation);
		}
		/// <summary>
		/// Acts only on the boundary chosen by the last hover update.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if (m_mouseState == ViewLayoutEditPanelMouseState_t.none)
				return;

			switch (m_mouseState)
			{
				case ViewLayoutEditPanelMouseState_t.overRow:
					// Toggles: a joined boundary is split, and any other is joined.
					if (ViewLayout_->IsRowJoined(m_closestColumn, m_closestRow))
						ViewLayout_->SplitRow(m_closestColumn, m_closestRow);
					else
						ViewLayout_->JoinRow(m_closestColumn, m_closestRow);
					break;

				case ViewLayoutEditPanelMouseState_t.overColumn:
					if (ViewLayout_->IsColumnJoined(m_closestColumn, m_closestRow))
						ViewLayout_->SplitColumn(m_closestColumn, m_closestRow);
					else
						ViewLayout_->JoinColumn(m_closestColumn, m_closestRow);
					break;
			}

			// Hover is recomputed at the click point so the highlight reflects the changed layout
			// straight away.
			m_mouseState = ViewLayoutEditPanelMouseState_t.none;
			Point mouseLocation = e.Location;
			UpdateClosestCell_(mouseLocation);
			Invalidate();
			raise_LayoutChanged();
		}
		/// <summary>
		/// Hover highlights are dropped when the pointer leaves; a repaint is requested only if
		/// something was hovered.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if (m_mouseState != ViewLayoutEditPanelMouseState_t.none)
			{
				m_mouseState = ViewLayoutEditPanelMouseState_t.none;
				m_joinRect = Rectangle.Empty;
				m_splitRect = Rectangle.Empty;
				Invalidate();
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Proportional position with truncation. For example, with width 192, left 4 and 3
		/// columns, X_(1) = 4 + 64 = 68 and X_(3) = 196, the right edge.
		/// </summary>
		int X_(byte column)
		{
			double p = (double)column / ViewLayout_->ColumnCount;
			int w = (int)(m_gridBounds.Width * p);
			return m_gridBounds.X + w;
		}
		/// <summary>
		/// Same mapping as X_, vertically, using RowCount.
		/// </summary>
		int Y_(byte row)
		{
			double p = (double)row / ViewLayout_->RowCount;
			int w = (int)(m_gridBounds.Height * p);
			return m_gridBounds.Y + w;
		}
		#endregion

		#region Native implementation

		ViewLayoutEditPanelNativeImpl* NativeImpl
		{
			get { return m_pNativeImplViewLayoutEditPanel.GetRef(); }
		}
		/// <summary>
		/// Every layout query in this class goes through this cast of the native implementation
		/// pointer.
		/// </summary>
		CmnClient.ViewLayout* ViewLayout_
		{
			get { return (CmnClient.ViewLayout*)NativeImpl; }
		}
		#endregion

		#region Destruct

		/// <summary>
		/// Either way the native implementation is released in a finally, even if the other step
		/// throws. On disposal it goes after the base; on finalization it goes before.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					m_pNativeImplViewLayoutEditPanel.Dispose();
				}
			}
			else
			{
				try
				{
					m_pNativeImplViewLayoutEditPanel.Dispose();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#endregion

		#region Static

		/// <summary>
		/// Pens and the brush are created once and shared by every instance.
		/// </summary>
		static ViewLayoutEditPanel()
		{
			// Create pens
			ms_pWindowBorderPen = new Pen(SystemColors.ControlDarkDark, 3);

			ms_pSetBorderPen = new Pen(Color.DarkGray, 3);
			ms_pClearBorderPen = new Pen(Color.LightGray, 2);
			ms_pClearBorderPen.DashStyle = DashStyle.Dot;
			ms_pJoinBorderPen = new Pen(Color.FromArgb(-1996541133), 6);
			ms_pSplitBorderPen = new Pen(Color.FromArgb(-2009858253), 6);

			// Create brushes
			ms_pBackgroundFillBrush = new SolidBrush(Color.FromArgb(-4270081));
		}
		#endregion

		#region Fields

		/// <summary>
		/// Pixel rectangle inside which cells are laid out; it is set on each resize.
		/// </summary>
		Rectangle m_gridBounds;
		GraphicsPath m_pBorderPath;
		PathGradientBrush m_pBackgroundBrush;

		/// <summary>
		/// Indices of the hovered cell, updated by UpdateClosestCell_ and read by the click
		/// handler.
		/// </summary>
		byte m_closestColumn;
		byte m_closestRow;
		ViewLayoutEditPanelMouseState_t m_mouseState;
		/// <summary>
		/// Hover ranges in cell coordinates, not pixels.
		/// </summary>
		Rectangle m_joinRect;
		Rectangle m_splitRect;

		static Pen ms_pWindowBorderPen;
		static Pen ms_pSetBorderPen;
		static Pen ms_pClearBorderPen;
		static Pen ms_pJoinBorderPen;
		static Pen ms_pSplitBorderPen;
		static Brush ms_pBackgroundFillBrush;

		readonly NativeHandles.NativeImplOwner m_pNativeImplViewLayoutEditPanel;
		#endregion
	}
}
