/*
 * A user list view that widens its columns to share the client width after each resize. On
 * disposal it unsubscribes its user and group change handlers, then releases the base view and its
 * native handle.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	internal partial class UserListView : UserMgmtListView
	{
		protected override void OnResize(EventArgs e)
		{
			base.OnResize((EventArgs)e);
			ResizeColumns_();
		}

		private void ResizeColumns_()
		{
			// This guard keeps the division below from dividing by zero when there are no columns.
			if (Columns.Count != 0)
			{
				int i;
				int len;

				var scrollWidth = SystemInformation.VerticalScrollBarWidth;
				var size = ClientSize;

				// Uses integer division; for example, a client width of 400, a scroll bar of 17
				// and 3 columns give (400 - 17 - 1) / 3 = 127.
				len = (size.Width - scrollWidth - 1) / Columns.Count;

				i = 0;
				if (i < Columns.Count)
				{
					do
					{
						// Only narrower columns grow; wider ones keep their width.
						if (Columns[i].Width < len)
						{
							Columns[i].Width = len;
						}
						i = i + 1;
					} while (i < Columns.Count);
				}
			}
		}
		private bool m_bUserFilter;
		unsafe private void Destruct_()
		{
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method.
			UsersChanged -= new UserMgmtDBUserChangeHandler(OnUserDBChanged_);
			GroupsChanged -= new UserMgmtDBGroupChangeHandler(OnGroupDBChanged_);
		}

		unsafe private GuiClr.Client.Controls.UserListViewNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.UserListViewNativeHandle m_pNativeImpl;
		private object m_lock;

		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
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
						m_pNativeImpl.Dispose();
					}
				}
			}
			else
			{
				try
				{
					// Also runs when not disposing, but the native handle is freed only on the
					// disposing path.
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
