using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.Panels
{
	internal partial class ThumbnailPanel : System.Windows.Forms.Panel
	{
		private readonly NativeHandles.RefCountedRequestVC m_pRequestVC;
		private readonly NativeHandles.ViewControlRef m_pTimelineVC;
		private readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
		private readonly List<Thumbnail> m_thumbnails;
		private int m_thumbnailInsertIx;
		private readonly List<Thumbnail> m_thumbnailsPending;
		private int m_thumbnailsPendingCheckIx;
		private uint m_gridColumns;
		private uint m_gridRows;
		private Thumbnail m_pHotThumbnail;
		private Thumbnail m_pSelectedThumbnail;
		private System.Drawing.Size m_imageSize;
		private System.Drawing.RectangleF m_roi;
		private bool m_bBindToTimeline;
		private bool m_bSearchValuesVisible;
		private readonly GuiClr.Base.Controls.Button m_startButton;
		private readonly GuiClr.Base.Controls.Button m_reSearchButton;
		private readonly GuiClr.Base.Controls.Button m_stepInButton;
		private readonly GuiClr.Base.Controls.Button m_stepOutButton;
		private readonly GuiClr.Base.Controls.Button m_openViewButton;
		private readonly GuiClr.Base.Controls.SpinnerLabel m_spinner;
		private readonly GuiClr.ControlTemplates.MappedComboBox m_sizeComboBox;
		private readonly DateTimeFormatter m_dateFormatter;
		private System.Drawing.Bitmap m_pErrorBitmap;
		private System.Drawing.Size m_idealSize;
		private readonly System.Drawing.Pen m_selectedPen;
		private readonly System.Drawing.SolidBrush m_selectedBrush;
		private readonly System.Drawing.Pen m_hotPen;
		private readonly System.Drawing.SolidBrush m_hotBrush;
		private readonly System.Drawing.SolidBrush m_shadowBrush;
		private readonly NativeHandles.NativeImplHandle m_pNativeImpl;

		private void DisposeManaged_()
		{
			Destruct_();
		}

		private void DisposeUnmanaged_()
		{
			Destruct_();
		}

		public System.Drawing.Size IdealSize
		{
			get
			{
				return m_idealSize;
			}
			set
			{
				// The stored height leaves out the toolbar row and a form buffer, so IdealSize
				// returns less height than was set.
				m_idealSize = new Size(value.Width, value.Height - m_startButton.Height - GuiClr.Layout.s_formBuffer);
			}
		}

		/// <summary>
		/// Captures the relevant image and roi properties, used for tracking
		/// user settings and image geometry.
		/// </summary>
		/// <param name="imageSize"></param>
		/// <param name="roi"></param>
		public void SetImageProperties(System.Drawing.Size imageSize, ref System.Drawing.RectangleF roi)
		{
			m_imageSize		= imageSize;
			m_roi			= roi;
			// Button enabled states depend on the image geometry, so they are refreshed whenever
			// it changes.
			UpdateButtonStates_();
		}

		public bool BindToTimeline
		{
			get
			{
				return m_bBindToTimeline;
			}
		}

		public event BoolHandler ShowSearchValues;

		protected void raise_ShowSearchValues(bool value0)
		{
			BoolHandler handler = ShowSearchValues;
			if (handler != null)
			{
				handler(value0);
			}
		}

	    /// <summary>
	    /// Renders the content of this panel.
	    /// </summary>
	    /// <param name="e"></param>
	    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
	    {
			base.OnPaint(e);

			System.Drawing.Color clearColor = System.Drawing.SystemColors.Control;

			e.Graphics.Clear(clearColor);

 			// Iterate through the cached thumbnails		
			foreach (Thumbnail pThumbnail in m_thumbnails)
			{
				// Draw the item
				DrawThumbnail_(e.Graphics, pThumbnail);
			}
		}

	    /// <summary>
	    /// Repositions the controls and thumbnails when the panel is resized.
	    /// </summary>
	    /// <param name="e"></param>
	    protected override void OnSizeChanged(System.EventArgs e)
	    {
			base.OnSizeChanged(e);
			DoLayout_();
			this.Invalidate();
		}

	    /// <summary>
	    /// Determines what thumbnail the mouse is located over.
	    /// </summary>
	    /// <param name="e"></param>
	    protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
	    {
			base.OnMouseMove(e);

            Thumbnail pHotThumbnail = null;

            foreach (Thumbnail pThumbnail in m_thumbnails)
            {
                // Only idle thumbnails can become hot; if bounds overlap, the first match in list
                // order wins.
                if (
                     (pThumbnail.Bounds.Contains(e.Location))
                     && (pThumbnail.State == ThumbnailState_t.idle)
                   )
                {
                    pHotThumbnail = pThumbnail;
                    break;
                }
            }

            // Markers and repaint are updated only when the hot thumbnail changes, not on every
            // mouse move.
            if (pHotThumbnail != m_pHotThumbnail)
            {
                m_pHotThumbnail = pHotThumbnail;

                UpdateTimelineMarkers_();

                // Request the redraw of the panel to show changes in hot status
                this.Invalidate();
            }
		}

	    /// <summary>
	    /// Marks the cursor hot or selected thumbnail.
	    /// </summary>
	    /// <param name="e"></param>
	    protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
	    {
			base.OnMouseClick(e);

            // A click selects whatever is hot, so clicking empty space or a non-idle thumbnail
            // clears the selection.
            Thumbnail pNewSelection = m_pHotThumbnail;
            if (pNewSelection != m_pSelectedThumbnail)
            {
                m_pSelectedThumbnail = pNewSelection;
                
                UpdateButtonStates_();

                UpdateTimelineMarkers_();

                // Request the redraw of the panel to show changes in selected status
                this.Invalidate();
            }

            // The context menu opens only when a right-click leaves a thumbnail selected.
            if (m_pSelectedThumbnail != null && e.Button == MouseButtons.Right)
            {
				Point pt = e.Location;
                OnContextMenu_(ref pt);
            }
        }

	    /// <summary>
	    /// Zooms into the thumbnail under the mouse.
	    /// </summary>
	    /// <param name="e"></param>
	    protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
	    {
			base.OnMouseDoubleClick(e);
		
			// Check if mouse is currently over a thumbnail 
			Thumbnail pThumbnail = m_pHotThumbnail;			
			if (pThumbnail != null)
            {
				ZoomIn_(pThumbnail);
            }

		}

	    /// <summary>
	    /// Removes the hot status of the thumbnail. The mouse has left the control.
	    /// </summary>
	    /// <param name="e"></param>
	    protected override void OnMouseLeave(System.EventArgs e)
	    {
			base.OnMouseLeave(e);
			if (m_pHotThumbnail != null)
            {
                m_pHotThumbnail = null;

                UpdateTimelineMarkers_();

                // Request the redraw of the panel to show changes in hot status
                this.Invalidate();
            }
		}


		#region RequestMonitor notifications
		

        private void OnConnectionError_(int error)
        {
        }

        private void OnBusy_(bool bBusy)
        {
            UpdateButtonStates_();
        }
        #endregion

		private void DrawThumbnailText_(System.Drawing.Graphics pGraphics, string pString, ref System.Drawing.Rectangle rect, bool bSelected)
		{
            Font pFont = ResourceCache.SmallDialogFont;
            Color pColor = System.Drawing.SystemColors.ControlText;
            if (bSelected)
            {
                // A selected label is drawn in black at offsets of one pixel left, right, up and
                // down, then in white at the centre, giving a dark outline; rect is back at its
                // start before the final draw.
                rect.X--;
			    TextRenderer.DrawText(pGraphics, pString, pFont, rect, Color.Black, 
			    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

                rect.X += 2;
                TextRenderer.DrawText(pGraphics, pString, pFont, rect, Color.Black, 
			    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
			    
                rect.X--; rect.Y--;
                TextRenderer.DrawText(pGraphics, pString, pFont, rect, Color.Black, 
			    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
			    
                rect.Y += 2;
                 TextRenderer.DrawText(pGraphics, pString, pFont, rect, Color.Black, 
			    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
			    
                rect.Y--;

                pColor = System.Drawing.Color.White;
            }

			TextRenderer.DrawText(pGraphics, pString, pFont, rect, pColor, 
			TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
		}

		/// <summary>
		/// Performs layout, setting thumbnail bounds.
		/// </summary>
		private void DoLayout_()
		{
			uint columns, rows, column, row;
			int top, left, step;

            // places buttons relative to window size
            int width = ClientSize.Width - m_startButton.Width;
            GuiClr.Layout.Position(m_startButton, width - GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_controlBuffer);
            GuiClr.Layout.PositionLeftOf(m_reSearchButton, m_startButton);
            GuiClr.Layout.PositionLeftOf(m_spinner, m_reSearchButton);

            GuiClr.Layout.Position(m_stepOutButton, GuiClr.Layout.s_formBuffer, m_startButton.Top);
            GuiClr.Layout.PositionBeside(m_stepInButton, m_stepOutButton);
            GuiClr.Layout.PositionBeside(m_openViewButton, m_stepInButton);

            GuiClr.Layout.Position(m_sizeComboBox, m_openViewButton.Right + GuiClr.Layout.s_controlBufferLarge, 
            GuiClr.Layout.VCenter(m_sizeComboBox, m_openViewButton));

			// Thumbnail rows begin below the toolbar, which takes its top from the start button.
			top = GuiClr.Layout.BelowLarge(m_startButton);

			// Handle the case where thumbnails exist
            if (m_gridColumns > 0 && m_gridRows > 0 && m_thumbnails.Count > 0)
            {
                // Compute width and height for individual thumbnails
                int width2 = ClientSize.Width;
				int height = ClientSize.Height - top;
				
                columns = m_gridColumns;
				// Integer division drops the remainder; for example a 1000-pixel width over 3
				// columns gives steps of 333 and leaves 1 pixel unused on the right.
				step = width2 / (int)columns;
                rows = m_gridRows;
				int cellHeight = height / (int)rows;

                // Iterate over the rows and columns for the cached thumbnails,
                // assigning new bounds for each thumbnail
				for (row = 0; row < m_gridRows; ++row)
				{
					for (left = 0, column = 0, columns = m_gridColumns; column < columns; left += step, ++column)
					{
						// Each cell is inset by gys on every side, so width and height each lose
						// twice gys.
						int adj = global::Module1.gys * -2;
						Rectangle rect = new Rectangle(left + global::Module1.gys, top + global::Module1.gys, adj + step, adj + cellHeight);
						// Thumbnails are stored row-major: with 4 columns, row 1 column 2 is index
						// 6.
						m_thumbnails[(int)(m_gridColumns * row + column)].Bounds = rect;
					}
					top += cellHeight;
				}
			}
		}

		/// <summary>
		/// Handles the 'Click' event for the step in button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnStepInButtonClick_(object sender, EventArgs e)
		{
			Thumbnail pSelectedThumbnail = m_pSelectedThumbnail;			
			if (pSelectedThumbnail != null)
            {
				ZoomIn_(pSelectedThumbnail);
            }
		}

		/// <summary>
		/// Handles the 'Click' event for the step out button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnStepOutButtonClick_(object sender, EventArgs e)
		{
			ZoomOut_();
		}

		/// <summary>
		/// Gets the native implementation.
		/// </summary>
		/// <value>The native impl.</value>
		private unsafe ThumbnailPanelNativeImpl* NativeImpl
		{
			get
			{
				return m_pNativeImpl.GetRef();
			}
		}

		protected override void Dispose(bool bExplicitDisposing)
		{
			if (bExplicitDisposing)
			{
				try
				{
					DisposeManaged_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						// Members are disposed in this order after the base control; the native
						// handle goes first and the view control holders go last.
						DisposeMembers_(new IDisposable[]
						{
							m_pNativeImpl,
							m_shadowBrush,
							m_hotBrush,
							m_hotPen,
							m_selectedBrush,
							m_selectedPen,
							m_dateFormatter,
							m_sizeComboBox,
							m_spinner,
							m_openViewButton,
							m_stepOutButton,
							m_stepInButton,
							m_reSearchButton,
							m_startButton,
							m_pClientSystemVC,
							m_pTimelineVC,
							m_pRequestVC
						}, 0);
					}
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Disposes the members in order, continuing past any that throw.
		/// </summary>
		private static void DisposeMembers_(IDisposable[] members, int index)
		{
			// Recursing from finally means every member gets Dispose even when an earlier one
			// throws; if several throw, only the last exception propagates.
			if (index < members.Length)
			{
				try
				{
					if (members[index] != null)
						members[index].Dispose();
				}
				finally
				{
					DisposeMembers_(members, index + 1);
				}
			}
		}
	}
}
