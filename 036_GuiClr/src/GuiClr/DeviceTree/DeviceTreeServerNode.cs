/*
 * A device-tree node for a server. It holds native server status through a handle and turns it
 * into a node state, which sets the icon, and a title made from the server mode name plus a
 * localized suffix. SetServerStatus stores a new status, refreshes the display and icon between
 * SuspendUpdate and ResumeUpdate, and reports whether the title or state changed. A status that
 * IsOldServerStatus flags leaves the display untouched.
 */
using GuiClr.SystemTree;
namespace GuiClr.DeviceTree
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Owl;
    using boost;
    using Eagle;
    using GuiClr.App;



  public partial class DeviceTreeServerNode : DeviceTreeNode
  {
    private ContextMenuStrip m_pContextMenuStrip;
    private bool m_bShowStatusDecorations;
    private readonly DeviceTreeServerNodeHandle m_pNativeImpl;

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SetServerStatus(ServerStatus* pServerStatus)
    {
      string str = Text;
      NodeState node = NodeStateProperty;
      // The handle's native object is used as a ServerStatus, and the incoming status is assigned
      // into it before anything is read from it.
      Module1.AssignServerStatus((ServerStatus*)NativeImpl, pServerStatus);
      if (Module1.IsOldServerStatus((ServerStatus*)NativeImpl))
      {
        // For an old status this returns false with no redraw, even though the status has already
        // been assigned into the held object.
        return false;
      }
      else
      {
        this.SuspendUpdate();
        UpdateDisplay_();
        UpdateIcon_();
        this.ResumeUpdate();
        // Compares against the title and state captured before the assignment. Example: the same
        // title with Connected turning into LoggedOut returns true.
        return !string.Equals(Text, str) || node != NodeStateProperty;
      }
    }

    protected override unsafe void UpdateDisplay_()
    {
      string str = null;
      if (!Module1.IsOldServerStatus((ServerStatus*)NativeImpl))
      {
        ServerState* pState = Module1.GetServerState(Module1.GetServerInfo((ServerStatus*)NativeImpl));
        if (!m_bShowStatusDecorations)
        {
          NodeStateProperty = NodeState.Connected;
        }
        // The first matching test wins. An OK state gives Connected; incompatible, timed-out and
        // backlogged error codes give Incompatible, Waiting and Disconnected; an upgrading or
        // recovering mode gives Waiting; not logged in gives LoggedOut; otherwise Connected. Each
        // write through NodeStateProperty also refreshes the icon.
        if (Module1.IsStateOk(pState))
        {
          NodeStateProperty = NodeState.Connected;
        }
        else if (Module1.IsIncompatible(Module1.GetErrorCode(Module1.GetConnectionState(pState))))
        {
          NodeStateProperty = NodeState.Incompatible;
        }
        else if (Module1.IsTimedOut(Module1.GetErrorCode(Module1.GetConnectionState(pState))))
        {
          NodeStateProperty = NodeState.Waiting;
        }
        else if (Module1.IsBacklogged(Module1.GetErrorCode(Module1.GetConnectionState(pState))))
        {
          NodeStateProperty = NodeState.Disconnected;
        }
        else if (!Module1.IsModeEmpty(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl))) && (Module1.IsUpgradingMode(Module1.GetModeValue(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl)))) || Module1.IsRecoveringMode(Module1.GetModeValue(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl))))))
        {
          NodeStateProperty = NodeState.Waiting;
        }
        else if (!Module1.IsLoggedInDb(Module1.GetConnectionState(pState)))
        {
          NodeStateProperty = NodeState.LoggedOut;
        }
        else if (NodeStateProperty != NodeState.Connected)
        {
          NodeStateProperty = NodeState.Connected;
        }
        if (!Module1.IsModeEmpty(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl))))
        {
          // The Incompatible suffix appears only when status decorations are on, while the
          // upgrading and recovering suffixes appear regardless of that flag.
          if (!Module1.IsStateOk(pState) && Module1.IsIncompatible(Module1.GetErrorCode(Module1.GetConnectionState(pState))) && m_bShowStatusDecorations)
          {
            str = Localization.GetString("ServerStatusSuffixIncompatible");
          }
          else if (Module1.IsUpgradingMode(Module1.GetModeValue(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl)))))
          {
            str = Localization.GetString("ServerStatusSuffixUpgrading");
          }
          else if (Module1.IsRecoveringMode(Module1.GetModeValue(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl)))))
          {
            str = Localization.GetString("ServerStatusSuffixRecovering");
          }
          if (str != null)
          {
            // The title is the mode name followed by the suffix in parentheses, as in Name
            // (suffix); with no suffix it is the bare mode name.
            Text = StringOps.StdStringToSystemString(Module1.GetModeName(Module1.GetModeValue(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl))))) + " (" + str + ")";
          }
          else
          {
            Text = StringOps.StdStringToSystemString(Module1.GetModeName(Module1.GetModeValue(Module1.GetServerMode(Module1.GetServerInfo((ServerStatus*)NativeImpl)))));
          }
        }
        else
        {
          // An empty server mode clears the title.
          Text = "";
        }
      }
    }

    protected override ContextMenuStrip CreateContextMenu_()
    {
      return new DeviceTreeServerNodeContext(this);
    }

    private void Destruct_()
    {
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            // This sits in a finally, so the native status object is freed even if
            // base.Dispose(true) throws.
            m_pNativeImpl.Dispose();
          }
        }
      }
      else
      {
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    private unsafe DeviceTreeServerNodeNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
    }
  }
}
