/*
 * Tree view that groups items under a root node and raises SelectedMappedValuesChanged whenever a
 * node's check state changes. It refuses to let the root node collapse. Turning category selection
 * mode on clears the root's check mark. Both disposal paths run the native finalizer hook before
 * the base tree is disposed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Permissions;

using GuiClr.Base.Controls;

using NativeHandles;
using CmnSys;
using If;

namespace GuiClr.ControlTemplates
{
  // ==========================================================================
  internal partial class CategoryTreeView : GuiClr.Base.Controls.TreeView
  {
    public bool CategorySelection
    {
      get
      {
        return m_bCategorySelection;
      }
      set
      {
        m_bCategorySelection = value;
        // Only switching the mode on clears the root check. Switching it off leaves check states
        // unchanged, and nothing happens before a root node exists.
        if (value)
        {
          TreeNode pRootNode = m_pRootNode;
          if ((pRootNode != null))
          {
            SetChecked(pRootNode, false);
          }
        }
      }
    }

    public bool ExpandCategories
    {
      get
      {
        return m_bExpandCategories;
      }
      set
      {
        m_bExpandCategories = value;
      }
    }

    public event VoidHandler SelectedMappedValuesChanged;

    protected override void OnNodeCheckedChanged_(TreeNode pNode)
    {
      // The base handling runs before listeners are notified, so they see the updated check state.
      base.OnNodeCheckedChanged_(pNode);
      if (SelectedMappedValuesChanged != null)
      {
        SelectedMappedValuesChanged();
      }
    }

    protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
    {
      base.OnBeforeCollapse(e);
      if (m_pRootNode != null)
      {
        // Collapsing the root is always cancelled, while any other node collapses normally.
        if (e.Node == m_pRootNode)
        {
          e.Cancel = true;
        }
      }
    }

    private void OnNativeDestructor_()
    {
      // Explicit disposal and finalization share the same native cleanup.
      OnNativeFinalizer_();
    }

    protected override void Dispose(bool b)
    {
      if (b)
      {
        try
        {
          OnNativeDestructor_();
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
          OnNativeFinalizer_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    // ------------
    private readonly Dictionary<string, TreeNode> m_categoryMap;

    private unsafe TemplateBlockB* m_pNativeImpl;

    private bool m_bCategorySelection;

    private bool m_bExpandCategories;

    private TreeNode m_pRootNode;
  }
}
