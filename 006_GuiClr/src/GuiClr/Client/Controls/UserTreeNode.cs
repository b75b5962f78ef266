/*
 * A tree node for a user that owns a native handle. Dispose() releases it through Dispose(true)
 * and suppresses finalization, while Dispose(false) releases nothing.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	public class UserTreeNode : TreeNode, IDisposable
	{
		unsafe public void ResetNodeState()
		{
		}

		private readonly NativeHandles.TreeNodeNativeHandle m_pNativeImpl;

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
			GC.SuppressFinalize(this);
		}
	}
}
