/*
 * Base tree node for the device tree. Each node owns a context menu chosen by the virtual
 * CreateContextMenu_, a node type and state that decide its icon, and an optional sorted status
 * index list. Setting the type, state or index list refreshes the icon at once, and ResumeUpdate
 * refreshes it when the suspend count falls below one. Subclasses override UpdateDisplay_,
 * CreateContextMenu_ and ClientRefObject, and ClientRefObjectList walks the subtree to collect
 * those objects. Disposal frees the menus the node holds.
 */
using GuiClr.SystemTree;
namespace GuiClr.DeviceTree
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using Eagle;
  using GuiClr.App;

  public partial class DeviceTreeNode : TreeNode, IDisposable
  {
    private ContextMenuStrip m_pContextMenuStrip;
    /// <summary>
    /// Depth of nested SuspendUpdate calls; ResumeUpdate counts it back down.
    /// </summary>
    private int m_suspendCount;
    private NodeStatus m_nodeStatus;
    private SortedList  m_pNodeStatusIndexSortedList;
 
    public DeviceTreeNode()
    {
      m_suspendCount = 0;
      m_pNodeStatusIndexSortedList = null;
      NodeStatus nodeStatus;
      nodeStatus.nodeState = NodeState.Invalid;
      nodeStatus.nodeType = NodeType.Invalid; 
      m_nodeStatus = nodeStatus;
      // CreateContextMenu_ is virtual and runs here, before any derived constructor body, so
      // overrides must not rely on fields the derived constructor sets. A null result falls back
      // to a plain DeviceTreeContext.
      ContextMenuStrip pContextMenuStrip = CreateContextMenu_();
      m_pContextMenuStrip = pContextMenuStrip;
      if (pContextMenuStrip == null)
      {
        m_pContextMenuStrip = new DeviceTreeContext(this);
      }
    }

    public SortedList NodeStatusIndexSortedList
    {
      set
      {
        SortedList sortedList = m_pNodeStatusIndexSortedList;
        if (sortedList != null)
        {
          IDisposable disposable = sortedList as IDisposable;
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        m_pNodeStatusIndexSortedList = null;
        // The list is cloned, so later changes to the caller's list do not reach this node; value
        // must not be null because Clone is called on it.
        m_pNodeStatusIndexSortedList = value.Clone() as SortedList;
        UpdateIcon_();
      }
    }

    public void SuspendUpdate()
    {
      ++m_suspendCount;
    }

    public void ResumeUpdate()
    {
      --m_suspendCount;
      // Example: two SuspendUpdate calls raise the count to 2. The first ResumeUpdate leaves 1 and
      // skips the refresh; the second reaches 0 and calls UpdateIcon_.
      if (m_suspendCount < 1)
      {
        UpdateIcon_();
      }
    }

    public virtual void UpdateIcon()
    {
      UpdateIcon_();
    }

    public virtual void UpdateDisplay()
    {
      TreeView pTreeView = TreeView;
      // On a non-UI thread the update is marshalled to the tree view's thread with a blocking
      // Invoke. A node not yet in a tree has no TreeView and updates directly.
      if (pTreeView != null && pTreeView.InvokeRequired)
      {
        pTreeView.Invoke(new MethodInvoker(UpdateDisplay_));
      }
      else
      {
        UpdateDisplay_();
      }
    }

    public NodeType NodeTypeProperty
    {
      get
      {
        return m_nodeStatus.nodeType;
      }

      protected set
      {
        m_nodeStatus.nodeType = value;
        UpdateIcon_();
      }
    }

    public NodeState NodeStateProperty
    {
      get
      {
        return m_nodeStatus.nodeState;
      }

      protected set
      {
        m_nodeStatus.nodeState = value;
        UpdateIcon_();
      }
    }

    public bool EnableContextMenu
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        ContextMenuStrip pStrip = ContextMenuStrip;
        if (value)
        {
          ContextMenuStrip = m_pContextMenuStrip;
        }
        else
        {
          ContextMenuStrip = new DeviceTreeContext(this);
        }
        // The previously shown strip is disposed unless it is the owned menu. So each repeated
        // disable frees the plain DeviceTreeContext made last time, while the owned menu survives
        // for re-enabling.
        if (pStrip != null && pStrip != m_pContextMenuStrip)
        {
          pStrip.Dispose();
        }
      }
    }

    public ClientRefObject ClientRefObjectList
    {
      get
      {
        ClientRefObject root = ClientRefObject;
        if (root == null)
        {
          return null;
        }
        // root's m_children receives root itself first, then every descendant's object in
        // depth-first order. When this node has no object, null is returned and the children are
        // not walked.
        root.m_children.Add(root);
        AddChildren_(this, root.m_children);
        return root;
      }
    }

    public virtual ClientRefObject ClientRefObject
    {
      get
      {
        return null;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool OnDoubleClick()
    {
      return false;
    }

    protected virtual void UpdateDisplay_()
    {
      UpdateIcon_();
    }

    protected virtual ContextMenuStrip CreateContextMenu_()
    {
      return null;
    }

    private void Destruct_()
    {
      // If the shown strip is the owned menu, only the second block disposes it, once. Otherwise
      // the owned menu and the currently shown strip are both disposed.
      if (ContextMenuStrip != m_pContextMenuStrip)
      {
        ContextMenuStrip pStrip = m_pContextMenuStrip;
        if (pStrip != null)
        {
          pStrip.Dispose();
        }
        m_pContextMenuStrip = null;
      }
      {
        ContextMenuStrip pStrip = ContextMenuStrip;
        if (pStrip != null)
        {
          pStrip.Dispose();
        }
      }
    }

    private void AddChildren_(TreeNode pNode, List<ClientRefObject> pChildren)
    {
      if (pNode != null)
      {
        foreach (TreeNode childNode in pNode.Nodes)
        {
          // Only DeviceTreeNode children are visited, so a plain TreeNode and everything under it
          // is skipped. A child with no object is left out, but its descendants are still walked.
          DeviceTreeNode deviceTreeNode = childNode as DeviceTreeNode;
          if (deviceTreeNode != null)
          {
            ClientRefObject child = deviceTreeNode.ClientRefObject;
            if (child != null)
            {
              pChildren.Add(child);
            }
            AddChildren_(childNode, pChildren);
          }
        }
      }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        // Both paths run Destruct_, so the menus are disposed whichever value disposing has.
        Destruct_();
      }
      else
      {
        Destruct_();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
