using System.Collections.Generic;

namespace GuiClr.Containers
{
  /// <summary>
  /// A node of a tree that IHierarchicalObjectOps edits: each node's Parent matches the Children
  /// list that holds it.
  /// </summary>
  public interface IHierarchicalObject
  {
    IHierarchicalObject Parent { get; set; }

    IList<IHierarchicalObject> Children { get; }

    bool AllowChildren { get; }

    bool AllowDrop(IHierarchicalObject obj);
  }
}
