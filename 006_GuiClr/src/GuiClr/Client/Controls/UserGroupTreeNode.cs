/*
 * A tree node for a user group that owns a native handle, freed only through Dispose(true). The
 * sorter class declared here implements IComparer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	public class GroupTreeNode : TreeNode, IDisposable
	{
		unsafe public void ResetGroupState()
		{
		}

		private readonly NativeHandles.GroupTreeNodeNativeHandle m_pNativeImpl;

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				try
				{
				}
				finally
				{
					m_pNativeImpl.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Tells the runtime not to finalize this node after an explicit dispose.
			GC.SuppressFinalize(this);
		}
	}

	internal partial class UserGroupTreeNodeSorter : IComparer
	{
	}
}
