/*
 * Shows connected devices in a grouped list view and adds drag-over feedback, per-column sorting
 * and a first column that stretches to fill the width. During a drag, HandleDeviceDrag is called
 * with each new screen position. It highlights the group under the pointer and scrolls near the
 * edges. HandleDeviceDragCancel clears both when the drag ends. The list owns a native handle,
 * which is released after the base control is disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GuiClr.Base.Controls;
using NativeHandles;

namespace GuiClr.Client.ConnectionMgmt
{
    class ConnectedDeviceList : GroupedListView<ListItem>
    {
        // Attributes
        private readonly ConnectedListNativeHandle m_pNativeImpl;

        // Attributes
        private unsafe ConnectedDeviceListNativeImpl* ConnectedListNativeImpl
        {
			get { return m_pNativeImpl.GetRef(); }
		}

        // Drag and Drop support
        public Boolean HandleDeviceDrag(Point screenPoint)
        {
            // The base hit test works in client coordinates and takes the point by ref, so the
            // screen point is converted first. A group below zero means the point is over no
            // group.
            Point                       elementPoint = base.PointToClient(screenPoint);
			int							group = base.GetGroupAtPoint(ref elementPoint);

			// Focus on group
			base.HilightedGroup = group;

			// Handle scroll, if point is outside bounds
            base.AutoScroll(true, ref elementPoint);

			// Return - allow drop
			return group >= 0;
        }

        // Drag and Drop support
        public void HandleDeviceDragCancel()
        {
			// -1 removes any group highlight, matching the "no group" result of GetGroupAtPoint.
			base.HilightedGroup = -1;

			Point						p = new Point(0, 0);
			// Passing false stops auto-scrolling; the zero point only fills the by-ref parameter.
			base.AutoScroll(false, ref p);
        }

        // Sorting
        protected override void OnColumnSort_(Int32 index, Boolean bSortAscending)
        {
			// The base call runs first. An index outside 0 to 5 keeps whatever sorter was set
			// before.
			base.OnColumnSort_(index, bSortAscending);

			switch(index)
			{
				case 0:		base.SetSorter(new ListSorterDeviceName(bSortAscending)); break;
				case 1:		base.SetSorter(new ListSorterDeviceAddress(bSortAscending)); break;
				case 2:		base.SetSorter(new ListSorterDeviceBrand(bSortAscending)); break;
				case 3:		base.SetSorter(new ListSorterDeviceModel(bSortAscending)); break;
				case 4:		base.SetSorter(new ListSorterDevicePhysicalAddress(bSortAscending)); break;
				// Status is the one column this list sorts on that the discovered list lacks.
				case 5:		base.SetSorter(new ListSorterDeviceStatus(bSortAscending)); break;
			}
        }

        // Layout
        protected override void OnSizeChanged(EventArgs e)
        {
			Int32					width;

			base.OnSizeChanged(e);
            // The first column gets the client width left after the other columns' fixed widths.
            width = base.ClientSize.Width - Module1.whb - Module1.who - Module1.whz - Module1.whw - Module1.why;
            // Clamped so a narrow control never sets a negative width; for example, a result of
            // -20 becomes 0.
            width = Math.Max(width, 0);
			base.SetColumnWidth(0, width);
        }

        private void Destruct_()
        {
        }

        // Construction/destruction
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
					// The native handle is disposed in finally, so it is still released if base
					// disposal throws. On the finalizer path only the base runs.
					m_pNativeImpl.Dispose();
				}
			}
			else
			{
				base.Dispose(false);
			}
        }
    }
}
