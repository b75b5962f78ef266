/*
 * Wraps an IRootInfo so root entries can be sorted by ascending Id.
 */
using System;

using GuiClr.App;

namespace GuiClr.Setup {
  public class RootInfoComparable : ProxyBase, IComparable<RootInfoComparable> {
    private IRootInfo m_rootInfo;

    public RootInfoComparable(IRootInfo rootInfo) {
      m_rootInfo = rootInfo;
    }

    public IRootInfo RootInfo {
      get { return m_rootInfo; }
    }

    /// <summary>
    /// Only Ids are compared: Id 3 against 5 gives -1, and equal Ids give 0.
    /// </summary>
    public int CompareTo(RootInfoComparable other) {
      if (RootInfo.Id == other.RootInfo.Id) return 0;
      if (RootInfo.Id > other.RootInfo.Id) return 1;
      return -1;
    }
  }
}
