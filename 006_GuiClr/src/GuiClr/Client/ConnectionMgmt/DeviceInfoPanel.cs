/*
 * Shows one device's details and turns its connect, disconnect and change button clicks into
 * argument-less events. UpdateState_ decides which buttons are visible, and DoLayout_ gives slots
 * in the row only to visible buttons. As a result, layout has to run again after visibility
 * changes for the row to close up. The status labels in m_statuses are painted in OnPaint and
 * follow the panel's Enabled state. Dispose releases the three buttons after the base, each in its
 * own finally so that one failure does not skip the others.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using GuiClr.Base.Helpers;
using GuiClr.Base.Controls;

namespace GuiClr.Client.ConnectionMgmt
{
	class DeviceInfoPanel
		: GuiClr.Forms.DeviceInfoPanel
	{
		// Events
		public event VoidHandler ConnectClicked;
		public event VoidHandler DisconnectClicked;
		public event VoidHandler ChangeClicked;

		// Controls
		private readonly WindowlessButton					m_connect;
		private readonly WindowlessButton					m_disconnect;
		private readonly WindowlessButton					m_change;

		// Raise events
		protected void raise_ConnectClicked()
		{
			// Copying the delegate to a local before the null check keeps a handler that is
			// removed between the check and the call from causing a null invocation.
			VoidHandler handler = ConnectClicked;
			if(handler != null) handler();
		}

		protected void raise_DisconnectClicked()
		{
			VoidHandler handler = DisconnectClicked;
			if(handler != null) handler();
		}

		protected void raise_ChangeClicked()
		{
			VoidHandler handler = ChangeClicked;
			if(handler != null) handler();
		}

		// Construction/destruction
		private void Destruct_()
		{
		}

		/// <summary>
		/// Each private click method only raises the matching public event.
		/// </summary>
		private void OnConnectClicked_()
		{
			raise_ConnectClicked();
		}

		private void OnDisconnectClicked_()
		{
			raise_DisconnectClicked();
		}

		private void OnChangeClicked_()
		{
			raise_ChangeClicked();
		}

		// Layout
		protected override void DoLayout_()
		{
			Rectangle							bounds;
			Int32								xOffs, rightWidth, leftWidth;
			Int32								titleHeight, yOffs;
			Int32								colH, totalH, otherH, otop;
			Size								size;

			LabelRenderer						pEnum;
			List<LabelRenderer>.Enumerator		pIter;

			// Center within parent
			size = ClientSize;
			// Centres a block of width Module1.wxb. For a client width of 800 and a block of 600,
			// xOffs is 100. A panel narrower than the block gives a negative offset.
			xOffs = (size.Width - Module1.wxb) / 2;

			// Position columns to the middle
			leftWidth = (int)((float)Module1.wxb * 0.5f);
			// The right column takes the rest of the block width.
			rightWidth = Module1.wxb - leftWidth;

			// Layout columns
			colH = m_leftColumn.GetRequiredHeight(Module1.wwt);
			// Both columns are measured at the same width so they can be stacked at one x
			// position.
			otherH = m_rightColumn.GetRequiredHeight(Module1.wwt);
			// otop is where the right half of the centred block begins, and both columns are
			// placed there.
			otop = leftWidth + xOffs;

			// Create bounds
			bounds = new Rectangle(otop, Module1.wxm, rightWidth, colH);
			m_leftColumn.Bounds = bounds;
			// The second column starts 2 pixels above the first one's bottom edge, so the two
			// overlap by 2 pixels.
			bounds.Y = bounds.Bottom - 2;
			bounds.Height = otherH;
			m_rightColumn.Bounds = bounds;

			// Calculate status column height
			totalH = 0;
			// colH is reused as the status label width: the left half minus a margin of
			// Module1.wvr on each side.
			colH = leftWidth - Module1.wvr * 2;
			pIter = m_statuses.GetEnumerator();
			while(pIter.MoveNext())
			{
				pEnum = pIter.Current;

				// Each label adds its height at that width plus one control buffer, so totalH
				// includes a buffer after the last label.
				totalH += pEnum.GetRequiredHeight(colH) + GuiClr.Layout.s_controlBuffer;
			}

			// Position status to center of window
			titleHeight = Module1.wyc + totalH;
			// Places the title and statuses a third of the way into the spare height, never less
			// than 5 pixels down. Height 500 with a 200 block gives 100. A block taller than the
			// panel gives 5.
			yOffs = Math.Max((Height - titleHeight) / 3, 5);

			// Load positions
			bounds.X = Module1.wvr + xOffs;
			bounds.Y = yOffs;
			bounds.Width = colH;
			bounds.Height = Module1.wyc;
			m_title.Bounds = bounds;
			// The same yOffs gap separates the title from the first status.
			bounds.Y = bounds.Bottom + yOffs;

			// Layout statuses
			pIter = m_statuses.GetEnumerator();
			while(pIter.MoveNext())
			{
				pEnum = pIter.Current;

				// Move centre on next control
				bounds.Height = pEnum.GetRequiredHeight(colH);
				pEnum.Bounds = bounds;

				// Calculate next position of element
				Int32					ny = bounds.Y + bounds.Height;
				// Labels stack downward with the control buffer between them.
				bounds.Y = GuiClr.Layout.s_controlBuffer + ny;
			}

			// Layout right column
			bounds.X = otop;
			Rectangle columnBounds = m_rightColumn.Bounds;

			// Calculate middle and work out element offset
			Rectangle buttonArrangementRectangle = m_rightColumn.Bounds;
			// middle is half the height left below the right column after one button height, so
			// the button row is centred vertically in that space.
			Int32 middle = (Height - Module1.wyk - buttonArrangementRectangle.Bottom) / 2;

			// Work out button positions
			bounds.Y = columnBounds.Bottom + middle;
			bounds.Width = Module1.wwk;
			bounds.Height = Module1.wyk;
			// A hidden button gets no bounds and uses no slot, so the next visible button takes
			// its place.
			if(m_connect.Visible)
			{
				m_connect.Bounds = bounds;
				bounds.X = bounds.Right + GuiClr.Layout.s_controlBuffer;
			}
			if(m_disconnect.Visible)
			{
				m_disconnect.Bounds = bounds;
				bounds.X = bounds.Right + GuiClr.Layout.s_controlBuffer;
			}
			if(m_change.Visible)
			{
				m_change.Bounds = bounds;
				bounds.X = bounds.Right + GuiClr.Layout.s_controlBuffer;
			}

			// Center 'please select device' label
			size = m_unselected.GetRequiredSize();
			// The "select a device" label is centred in the whole panel, independent of the other
			// controls.
			bounds = new Rectangle((Width - size.Width) / 2, (Height - size.Height) / 2, size.Width, size.Height);
			m_unselected.Bounds = bounds;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics graphics = e.Graphics;

			// Paint statuses
			List<LabelRenderer>.Enumerator outerIter = m_statuses.GetEnumerator();
			while(outerIter.MoveNext()) outerIter.Current.Draw(graphics);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			// Reflect state
			List<LabelRenderer>.Enumerator outerIter = m_statuses.GetEnumerator();
			while(outerIter.MoveNext()) outerIter.Current.Enabled = Enabled;

			// The labels are updated before the base raises EnabledChanged, so handlers already
			// see the new state.
			base.OnEnabledChanged(e);
		}

		/// <summary>
		/// Only visibility changes here; button positions follow on the next DoLayout_.
		/// </summary>
		protected override void UpdateState_(Boolean bCanConnect, Boolean bCanDisconnect, Boolean bCanEdit)
		{
			// Update toolbar
			m_connect.Visible = bCanConnect;
			m_disconnect.Visible = bCanDisconnect;
			m_change.Visible = bCanEdit;
		}

		// IDisposable
		protected override void Dispose(Boolean bFromDispose)
		{
			if(bFromDispose)
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					try
					{
						((IDisposable)m_change).Dispose();
					}
					finally
					{
						try
						{
							((IDisposable)m_disconnect).Dispose();
						}
						finally
						{
							((IDisposable)m_connect).Dispose();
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
