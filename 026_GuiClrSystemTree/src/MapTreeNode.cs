/*
 * Represents a map as a tree node. The constructor looks the map up in the system catalog, names
 * the node after it and sets visibility from the view's entity flags. It then subscribes to the
 * catalog's per-map change event, so later updates replace the cached map and rename the node.
 * Dispose removes that subscription. The edit, save-image and delete commands each forward the
 * node's map id to the app manager and are enabled only while the map is known and the user may
 * manage it.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using System.Windows.Forms.VisualStyles;

namespace GuiClr.SystemTree
{
   public class MapTreeNode : TreeNode
   {
      #region Construction and Destruction

      public MapTreeNode( IViewState viewState, MapGid mapId, INodeTreeFactory nodeFactory )
         : base( viewState, mapId, nodeFactory )
      {
         m_mapGid = mapId;
         // The catalog may return null here, so the display name stays at the value the base
         // constructor set.
         m_map = GuiManager.Instance.SystemCatalog.GetMap( m_mapGid );

         if ( m_map != null )
         {
            DisplayName = m_map.Name;
         }

         NodeType = NodeType.Map;
         NodeState = NodeState.Connected;

         // The map flag is read only at construction and is not re-evaluated when the map changes.
         IsVisible = m_viewState.EntitiesToShow.HasFlag( EntityTypes.map );

         // The event is indexed by map id, so this handler fires only for this map. The same
         // indexer must be used in Dispose to detach it.
         GuiManager.Instance.SystemCatalog.MapChanged[ m_mapGid ] += OnMapChanged_;
      }

      public override void Dispose()
      {
         // When the app manager or its catalog is already gone, this returns before unsubscribing
         // and before base Dispose.
         if ( GuiManager.Instance == null || GuiManager.Instance.SystemCatalog == null )
         {
            return;
         }

         GuiManager.Instance.SystemCatalog.MapChanged[ m_mapGid ] -= OnMapChanged_;

         base.Dispose();
      }

      #endregion

      #region Properties

      /// <summary>
      /// A new command is built on every read, so availability reflects the view-panels capability
      /// at the moment the menu is built.
      /// </summary>
      public AddToViewPanelCommand AddToViewPanelCommand {
         get {
            return new AddToViewPanelCommand( ClientRefObjectList )
            {
               Available = GuiManager.Instance.HasCap( AppCaps_t.ViewPanels )
            };
         }
      }

      /// <summary>
      /// The privilege is checked against this map's id, and a null cached map disables the command
      /// without consulting the permissions manager.
      /// </summary>
      public Command EditMapCommand {
         get {
            return new Command( Localization.GetString( "MapEditMenuText" ), OnEditMapCommand_, null )
            {
               Available =
                     m_map != null &&
                     GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.ManageMaps, m_map.Id )
            };
         }
      }

      public Command SaveMapImageCommand {
         get {
            return new Command( Localization.GetString( "MapSaveFileDialogTitle" ), OnSaveMapImageCommand_, null )
            {
               Available =
                     m_map != null &&
                     GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.ManageMaps, m_map.Id )
            };
         }
      }

      public Command DeleteMapCommand {
         get {
            return new Command( Localization.GetString( "MapDeleteMenuText" ), OnDeleteMapCommand_, null )
            {
               Available =
                     m_map != null &&
                     GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.ManageMaps, m_map.Id )
            };
         }
      }

      /// <summary>
      /// The reference is built from the base Gid, cast to a map id, rather than from the cached
      /// map, so it works even when the map lookup failed.
      /// </summary>
      public override ClientRefObject ClientRefObject {
         get {
            return new ClientRefObject( Gid as MapGid );
         }
      }
      #endregion

      #region Command Execution

      private void OnEditMapCommand_()
      {
         GuiManager.Instance.EditMap( Gid as MapGid );
      }

      private void OnSaveMapImageCommand_()
      {
         GuiManager.Instance.SaveMapImage( Gid as MapGid );
      }

      private void OnDeleteMapCommand_()
      {
         GuiManager.Instance.DeleteMap( Gid as MapGid );
      }
      #endregion

      /// <summary>
      /// A null update keeps the previous display name but still clears the cached map. That null
      /// map then disables the edit, save and delete commands.
      /// </summary>
      private void OnMapChanged_( MapInfo map )
      {
         m_map = map;

         if ( m_map != null )
         {
            DisplayName = m_map.Name;
         }
      }

      /// <summary>
      /// A double-click adds the map to a view panel only when the view state asks for that;
      /// otherwise it does nothing.
      /// </summary>
      protected override void OnMouseDoubleClick_()
      {
         if ( m_viewState.AddToPanelOnDoubleClick )
         {
            AddToViewPanelCommand.Execute( null );
         }
      }

      #region Member Variables

      private MapInfo m_map;
      private MapGid m_mapGid;
      #endregion
   }
}
