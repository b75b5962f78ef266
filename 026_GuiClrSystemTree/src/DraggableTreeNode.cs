/*
 * Tree node that is made draggable and visible when built, and works out what kind of item it
 * shows. When given only a Gid, it picks the type from the Gid's runtime type and, for device
 * Gids, from the system catalog. Root devices are classified by their root type or by a
 * dome-capable PTZ entity among their entities. Other devices are classified by their entity type,
 * and dome detection there depends on the PTZ's controlling camera. The second constructor skips
 * this lookup and uses the type it is given.
 */
using GuiClr.App;
using GuiClr.Utils;

namespace GuiClr.SystemTree
{
    public class DraggableTreeNode : TreeNode
    {
        //
        // member data
        private IEntityInfo m_entityInfo = null;
        /// <summary>
        /// Set only for root device Gids, and it may still be null if the catalog has no root for
        /// that Gid.
        /// </summary>
        private IRootInfo m_rootInfo = null;

        public DraggableTreeNode(IViewState viewState, Gid gid, INodeTreeFactory nodeFactory)
            : base(viewState, gid, nodeFactory)
        {
            IsDraggable = true;
            IsVisible = true;
            SetNodeType(gid);
        }

        public DraggableTreeNode(IViewState viewState, Gid gid, NodeType nodeType, INodeTreeFactory nodeFactory)
            : base(viewState, gid, nodeFactory)
        {
            IsDraggable = true;
            IsVisible = true;
            NodeType = nodeType;
        }

        private void SetNodeType(Gid gid)
        {
            // Invalid remains the result when the gid matches none of the checks below. It also
            // remains when a non-root device's entity is none of the four handled types.
            NodeType = NodeType.Invalid;

            // set NodeType based on gid
            if (gid is MapGid)
                NodeType = NodeType.Map;
            // These are separate ifs rather than else-ifs, so if a gid matched more than one type,
            // the last matching check would win.
            if (gid is WebLinkGid)
                NodeType = NodeType.WebLink;
            if (gid is SavedViewGid)
                NodeType = NodeType.SavedView;


            // handle DeviceGids
            if (gid is DeviceGid)
            {
                DeviceGid deviceGid = gid as DeviceGid;
                bool isDomeEntity = false;

                // determine dome first
                if (deviceGid.IsRoot)
                {
                    // A root device is resolved through the catalog's root list; the entities
                    // searched below are those filed under that root's Id.
                    m_rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
                    if (m_rootInfo != null)
                    {
                        // The root counts as a dome if any of its PTZ entities has the dome comm
                        // config or master PTZ control capability. The loop stops at the first
                        // such entity.
                        foreach (IEntityInfo entity in GuiManager.Instance.SystemCatalog.GetEntities(m_rootInfo.Id))
                        {
                            if (entity.EntityType == EntityInfoType.ptz)
                            {
                                EntityInfoPtz ptzInfo = entity as EntityInfoPtz;
                                if (ptzInfo != null)
                                {
                                    if (ptzInfo.Capabilities.HasFlag(PtzCaps.CAP_DOME_COMM_CONFIG) ||
                                        ptzInfo.Capabilities.HasFlag(PtzCaps.CAP_MASTER_PTZ_CONTROL))
                                    {
                                        isDomeEntity = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // now fill in rest of items by rootInfo
                    if (m_rootInfo != null && m_rootInfo.RootType == RootType.Encoder)
                    {
                        NodeType = NodeType.Encoder;
                    }
                    else if (m_rootInfo != null && m_rootInfo.RootType == RootType.IoBoard)
                    {
                            NodeType = NodeType.IoBoard;
                    }
                    else if (m_rootInfo != null && m_rootInfo.RootType == RootType.Speaker)
                    {
                        NodeType = NodeType.Speaker;
                    }
                    else if (isDomeEntity)
                    {
                        // This branch is reached only when the root type is not encoder, I/O board
                        // or speaker, or when the root is missing from the catalog.
                        NodeType = NodeType.Dome;
                    }
                    else
                    {
                        // A root missing from the catalog never enters the PTZ loop, so it always
                        // ends here as Camera.
                        NodeType = NodeType.Camera;
                    }
                }
                else
                {
                    // The entity is looked up by this device's own Gid, while PTZ entities are
                    // searched under its root device Gid.
                    m_entityInfo = GuiManager.Instance.SystemCatalog.GetEntity(deviceGid);

                    // ptz device?
                    foreach (IEntityInfo entity in GuiManager.Instance.SystemCatalog.GetEntities(deviceGid.ToRootDeviceGid))
                    {
                        if (entity.EntityType == EntityInfoType.ptz)
                        {
                            EntityInfoPtz ptzInfo = entity as EntityInfoPtz;
                            if (ptzInfo != null)
                            {
                                if (ptzInfo.Capabilities.HasFlag(PtzCaps.CAP_DOME_COMM_CONFIG) ||
                                    ptzInfo.Capabilities.HasFlag(PtzCaps.CAP_MASTER_PTZ_CONTROL))
                                {
                                    // A dome PTZ counts only when this entity is its controlling
                                    // camera. For example, with two cameras under one root and a
                                    // dome PTZ whose ControllingCameraId matches only the first,
                                    // only the first camera becomes Dome.
                                    if (m_entityInfo.Id == ptzInfo.ControllingCameraId)
                                    {
                                        isDomeEntity = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (m_entityInfo.EntityType == EntityInfoType.camera)
                    {
                        // Only camera entities use the dome result; the PTZ scan still runs for
                        // inputs, outputs and speakers but does not change them.
                        NodeType = isDomeEntity ? NodeType.Dome : NodeType.Camera;
                    }
                    else if (m_entityInfo.EntityType == EntityInfoType.digitalInput)
                    {
                        NodeType = NodeType.DigitalInput;
                    }
                    else if (m_entityInfo.EntityType == EntityInfoType.digitalOutput)
                    {
                        NodeType = NodeType.DigitalOutput;
                    }
                    else if (m_entityInfo.EntityType == EntityInfoType.speaker)
                    {
                        // Any other entity type keeps the Invalid set at the start.
                        NodeType = NodeType.Speaker;
                    }
                }
            }
        }    
    }
}
