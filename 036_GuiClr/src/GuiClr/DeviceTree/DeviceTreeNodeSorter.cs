/*
 * Orders device tree nodes. The untyped IComparer overload, the kind TreeView.TreeViewNodeSorter
 * takes, and the typed overload both go through Compare_, so they give one ordering.
 */
using System.Collections;
using System.Collections.Generic;

namespace GuiClr.DeviceTree
{
  internal partial class DeviceTreeNodeSorter :
    IComparer, IComparer<DeviceTreeNode>
  {
    public DeviceTreeNodeSorter()
    {
    }

    public virtual int Compare(object x, object y)
    {
      return Compare_(x, y);
    }

    public virtual int Compare(DeviceTreeNode x, DeviceTreeNode y)
    {
      return Compare_(x, y);
    }
  } // end class
} // end namespace
