/*
 * Tree node for one data store that shows the store's file name and, as children, camera and
 * text-source nodes. Three per-store catalog events are subscribed in the constructor and removed
 * in Dispose. An info change stores the new info and refreshes the name. Entity and text-source
 * changes first remove nodes by gid, then add nodes for the new items. Whether cameras and text
 * sources appear at construction depends on the view state's EntitiesToShow flags.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Linq.Expressions;
using System.Windows;
using System.IO;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;

    namespace GuiClr.SystemTree
{
    /// <summary>
    /// DataStoreNode
    /// </summary>
    public class DataStoreTreeNode : TreeNode
    {
        public DataStoreTreeNode(IViewState viewState, DataStoreGid id, INodeTreeFactory nodeFactory) : base (viewState, id, nodeFactory)
        {
            m_id = id;

            // Each event is indexed by this store's gid, so the handlers see only changes to this
            // store.
            GuiManager.Instance.SystemCatalog.DataStoreInfoChanged[m_id] += OnDataStoreInfoChanged_;
            GuiManager.Instance.SystemCatalog.DataStoreEntitiesChanged[m_id] += OnDataStoreEntitiesChanged_;
            GuiManager.Instance.SystemCatalog.DataStoreTextSourcesChanged[m_id] += OnDataStoreTextSourcesChanged_;

            NodeType = NodeType.DataStore;
            // The info can be null; Update_ then shows an empty name instead of failing.
            m_info = GuiManager.Instance.SystemCatalog.GetDataStore(m_id);

            // The checkbox is hidden only when the view has no hierarchical checkbox behaviour at
            // all.
            if (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None)
            {
                ShowCheckbox = false;
            }

            // The display name is set before any children are added.
            Update_();

            if (m_viewState.EntitiesToShow.HasFlag(EntityTypes.camera))
            {
                IEnumerable<IEntityInfo> entities = GuiManager.Instance.SystemCatalog.GetEntities(m_id);
                foreach (var entity in entities)
                {
                    AddNode_(new DeviceTreeNode(m_viewState, entity.Id, false, NodeFactory));
                }
            }
            
            if (m_viewState.EntitiesToShow.HasFlag(EntityTypes.textSource))
            {
                IEnumerable<TextSourceInfo> textsources = GuiManager.Instance.SystemCatalog.GetTextSources(m_id);
                foreach (var textsource in textsources)
                {
                    AddNode_(new TextSourceTreeNode(m_viewState, textsource.Id, NodeFactory));
                }
            }

        }

        public override void Dispose()
        {
            GuiManager.Instance.SystemCatalog.DataStoreInfoChanged[m_id] -= OnDataStoreInfoChanged_;
            GuiManager.Instance.SystemCatalog.DataStoreEntitiesChanged[m_id] -= OnDataStoreEntitiesChanged_;
            GuiManager.Instance.SystemCatalog.DataStoreTextSourcesChanged[m_id] -= OnDataStoreTextSourcesChanged_;
            base.Dispose();
        }

        protected override void OnMouseDoubleClick_()
        {
            // XOR with true flips the expanded state on each double click.
            IsExpanded ^= true;
        }
        
        private void OnDataStoreInfoChanged_(DataStoreInfo info)
        {
            m_info = info;
            Update_();
        }

        private void Update_()
        {
            if (m_info == null)
            {
                DisplayName = "";
            }
            else
            {
                try
                {
                    // Shows only the last path segment; for a path such as C:\data\store1 the name
                    // becomes store1.
                    DisplayName = Path.GetFileName(m_info.Path);
                }
                catch
                {
                    // Path.GetFileName can throw on a malformed path, and then the full path text
                    // is shown instead.
                    DisplayName = m_info.Path;
                }
            }
            // Every call leaves the node visible, even when the name is empty.
            IsVisible = true;
        }

        /// <summary>
        /// When entities in the datastore are changed, their corresponding nodes tree must be modified 
        /// </summary>
        /// <param name="addedEntities"></param>
        /// <param name="removedEntities"></param>
        private void OnDataStoreEntitiesChanged_(IEnumerable<IEntityInfo> addedEntities, IEnumerable<DeviceGid> removedEntities)
        {
            // Removals are matched by device gid and handled before additions.
            foreach (var removedEntity in removedEntities)
            {
                RemoveNode_(removedEntity);
            }

            if (m_viewState.EntitiesToShow.HasFlag(EntityTypes.camera))
            {
                foreach (var entity in addedEntities)
                {
                    // As in the constructor, added cameras appear only when EntitiesToShow
                    // includes cameras.
                    AddNode_(new DeviceTreeNode(m_viewState, entity.Id, false, NodeFactory));
                }
            }
        }

                /// <summary>
        /// When textsources in the datastore are changed, their corresponding nodes tree must be modified 
        /// </summary>
        /// <param name="addedTextSources"></param>
        /// <param name="removedTextSources"></param>
        private void OnDataStoreTextSourcesChanged_(IEnumerable<TextSourceInfo> addedTextSources, IEnumerable<TextSourceGid> removedTextSources)
        {
            // Text sources follow the same order: nodes are removed by gid first, then new nodes
            // are added.
            foreach (var removedTextSource in removedTextSources)
            {
                RemoveNode_(removedTextSource);
            }

            foreach (var textSource in addedTextSources)
            {
                AddNode_(new TextSourceTreeNode(m_viewState, textSource.Id, NodeFactory));
            }
        }

        private DataStoreGid m_id;
        /// <summary>
        /// Replaced by each info-change event and read only by Update_.
        /// </summary>
        private DataStoreInfo m_info;

}
}
