/*
 * Shows an access-control panel whose children are its doors and subpanels, filtered by a door
 * option. The filter can hide the node entirely, limit doors to those that are the source of an
 * access-control door link in the catalog, or allow all doors, and the node stays visible only if
 * at least one door remains.
 */
using GuiClr.App;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.SystemTree
{
    public class CompleteLogicalAccessControlPanelTreeNode : AccessControlPanelTreeNode
    {
        private SystemTreeDoorFilterOption m_doorNodeFilter;
        
        public CompleteLogicalAccessControlPanelTreeNode(IViewState viewState, AccessControlGid accessControlId, INodeTreeFactory nodeFactory,
            SystemTreeDoorFilterOption filter)
            : base(viewState, accessControlId, nodeFactory)
        {
            // The filter is stored before InitializeEntityStatus is called.
            m_doorNodeFilter = filter;
            InitializeEntityStatus();
        }

        protected override IEnumerable<IAccessControlEntityStatus> GetEntitiesToAdd_(IEnumerable<IAccessControlEntityStatus> entities)
        {
            List<IAccessControlEntityStatus> entitiesToAdd = new List<IAccessControlEntityStatus>();
            // NoDoors hides the node and gives it no children, subpanels included.
            if (m_doorNodeFilter == SystemTreeDoorFilterOption.NoDoors)
            {
                IsVisible = false;
                return entitiesToAdd;
            }

            IsVisible = true;

            foreach (IAccessControlEntityStatus entity in entities)
            {
                if (entity is IAccessControlEntityStatusDoor door && (Gid) door.PanelId == this.Gid)
                {
                    // A door of this panel is kept if the catalog lists any AccessControlDoor link
                    // with it as source, or if the filter is AllDoors; with any other filter an
                    // unlinked door is dropped.
                    if (GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(door.Id, LinkType.AccessControlDoor)).Any() || m_doorNodeFilter == SystemTreeDoorFilterOption.AllDoors)
                    {
                        entitiesToAdd.Add(door);
                    }
                    continue;
                }

                // Subpanels of this panel are kept whatever the filter.
                if (entity is IAccessControlEntityStatusSubPanel subPanel && (Gid) subPanel.PanelId == this.Gid)
                {
                    entitiesToAdd.Add(subPanel);
                    continue;
                }
            }

            // Subpanels alone do not keep the node visible. For example, a panel with one unlinked
            // door and two subpanels, under a filter other than AllDoors, returns the two
            // subpanels but is hidden.
            if (!entitiesToAdd.OfType<IAccessControlEntityStatusDoor>().Any())
            {
                IsVisible = false;
            }

            return entitiesToAdd;
        }
    }
}
