/*
 * Holds view windows in an ordered list and adds positional insert, lookup, removal and bulk
 * teardown. Disposing or clearing disposes each window and empties the list. A numbering counter
 * returns to 1 whenever Remove or Clear leaves the list empty.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace GuiClr.ViewWindow
{
	/// <summary>
    ///  A collection wrapper for a list of ViewWindow's
    /// </summary>
	/// <remarks>
    ///  Additional methods are provided, wrapping "InnerList",
    ///  to provide greater control of the collection.
    /// </remarks>
	public partial class ViewWindowCollection : ReadOnlyCollectionBase, IDisposable
	{
		private int m_viewWindowNum = 1;

		public ViewWindowCollection()
		{
		}

		~ViewWindowCollection()
		{
			Dispose(false);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					return;
				}
				finally
				{
					DisposeViewWindows();
				}
			}
			DisposeViewWindows();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void DisposeViewWindows()
		{
			var i = Count - 1;
			if (i >= 0)
			{
				do
				{
					(op_Subscript(i) as IDisposable)?.Dispose();
					i--;
				}
				while (i >= 0);
			}
			InnerList.Clear();
		}

		public ViewWindow op_Subscript(int index)
		{
			return InnerList[index] as ViewWindow;
		}

		public void Add(ViewWindow pane, ViewWindow paneBefore)
		{
			// With a non-null paneBefore, the new pane takes paneBefore's index and paneBefore
			// moves one place later.
			if (paneBefore == null)
				Add(pane);
			else
				InnerList.Insert(IndexOf(paneBefore), pane);
		}

		public void AddAt(ViewWindow pane, ViewWindow paneBefore)
		{
			AddAt(pane, IndexOf(paneBefore));
		}

		public void AddAt(ViewWindow pane, int index)
		{
			// Only indices 0 to Count-1 are accepted, and a pane already present is ignored; with
			// 3 windows, index 3 or -1 does nothing, so this method cannot append.
			if (index >= 0 && index <= InnerList.Count - 1 && !Contains(pane))
				InnerList.Insert(index, pane);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(ViewWindow pane)
		{
			return InnerList.Contains(pane);
		}

		public int IndexOf(ViewWindow pane)
		{
			return InnerList.IndexOf(pane);
		}

		public void Remove(ViewWindow pane)
		{
			InnerList.Remove(pane);
			if (InnerList.Count == 0)
			{
				m_viewWindowNum = 1;
			}
		}

		public void Clear()
		{
			for (var i = 0; i < InnerList.Count; i++)
				(InnerList[i] as IDisposable)?.Dispose();
			InnerList.Clear();
			m_viewWindowNum = 1;
		}

		public void Close()
		{
			if (InnerList.Count != 0)
			{
				// The loop ends only once each ViewWindow.Close removes that window from the list,
				// because index 0 is read again on every pass.
				do
				{
					(InnerList[0] as ViewWindow).Close();
				}
				while (InnerList.Count != 0);
			}
		}
	}
}
