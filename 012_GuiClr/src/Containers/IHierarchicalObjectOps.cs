/*
 * Static helpers that edit and navigate trees of IHierarchicalObject nodes, keeping a node's
 * Parent and its parent's Children list in step. The helpers cover adding, removing and moving
 * nodes, plus the up, down, in and out reordering moves that build on MoveObject. Up and down find
 * their target with GetAdjacentObject_, which walks the tree in display order and, when asked,
 * skips nodes whose IVisibleObject.IsVisible is false. SelectTreeViewItem follows a node's
 * ancestor path through nested TreeViewItem containers to select it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Containers
{
  public class IHierarchicalObjectOps
  {
    /// <summary>
    /// Returns false for a null node or a parent that disallows children. Parent is assigned before
    /// the AllowChildren check, so it is set in both of those non-null cases.
    /// </summary>
    public static bool AddObject(IHierarchicalObject obj, IHierarchicalObject parent, int idx)
    {
      if (obj == null)
        return false;

      obj.Parent = parent;

      if (parent.AllowChildren)
      {
        parent.Children.Insert(idx, obj);
        return true;
      }

      return false;
    }

    public static bool AddObject(IHierarchicalObject obj, IHierarchicalObject parent)
    {
      if (obj == null)
        return false;

      obj.Parent = parent;

      if (parent.AllowChildren)
      {
        parent.Children.Add(obj);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Parent is cleared only when the node is actually found in its parent's Children.
    /// </summary>
    public static void RemoveObject(IHierarchicalObject obj)
    {
      var parent = obj.Parent; 
      if (parent != null)
      {
        // remove object from parent/etc 
        int idx = parent.Children.IndexOf(obj);
        if (idx != -1)
        {
          parent.Children.RemoveAt(idx);
          obj.Parent = null;
        }
      }
    }

    public static void MoveObject(IHierarchicalObject obj, IHierarchicalObject newParent)
    {
      MoveObject(obj, newParent, null);
    }

    /// <summary>
    /// Returns without change when newParent is null or disallows children, or when obj has no
    /// parent or is not in its Children. The index applies after obj has been removed; e.g. moving
    /// A within [A,B,C] to index 2 gives [B,C,A]. A null index appends.
    /// </summary>
    public static void MoveObject(IHierarchicalObject obj, IHierarchicalObject newParent, int? index)
    {
      if (newParent == null)
        return;

      if (!newParent.AllowChildren)
        return;

      var oldParent = obj.Parent;
      if (oldParent == null)
        return;

      // remove object from parent/etc 
      int idx = oldParent.Children.IndexOf(obj);
      if (idx < 0)
        return;

      oldParent.Children.RemoveAt(idx);

      if (!index.HasValue)
        index = newParent.Children.Count;

      obj.Parent = newParent;
      newParent.Children.Insert(index.Value, obj);
    }

    /// <summary>
    /// With bPrevious, returns the last child, or the last visible child when bVisibleOnly is set;
    /// returns null for a null node or when no child qualifies.
    /// </summary>
    private static IHierarchicalObject GetDescendant_(IHierarchicalObject obj, bool bPrevious,
      bool bVisibleOnly)
    {
      if (obj == null)
        return null;

      int idx = obj.Children.Count;
      if (bPrevious)
      {
        while (idx > 0)
        {
          --idx;
          if (!bVisibleOnly || IsVisible_(obj.Children[idx]))
            return obj.Children[idx];
        }
      }
      else
      {
        while (idx < obj.Children.Count - 1)
        {
          ++idx;
          if (!bVisibleOnly || IsVisible_(obj.Children[idx]))
            return obj.Children[idx];
        }
      }

      return null;
    }

    /// <summary>
    /// Scans outward from obj's position in its parent for the nearest sibling, visible only if
    /// requested. The parent must be non-null; callers check this first.
    /// </summary>
    private static IHierarchicalObject GetSibling_(IHierarchicalObject obj, bool bPrevious,
      bool bVisibleOnly)
    {
      if (obj == null)
        return null;

      var parent = obj.Parent;
      int idx = parent.Children.IndexOf(obj);

      if (bPrevious)
      {
        while (idx > 0)
        {
          --idx;
          if (!bVisibleOnly || IsVisible_(parent.Children[idx]))
            return parent.Children[idx];
        }
      }
      else
      {
        // Without this check, an index of -1 would advance to 0 and return the first child as if
        // it were a following sibling.
        if (idx == -1)
          return null;

        while (idx < parent.Children.Count - 1)
        {
          ++idx;
          if (!bVisibleOnly || IsVisible_(parent.Children[idx]))
            return parent.Children[idx];
        }
      }
      return null;
    }

    /// <summary>
    /// Moving back: returns the deepest last descendant of the previous sibling, or the parent when
    /// there is none. E.g. in P[A[A1,A2],B], going back from B reaches A and then A2, while going
    /// back from A returns P. Moving forward: returns the next sibling, otherwise climbs the
    /// ancestors looking for one of their next siblings, and returns null at the end. A root node
    /// returns null.
    /// </summary>
    private static IHierarchicalObject GetAdjacentObject_(IHierarchicalObject obj, bool bPrevious,
      bool bVisibleOnly)
    {
      if (obj == null)
        return null;

      var parent = obj.Parent;
      if (parent == null)
        return null;

      if (bPrevious)
      {
        var sibling = GetSibling_(obj, true, bVisibleOnly);
        if (sibling == null)
          return parent;

        // start with sibling..
        var child = sibling;
        for (;;)
        {
          // find last descendant
          if (bVisibleOnly && child.Children.Count <= 0)
            break;
          var descendant = GetDescendant_(child, true, bVisibleOnly);
          if (descendant == null)
            break;

          child = descendant;
        }
        return child; // return last found object
      }
      else
      {
        // find first child
        if (!bVisibleOnly || obj.Children.Count > 0)
        {
          var first = GetDescendant_(obj, false, bVisibleOnly);
          if (first != null)
            return first;
        }

        var sibling = GetSibling_(obj, false, bVisibleOnly);
        if (sibling != null)
          return sibling;

        // walk the tree
        while (parent != null)
        {
          var next = GetSibling_(obj, false, bVisibleOnly);
          if (next != null)
            return next;

          obj = parent;
          parent = parent.Parent;
        }
      }

      return null;
    }

    /// <summary>
    /// A first child whose parent is the root gets the root as its previous node, and since the
    /// root has no parent this returns false.
    /// </summary>
    public static bool CanMoveObjectUp(IHierarchicalObject obj)
    {
      var adjacentPrevious = GetAdjacentObject_(obj, true, true);
      return adjacentPrevious != null 
        && adjacentPrevious.Parent != null;
    }

    /// <summary>
    /// obj.Parent is dereferenced immediately, so the node must have a parent.
    /// </summary>
    public static void MoveObjectUp(IHierarchicalObject obj)
    {
      // get location
      int nIndex = obj.Parent.Children.IndexOf(obj);
      var parent = obj.Parent;

      // determine target
      var adjacentPrevious = GetAdjacentObject_(obj, true, true);
      IHierarchicalObject moveTo = null;

      // E.g. in P[A[A1,A2],B], moving B up finds A2, whose parent A differs, so B is appended to
      // A. Moving A1 up finds A, so A1 is placed at A's index in P, giving P[A1,A[A2],B]. When a
      // plain previous sibling is found, obj takes that sibling's index, and the removal in
      // MoveObject leaves that index unchanged, so the two swap.
      if (adjacentPrevious == null ||
          adjacentPrevious.Parent == null)
        return;

      // determine move to & index
      if (parent != adjacentPrevious.Parent)
      {
        // adjacent isn't our parent so we must have a uncle
        moveTo = adjacentPrevious.Parent;

        // if we are the first child, we need to be before 'parent'
        // otherwise swap
        nIndex = (nIndex == 0 
          ? parent.Parent.Children.IndexOf(parent) 
          : moveTo.Children.Count);
      }
      else
      {
        // same parent, so just swap
        moveTo = parent;

        // get previous index
        nIndex = moveTo.Children.IndexOf(adjacentPrevious);
      }

      // perform move
      MoveObject(obj, moveTo, nIndex);
    }

    public static bool CanMoveObjectDown(IHierarchicalObject obj)
    {
      var adjacentNext = GetAdjacentObject_(obj, false, true);
      return adjacentNext != null
        && adjacentNext.Parent != null;
    }

    /// <summary>
    /// The node must have a parent. As the last child, it moves right after its parent in the
    /// grandparent, e.g. P[A[A1],B] becomes P[A,A1,B]. If the next node has children or allows
    /// them, the node becomes that node's first child. Otherwise the swap uses the next node's
    /// index taken before removal, so [X,Y] becomes [Y,X].
    /// </summary>
    public static void MoveObjectDown(IHierarchicalObject obj)
    {
      var parent = obj.Parent;
      int objIndex = parent.Children.IndexOf(obj);
      IHierarchicalObject adjacentNext = GetAdjacentObject_(obj, false, true);
      IHierarchicalObject moveTo = null;

      if (adjacentNext == null ||
          adjacentNext.Parent == null)
        return;

      // determine move to + index:
      if (objIndex == parent.Children.Count - 1)
      {
        // we are the last child, so move after our parent
        moveTo = parent.Parent;
        objIndex = moveTo.Children.IndexOf(parent) + 1;
      }
      else if (adjacentNext.Children.Count > 0 ||
        adjacentNext.AllowChildren)
      {
        // if it has children or allows children, we should go in it...
        moveTo = adjacentNext;
        objIndex = 0;
      }
      else
      {
        // we can't be a child, so just move ahead (swap) with the next
        moveTo = parent;
        objIndex = moveTo.Children.IndexOf(adjacentNext);
      }
      MoveObject(obj, moveTo, objIndex);
    }

    /// <summary>
    /// True only when a previous sibling exists and allows children. MoveObjectIn also handles a
    /// first child, which this reports as false.
    /// </summary>
    public static bool CanMoveObjectIn(IHierarchicalObject obj)
    {
      var parent = obj.Parent;
      if (parent == null)
        return false;

      int index = parent.Children.IndexOf(obj);
      if (index > 0)
      {
        if (!obj.Parent.Children[index - 1].AllowChildren)
          return false;

        return true;
      }
      return false;
    }

    /// <summary>
    /// A first child moves to index 0 of the next sibling. Any other node is appended to the
    /// previous sibling. Either way MoveObject silently does nothing if the target disallows
    /// children.
    /// </summary>
    public static void MoveObjectIn(IHierarchicalObject obj)
    {
      var parent = obj.Parent;
      if (parent == null)
        return;

      int objIndex = parent.Children.IndexOf(obj);

      if (objIndex <= 0)
      {
        if (parent.Children.Count > 1)
        {
          MoveObject(obj, parent.Children[objIndex + 1], 0);
        }
      }
      else
      {
        var adjacentPrevious = obj.Parent.Children[objIndex - 1];
        MoveObject(obj, adjacentPrevious);
      }
    }

    /// <summary>
    /// Moving out needs a grandparent to receive the node.
    /// </summary>
    public static bool CanMoveObjectOut(IHierarchicalObject obj)
    {
      var parent = obj.Parent;
      if (parent == null)
        return false;

      if (parent.Parent == null)
        return false;

      return true;
    }

    public static void MoveObjectOut(IHierarchicalObject obj)
    {
      var parent = obj.Parent;
      if (parent == null)
        return;

      if (parent.Parent == null)
        return;

      int objIndex = parent.Parent.Children.IndexOf(parent);
      // Inserts right after the former parent, so G[P[X],Q] becomes G[P,X,Q].
      MoveObject(obj, parent.Parent, objIndex + 1);
    }

    // utilities
    private static IHierarchicalObject GetLastItem_(IHierarchicalObject obj)
    {
      // Follows the last child at each level, so the result is the deepest last descendant, or obj
      // itself if it has no children.
      if (obj.Children.Count > 0)
        return GetLastItem_(obj.Children[obj.Children.Count - 1]);
      else
        return obj;
    }

    /// <summary>
    /// Returns the next sibling, else the next sibling of the nearest ancestor that has one; if the
    /// climb reaches the root, the root itself is returned.
    /// </summary>
    private static IHierarchicalObject GetFirstNextParent_(IHierarchicalObject obj)
    {
      var parent = obj.Parent;
      if (parent == null)
        return obj;

      int index = parent.Children.IndexOf(obj);
      if (index + 1 < parent.Children.Count)
      {
        return parent.Children[index + 1];
      }

      return GetFirstNextParent_(obj.Parent);
    }

    /// <summary>
    /// UpdateLayout comes first so item containers are generated before they are looked up. The
    /// path is stacked root first and the root is popped off, because the TreeView's top-level
    /// containers correspond to the root's children. Each remaining node is then located by its
    /// child index. A container that ContainerFromIndex cannot return, such as one not yet
    /// generated, ends the method without selecting anything.
    /// </summary>
    public static void SelectTreeViewItem(TreeView treeView, IHierarchicalObject obj)
    {
      treeView.UpdateLayout();
      Stack<IHierarchicalObject> stStack = new Stack<IHierarchicalObject>();
      stStack.Push(obj);
      for (var parent = obj.Parent; parent != null; parent = parent.Parent)
      {
        if (parent != null)
          stStack.Push(parent);
      }

      if (stStack.Count == 0)
      {
        return;
      }

      stStack.Pop();
      IHierarchicalObject item = stStack.Pop();
      // A not-found index of -1 is clamped to 0.
      int index = Math.Max(0, item.Parent.Children.IndexOf(item));
      TreeViewItem itemContainer = treeView.ItemContainerGenerator.ContainerFromIndex(index)
        as TreeViewItem;
      if (itemContainer == null)
        return;
      while (stStack.Count > 0)
      {
        item = stStack.Pop();
        index = item.Parent.Children.IndexOf(item);
        if (index < 0)
        {
          return;
        }
        itemContainer = itemContainer.ItemContainerGenerator.ContainerFromIndex(index)
          as TreeViewItem;
        if (itemContainer == null)
          return;
      }
      // Focus follows selection so the selected item is shown as active.
      itemContainer.IsSelected = true;
      treeView.Focus();
    }

    /// <summary>
    /// Counts the steps up to the root: a root is 0 and a grandchild of the root is 2.
    /// </summary>
    public static int GetObjectDepth(IHierarchicalObject obj)
    {
      int depth = 0;
      var parent = obj;
      while (parent.Parent != null)
      {
        parent = parent.Parent;
        depth++;
      }
      return depth;
    }

    private static bool IsVisible_(IHierarchicalObject obj)
    {
      // Nodes that do not implement IVisibleObject always count as visible.
      return !(obj is IVisibleObject) || ((IVisibleObject)obj).IsVisible;
    }
  }
}
