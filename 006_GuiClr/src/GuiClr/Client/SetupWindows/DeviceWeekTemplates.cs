/*
 * Control that paints a week grid: a header row, a device label column on the left and seven equal
 * day columns, with a vertical scroll bar when the rows are taller than the client area.
 * Construct_ takes the shared client system handle, subscribes to its server-list event and to the
 * scheduler's ScheduleChanged event, and adds a hidden scroll bar. Destruct_ removes both
 * subscriptions. Size changes rerun DoLayout_, which sets the rectangles and m_dayWidth that
 * GetDayAtPoint uses for hit testing. Scrolling only repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GuiClr.Client;
using GuiClr.Client.ViewControls;
using GuiClr.Base.Helpers;
using GuiClr.Base;
using NativeHandles;


namespace GuiClr.Client.SetupWindows
{
	public partial class DeviceWeekTemplates : Control
	{

		private ViewControls.SchedulerVC m_pSchedulerVC;

		private readonly ClientSystemHandle m_pSystemVC;
		
		private VScrollBar m_pScrollBar;

		private DateTimeFormatter m_pDateFormatter;
		
		private Rectangle m_gridRect;

		private Rectangle m_headerRect;

		private Rectangle m_deviceRect;

		private int m_dayWidth;

		private bool m_bMouseDown;
		
		private int m_hilightDay;

		private readonly NativeHandles.DeviceWeekTemplatesHandle m_pNativeImpl;

		protected unsafe void Destruct_()
		{
			m_pSystemVC.op_MemberSelection().NewServerList -= new InteropServerStatusPtrListCb(this.OnNewServerList_);
			// The formatter is moved to a local and the field is nulled before disposing, so a
			// repeated Destruct_ finds null and skips it.
			DateTimeFormatter r0 = m_pDateFormatter;
			m_pDateFormatter = null;
			if (r0 != null)
				r0.Dispose();;
			m_pSchedulerVC.ScheduleChanged -= new VoidHandler(OnScheduleChanged_);
			m_pSchedulerVC = null;
		}
		private void DestructFinal_()
		{
			Destruct_();
		}
		protected unsafe void Construct_()
		{
			m_pDateFormatter = new DateTimeFormatter();
			// The local handle is disposed exactly once. The finally disposes it only when
			// op_Assign throws, and otherwise the line after the finally does it, leaving
			// m_pSystemVC holding the assigned value.
			ClientSystemHandle l = default(ClientSystemHandle);
			ClientSystemVC.get_Instance(ref l);
			bool bAssigned = false;
			try
			{
				m_pSystemVC.op_Assign(l);
				bAssigned = true;
			}
			finally
			{
				if (!bAssigned)
					l.Dispose();
			}
			l.Dispose();
			m_pSystemVC.op_MemberSelection().NewServerList += new InteropServerStatusPtrListCb(this.OnNewServerList_);
			// These three styles together give double-buffered custom painting with no separate
			// background-erase pass.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			m_pScrollBar = new VScrollBar();
			m_pScrollBar.Visible = false;
			m_pScrollBar.ValueChanged += new EventHandler(this.OnScrollValueChanged_);
			this.Controls.Add(m_pScrollBar);
			// m_pSchedulerVC must already be assigned when Construct_ runs, because it is
			// dereferenced here.
			m_pSchedulerVC .ScheduleChanged += new VoidHandler(OnScheduleChanged_);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			DoLayout_();
			Invalidate();
		}

		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_bMouseDown = false;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			int scrollValue = m_pScrollBar.Value;
			// Each notch moves one row, because SmallChange is rowHeight. For example, with height
			// 500, client height 300 and header 20, LargeChange is 280, so the value stays within
			// 0..220.
			if (e.Delta > 0)
			{
				scrollValue -= m_pScrollBar.SmallChange;
				m_pScrollBar.Value = Math.Max(scrollValue, 0);
			}
			else if (e.Delta < 0)
			{
				scrollValue += m_pScrollBar.SmallChange;
				m_pScrollBar.Value = Math.Min(scrollValue, m_pScrollBar.Maximum - m_pScrollBar.LargeChange);
			}
		}

		private unsafe void DoLayout_()
		{
			Rectangle clientRect = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height);
			// The content height is the row count from Module1.alhg times rowHeight, plus the
			// header.
			int height = (int)((long)global::Module1.alhg((std.mi*)NativeImpl) * global::Module1.rowHeight) + global::Module1.headerHeight;
			int gridBottom = height;

			// When the content fits, the bar is hidden and the grid ends at the content height.
			// Otherwise the bar runs down the right edge below the header, the grid narrows by its
			// width and reaches the client bottom.
			if (height < clientRect.Height)
			{
				m_pScrollBar.Visible = false;
			}
			else
			{
				m_pScrollBar.Location = new Point(clientRect.Width - m_pScrollBar.Width, global::Module1.headerHeight);
				m_pScrollBar.Size = new Size(m_pScrollBar.Width, clientRect.Height - global::Module1.headerHeight);
				m_pScrollBar.Minimum = 0;
				m_pScrollBar.Maximum = height;
				m_pScrollBar.SmallChange = global::Module1.rowHeight;
				m_pScrollBar.LargeChange = clientRect.Height - global::Module1.headerHeight;

				clientRect.Width -= m_pScrollBar.Width;
				gridBottom = clientRect.Height;
				m_pScrollBar.Visible = true;
			}

			// Integer division leaves up to six spare pixels. For example, width 740 and label
			// width 100 give 640 / 7 = 91, so the grid is 637 wide.
			int dayWidth = (clientRect.Width - global::Module1.deviceLabelWidth) / 7;
			m_dayWidth = dayWidth;
			m_headerRect = new Rectangle(global::Module1.deviceLabelWidth, 0, dayWidth * 7, global::Module1.headerHeight);
			m_deviceRect = new Rectangle(0, global::Module1.headerHeight, global::Module1.deviceLabelWidth, this.ClientSize.Height - global::Module1.headerHeight);
			m_gridRect = new Rectangle(global::Module1.deviceLabelWidth, global::Module1.headerHeight, m_dayWidth * 7, gridBottom - global::Module1.headerHeight);

			Invalidate();
		}

		private int GetDayAtPoint(ref Point point)
		{
			// Right is inclusive, so a point on it computes day 7 and is clamped to 6. Only the
			// bottom edge is tested vertically. Anything outside gives -1.
			if ((point.X >= m_gridRect.Left) && (point.X <= m_gridRect.Right) &&
				(point.Y <= m_gridRect.Bottom))
			{
				int day = (point.X - m_gridRect.Left) / m_dayWidth;
				if (day > 6) day = 6;
				return day;
			}

			return -1;
		}


		private void OnScrollValueChanged_(Object sender, EventArgs e)
		{
			Invalidate();
		}

		private unsafe DeviceWeekTemplatesNativeImpl* NativeImpl
		{
			get { return m_pNativeImpl.GetRef(); }
		}

		protected override void Dispose(bool b)
		{
			// The nested finally blocks make each later step run even if an earlier one throws:
			// local cleanup, base control, native handle, then system handle.
			if (b)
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
						try
						{
							m_pNativeImpl.Dispose();
						}
						finally
						{
							try
							{
								m_pSystemVC.Dispose();
							}
							finally
							{
							}
						}
					}
				}
			}
			else
			{
				try
				{
					DestructFinal_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
