using GuiClr.App;
using System;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    /// <summary>
    /// Interface to listen to changes of clusters.
    /// </summary>
    public interface IClusterChangesListener : IDisposable
    {
        /// <summary>
        /// Attaches a site root whose changes this listener will watch.
        /// </summary>
        /// <param name="siteRoot">Site root.</param>
        void AttachSiteRoot(IMapRootSiteHandler siteRoot);
    }
}
