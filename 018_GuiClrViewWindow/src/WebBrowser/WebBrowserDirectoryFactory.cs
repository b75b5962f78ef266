/*
 * Supplies directory views for the web browser: each call returns a new ReadOnlyDirectoryView
 * built for the given cluster id.
 */
using GuiClr.App;
using GuiClr.Directory;
using IReadOnlyDirectoryView = GuiClr.Directory.IReadOnlyDirectoryView;

namespace GuiClr.ViewWindow.WebBrowser
{
    class WebBrowserDirectoryFactory : IReadOnlyDirectoryFactory
    {
        public IReadOnlyDirectoryView CreateReadOnlyView(ClusterGid clusterId)
        {
            return new ReadOnlyDirectoryView(clusterId);
        }
    }
}
