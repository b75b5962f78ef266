/*
 * Callback invoked with the changed hierarchy as a RankProxy.
 */
namespace GuiClr.App
{
    public delegate void HierarchyChangedHandler(RankProxy hierarchy);
}
