/*
 * Declares a tab panel that also reports a ClusterGid.
 */
namespace GuiClr.App
{
    public interface IAppearanceWatchListTabPanel : ITabPanel
    {
        ClusterGid ClusterGid { get; }
    }
}
