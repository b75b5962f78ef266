/*
 * A tree node that carries a native alarm id and frees it when the node is disposed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NativeHandles;


namespace GuiClr.Alarms
{
    /// <summary>An alarm item in a tree.</summary>
    internal class AlarmSelectionListItem : TreeNode, IDisposable
    {
    #region Member variables
    private readonly UuidHolder m_alarmId;
    #endregion // Member variables

    #region Public methods
    public void ResetSelection()
    {
    }
    #endregion // Public methods

    #region IDisposable
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
        // The id is released only on an explicit dispose; with disposing false this node frees
        // nothing.
        if (disposing)
        {
            m_alarmId.Dispose();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion // IDisposable
  }

}
