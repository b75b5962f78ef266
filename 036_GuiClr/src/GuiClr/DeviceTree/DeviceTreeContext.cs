/*
 * Base context menu for device tree nodes, offering Expand All and Collapse All over a whole tree
 * view. Each of the two constructors records either a node or a tree view, then Construct_ sets
 * the renderer, creates the items and calls the virtual AddItems_. Each derived menu overrides
 * AddItems_ to put its own entries ahead of the base pair. Because AddItems_ runs inside this
 * constructor, a derived constructor body has not run yet, so any field it assigns is still null
 * at that point.
 */
using System;
using System.Windows.Forms;
using Owl;
using GuiClr.App;

namespace GuiClr.DeviceTree
{
  public partial class DeviceTreeContext :
    ContextMenuStrip
  {
    // Member accessors  
    protected ToolStripMenuItem m_pExpandAllCI;
    protected ToolStripMenuItem m_pCollapseAllCI;

    /// <summary>
    /// Set only by the node constructor. The handlers reach the tree through the node's TreeView,
    /// which is null while the node is not in a tree.
    /// </summary>
    protected DeviceTreeNode m_pDeviceTreeNode;
    protected TreeView m_pTreeView;

    #region Ctor dtor
    public DeviceTreeContext(TreeView pTreeView)
    {
      m_pDeviceTreeNode = null;
      m_pTreeView = pTreeView;

      // Stays false if Construct_ throws, so the finally block disposes the partly built strip
      // before the exception leaves the constructor.
      bool bLocalRelease = false;
      try
      {
        Construct_();

        bLocalRelease = true;
      }
      finally
      {
        if (bLocalRelease == false)
        {
          base.Dispose(true);
        }
      }
    }

    public DeviceTreeContext(DeviceTreeNode pDeviceTreeNode)
    {
      m_pDeviceTreeNode = pDeviceTreeNode;
      m_pTreeView = null;

      bool bLocalRelease = false;
      try
      {
        Construct_();

        bLocalRelease = true;
      }
      finally
      {
        if (bLocalRelease == false)
        {
          base.Dispose(true);
        }
      }
    }
    #endregion Ctor dtor


    /// <summary>
    /// Adds the shared pair. Overrides add their own entries first and call this last, so the pair
    /// ends their menus.
    /// </summary>
    protected virtual void AddItems_()
    {
      Items.Add(m_pExpandAllCI);
      Items.Add(m_pCollapseAllCI);
    }

    #region Safe Construction
    private void Construct_()
    {
      // Draws with the renderer that ToolStripManager holds.
      RenderMode = ToolStripRenderMode.ManagerRenderMode;

      // Create the items
      CreateItems_();

      // Add the constant items
      AddItems_();
    }
    private void Destruct_()
    {

    } // end member
    #endregion Safe Construction

    #region Event Handlers
    private void OnExpandAllClick_(System.Object sender, EventArgs e)
    {
      // Lock down the tree and expand or collapse 
      if (m_pDeviceTreeNode != null && m_pDeviceTreeNode.TreeView != null)
      {
        // BeginUpdate holds back repainting until EndUpdate, so the tree redraws once rather than
        // once for each expanded node.
        m_pDeviceTreeNode.TreeView.BeginUpdate();
        m_pDeviceTreeNode.TreeView.ExpandAll();
        m_pDeviceTreeNode.TreeView.EndUpdate();
      }

      // Lock down the tree and expand or collapse 
      if (m_pTreeView != null)
      {
        m_pTreeView.BeginUpdate();
        m_pTreeView.ExpandAll();
        m_pTreeView.EndUpdate();
      }
    }

    private void OnCollapseAllClick_(System.Object sender, EventArgs e)
    {      
      // Lock down the tree and expand or collapse 
      if (m_pDeviceTreeNode != null && m_pDeviceTreeNode.TreeView != null)
      {
        m_pDeviceTreeNode.TreeView.BeginUpdate();
        m_pDeviceTreeNode.TreeView.CollapseAll();
        m_pDeviceTreeNode.TreeView.EndUpdate();
      }

      // Lock down the tree and expand or collapse 
      if (m_pTreeView != null)
      {
        m_pTreeView.BeginUpdate();
        m_pTreeView.CollapseAll();
        m_pTreeView.EndUpdate();
      }
    }
    #endregion event handlers

    #region Dispose pattern
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
        }
        finally
        {
          base.Dispose(true);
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
    } // end member
    #endregion  Dispose pattern
  } // end class
} // end namespace
