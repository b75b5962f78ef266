using GuiClr.App;

namespace GuiClr.UserMgmt
{
    /// <summary>
    /// The rank hierarchy of the user manager's cluster changed; hierarchy is its new state.
    /// </summary>
    public delegate void RankHierarchyChangedHandler(RankProxy hierarchy);
}
