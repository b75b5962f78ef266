/*
 * Turns site objects and ids into system-explorer tree nodes, handing this factory to each node so
 * it can build its own children. Site groups are built directly, as an editable or read-only node
 * depending on the view state. Every other id goes through CreateTreeNode. CreateTreeNode first
 * asks ShouldCreateTreeNode, which filters by id type, by the id's runtime class and by the view
 * state's entity flags. It then builds the node class for that type, or returns null when the id
 * is filtered out.
 */
using System;
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree
{
    public class NodeTreeFactory : INodeTreeFactory
    {
        public TreeNode CreateSiteNodeFromSiteObject(SiteObject siteObject, IViewState viewState)
        {
            // A null object or id yields null instead of a node.
            if ((siteObject == null) || (siteObject.Id == null)) return null;

            var id = siteObject.Id;
            if (id.Type == GidType.SiteGroup)
            {
                if (viewState.SiteGroupEditable)
                    return new EditableSiteGroupTreeNode(viewState, siteObject as SiteObjectGroup, this);
                else
                    return new SiteGroupTreeNode(viewState, siteObject as SiteObjectGroup, this);
            }
           
            // Non-group ids go through the normal filter, so this can also return null.
            return CreateTreeNode(viewState, id);
        }

        public Boolean ShouldCreateTreeNode(IViewState viewState, Gid gid)
        {
            ISystemCatalog systemCatalog = GuiManager.Instance.SystemCatalog;

            // Each case checks that the id's runtime class matches its type tag and returns false
            // on a mismatch. This keeps the as-casts in CreateTreeNode from producing null ids.
            switch (gid.Type)
            {
            // Site groups are shown whatever the entity flags are.
            case GidType.SiteGroup:
                return true;

            case GidType.Device:
                if (!(gid is DeviceGid)) return false;
                // Either the camera flag or the presence-detector flag is enough to show devices.
                return viewState.EntitiesToShow.HasFlag(EntityTypes.camera) ||
                    viewState.EntitiesToShow.HasFlag(EntityTypes.presenceDetector);

            case GidType.Map:
                if (!(gid is MapGid)) return false;
                return viewState.EntitiesToShow.HasFlag(EntityTypes.map);

            case GidType.SavedView:
                if (!(gid is SavedViewGid)) return false;
                // Either the view flag or the monitor flag is enough to show saved views.
                return viewState.EntitiesToShow.HasFlag(EntityTypes.view) ||
                    viewState.EntitiesToShow.HasFlag(EntityTypes.monitor);

            case GidType.WebLink:
                if (!(gid is WebLinkGid)) return false;
                return viewState.EntitiesToShow.HasFlag(EntityTypes.webLink);

            case GidType.TextSource:
                if (!(gid is TextSourceGid)) return false;
                return viewState.EntitiesToShow.HasFlag(EntityTypes.textSource);

            case GidType.AccessControl:
                // Only root access-control ids qualify, and only when the accessControlRoot flag
                // is set. In a flattened view the viewer also needs the view state's minimum
                // privileges on that root. In other view types the permission check is skipped.
                bool shouldCreate = false;
                AccessControlGid accessControlGid = gid as AccessControlGid;
                if (accessControlGid != null &&
                    viewState.EntitiesToShow.HasFlag(EntityTypes.accessControlRoot) && accessControlGid.IsRoot)
                {
                    shouldCreate = viewState.ViewType != SystemViewType.Flattened ||
                          GuiManager.Instance.PermissionsManager.IsAllowed(viewState.MinimumPrivileges, accessControlGid);
                }
                return shouldCreate;

            // Any other type returns false, so CreateTreeNode yields null for it.
            default:
                return false;
            }
        }

        public TreeNode CreateTreeNode(IViewState viewState, Gid gid)
        {
            TreeNode treeNode = null;
            // Filtered-out ids return null, so callers must cope with a missing node.
            if (!ShouldCreateTreeNode(viewState, gid)) return treeNode;
            
            if (gid.Type == GidType.Device)
            {
                DeviceGid deviceGid = gid as DeviceGid;
                treeNode = new DeviceTreeNode(viewState, deviceGid, this);
            }
            else if (gid.Type == GidType.Map)
            {
                MapGid mapGid = gid as MapGid;
                treeNode = new MapTreeNode(viewState, mapGid, this);
            }
            else if (gid.Type == GidType.SavedView)
            {
                SavedViewGid viewGid = gid as SavedViewGid;
                treeNode = new SavedViewTreeNode(viewState, viewGid, this);
            }
            else if (gid.Type == GidType.WebLink)
            {
                WebLinkGid webLinkGid = gid as WebLinkGid;
                treeNode = new WebLinkTreeNode(viewState, webLinkGid, this);
            }
            else if (gid.Type == GidType.TextSource)
            {
                TextSourceGid textSourceGid = gid as TextSourceGid;
                treeNode = new TextSourceTreeNode(viewState, textSourceGid, this);
            }
            else if (gid.Type == GidType.AccessControl)
            {
                AccessControlGid rootGid = gid as AccessControlGid;
                treeNode = new AccessControlRootTreeNode(viewState, rootGid, this, true);
            }
            // SiteGroup passes the filter but has no branch here, so a site-group id passed
            // straight to this method returns null. Site-group nodes come only from
            // CreateSiteNodeFromSiteObject.
            return treeNode;
        }
    }
}
