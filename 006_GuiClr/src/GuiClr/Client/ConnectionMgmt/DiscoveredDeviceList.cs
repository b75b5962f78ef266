/*
 * Shows discovered devices in a grouped list view with per-column sorting and a first column that
 * stretches to fill the width. Unlike the connected list, it has no status column and no drag
 * handling. It owns a native handle, which is released after the base control is disposed.
 */
using System;
using System.Windows.Forms;

using NativeHandles;

namespace GuiClr.Client.ConnectionMgmt
{
    class DiscoveredDeviceList : GuiClr.Base.Controls.GroupedListView<ListItem>
    {
        // Attributes
        private readonly DiscoveredListNativeHandle m_pNativeImpl;

        // Attributes
        private unsafe DiscoveredDeviceListNativeImpl* DiscoveredListNativeImpl
        {
			get { return m_pNativeImpl.GetRef(); }
		}

        // Sorting
        protected override void OnColumnSort_(Int32 index, Boolean bSortAscending)
        {
			base.OnColumnSort_(index, bSortAscending);

			// Indexes 0 to 4 each pick a field sorter. Any other index keeps the previous sorter.
			switch(index)
			{
				case 0:		base.SetSorter(new ListSorterDeviceName(bSortAscending)); break;
				case 1:		base.SetSorter(new ListSorterDeviceAddress(bSortAscending)); break;
				case 2:		base.SetSorter(new ListSorterDeviceBrand(bSortAscending)); break;
				case 3:		base.SetSorter(new ListSorterDeviceModel(bSortAscending)); break;
				case 4:		base.SetSorter(new ListSorterDevicePhysicalAddress(bSortAscending)); break;
			}
        }

        // Layout
        protected override void OnSizeChanged(EventArgs e)
        {
			Int32					width;

			base.OnSizeChanged(e);
            // The first column takes the width left after the fixed widths of the other columns.
            width = base.ClientSize.Width - Module1.xgw - Module1.xhc - Module1.xgz - Module1.xhb;
            // Clamping keeps a narrow control from setting a negative column width.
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
