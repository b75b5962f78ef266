/*
 * Category tree for users and groups that orders its nodes with a UserGroupTreeNodeSorter. It
 * exposes user and group counts, which start at zero.
 */
using GuiClr.ControlTemplates;

namespace GuiClr.Client.Controls
{
  // ==========================================================================
  internal class UserGroupTree : GuiClr.ControlTemplates.CategoryTreeView
  {
    public UserGroupTree()
    {
      m_userCount = 0;
      m_groupCount = 0;

      // If creating or assigning the sorter throws, the base tree is disposed before the exception
      // leaves the constructor, so the partly built control is released.
      bool bSuccess = false;
      try
      {
        TreeViewNodeSorter = new UserGroupTreeNodeSorter();
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
        {
          base.Dispose(true);
        }
      }
    }

    public int GroupCount
    {
      get
      {
        return m_groupCount;
      }
    }

    public int UserCount
    {
      get
      {
        return m_userCount;
      }
    }

    protected override void Dispose(bool b)
    {
      if (b)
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
    }

    // ------------
    private int m_userCount;

    private int m_groupCount;
  }
}
