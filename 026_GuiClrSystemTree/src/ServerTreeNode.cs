/*
 * Shows a server as an expandable tree node whose children are device nodes for the server's
 * roots. The constructor reads the server info from the catalog and derives the name, state,
 * suffix and visibility from it. It also queues child creation and subscribes to per-server info
 * and root-list changes, which Dispose detaches. Children are created by view-state tasks in
 * chunks of 50. IsWorking stays true until the last chunk has run, and then the cached selection
 * is restored. Root-list changes remove device nodes whose root was dropped and queue the added
 * roots the same way.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.SystemTree
{
   public class ServerTreeNode : TreeNode
   {
      public ServerTreeNode( IViewState viewState, ServerGid serverId, INodeTreeFactory nodeFactory )
         : base( viewState, serverId, nodeFactory )
      {
         m_serverGid = serverId;
         m_serverInfo = GuiManager.Instance.SystemCatalog.GetServer( m_serverGid );

         NodeType = NodeType.Server;

         // Checkboxes are hidden only when the view uses no hierarchical checkbox behaviour;
         // otherwise the base setting is kept.
         if ( m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None )
         {
            ShowCheckbox = false;
         }

         UpdateServerInfo_();

         if ( m_serverInfo != null )
         {
            // The GetRoots call below may cause several tasks to be added, block user from clicking remove all
            IsWorking = true;
            // With unknown server info, no children are queued and IsWorking is never set here.
            AddChildNodes_( GuiManager.Instance.SystemCatalog.GetRoots( m_serverInfo.Id ) );
         }

         // Subscriptions use the server id rather than the info, so a node whose info arrives
         // later still receives updates.
         if ( m_serverGid != null )
         {
            GuiManager.Instance.SystemCatalog.ServerInfoChanged[ m_serverGid ] += OnServerInfoChanged_;
            GuiManager.Instance.SystemCatalog.RootInfoListChanged[ m_serverGid ] += OnRootInfoListChanged_;
         }
      }

      public override void Dispose()
      {
         if ( m_serverGid != null && GuiManager.Instance.SystemCatalog != null )
         {
            GuiManager.Instance.SystemCatalog.ServerInfoChanged[ m_serverGid ] -= OnServerInfoChanged_;
            GuiManager.Instance.SystemCatalog.RootInfoListChanged[ m_serverGid ] -= OnRootInfoListChanged_;
         }

         base.Dispose();
      }

      public IServerInfo ServerInfo {
         get {
            return m_serverInfo;
         }
         // The setter is private; the change handler writes the field directly and so skips the
         // property-changed and info-object notifications raised here.
         private set {
            m_serverInfo = value;
            UpdateServerInfo_();
            RaisePropertyChanged_( new[] { "ServerInfo" } );
            SendInfoObjectNotification_();
         }
      }

      public SetupPanelCommand PropertiesCommand {
         get {
            var cmd = new SetupPanelCommand
            {
               Available = false
            };

            // Waiting counts as usable, so the panel can be opened while the server initialises.
            // The privilege is checked at cluster scope through the server id's cluster id.
            bool available = ( NodeState == NodeState.Connected || NodeState == NodeState.Waiting ) &&
                              m_serverInfo != null &&
                              GuiManager.Instance.PermissionsManager.IsAllowed(
                                       Privilege.SetupServerGeneral,
                                       m_serverInfo.Id.ToClusterGid ) &&
                               GuiManager.Instance.HasCap( AppCaps_t.SetupPanel );

            cmd.Available = available;

            return cmd;
         }
      }

      public AddToViewPanelCommand ShowAllCommand {
         get {
            // Availability depends only on a cluster login. Null server info leaves the command
            // disabled.
            var cmd = new AddToViewPanelCommand( ClientRefObjectList, Localization.GetString( "SystemExplorerStreamAllDevices" ) );
            cmd.Available = false;

            if ( m_serverInfo != null )
            {
               cmd.Available = GuiManager.Instance.LoginManager.IsLoggedInToCluster( m_serverInfo.Id.ToClusterGid );
            }

            return cmd;
         }
      }

      public override ClientRefObject ClientRefObject {
         get {
            return new ClientRefObject( m_serverInfo.Id );
         }
      }

      protected override void OnMouseDoubleClick_()
      {
         // A double-click toggles expansion instead of opening anything.
         IsExpanded = !IsExpanded;
      }

      protected override bool StringMatch_( string searchStr )
      {
         if ( base.StringMatch_( searchStr ) )
         {
            return true;
         }

         // Only the first secure endpoint's host is searched; a server without one, or without
         // server info, matches on name alone.
         var endpoint = m_serverInfo?.SecureEndpoints.FirstOrDefault();

         return endpoint != null && endpoint.Host.IndexOf( searchStr, StringComparison.OrdinalIgnoreCase ) >= 0;
      }

      /// <summary>
      /// Computes the name, state, suffix and visibility in that order. With null info, only the
      /// fallback name, the Connected default when decorations are off, and the visibility are
      /// applied.
      /// </summary>
      private void UpdateServerInfo_()
      {
         if ( m_serverInfo != null )
         {
            DisplayName = m_serverInfo.Name;
         }
         else
         {
            DisplayName = mr_defaultDiplayName;
         }

         // This Connected value is overwritten below whenever server info exists, so it lasts only
         // for a node without info.
         if ( !m_viewState.ShowStatusDecorations )
         {
            NodeState = NodeState.Connected;
         }

         if ( m_serverInfo != null )
         {
            // Set the new status
            if ( m_serverInfo.IsIncompatible )
            {
               NodeState = NodeState.Incompatible;
            }
            else if ( m_serverInfo.IsInitializing )
            {
               NodeState = NodeState.Waiting;
            }
            else if ( m_serverInfo.IsNotPresent )
            {
               NodeState = NodeState.Disconnected;
            }
            else
            {
               NodeState = NodeState.Connected;
            }

            // Set suffix
            string newSuffix = "";
            if ( m_viewState.ShowStatusDecorations && m_serverInfo.IsRecovering )
            {
               newSuffix = Localization.GetString( "ServerStatusSuffixRecovering" );
            }
            // The suffix is reset to empty on every update, so a server that stops recovering
            // loses the recovering label.
            SetDisplayNameSuffix( newSuffix );
         }

         // Visibility is decided by the view state even for null info, so the view state controls
         // whether a placeholder server is shown.
         IsVisible = m_viewState.ShouldShowServer( m_serverInfo );
      }

      private void OnServerInfoChanged_( IServerInfo newServerInfo )
      {
         m_serverInfo = newServerInfo;
         UpdateServerInfo_();
      }

      private void OnRootInfoListChanged_( IEnumerable<IRootInfo> addedRoots, IEnumerable<DeviceGid> removedRoots )
      {
         // Intersect
         var rootIdSet = new HashSet<Gid>( removedRoots );
         // Matching nodes are collected first and removed afterwards, so Children is not changed
         // while it is being enumerated.
         var removedNodeIds = new List<Gid>();

         if ( removedRoots.Count() > 0 )
         {
            foreach ( TreeNode node in Children )
            {
               if ( node is DeviceTreeNode )
               {
                  var devGid = ( (DeviceTreeNode)node ).Gid as DeviceGid;
                  // A child is matched by its root device id. For example, a child whose root id
                  // is in the removed set goes, while unrelated children stay.
                  if ( rootIdSet.Contains( devGid.ToRootDeviceGid ) )
                  {
                     removedNodeIds.Add( devGid );
                  }
               }
            }

            foreach ( var gid in removedNodeIds )
            {
               RemoveNode_( gid );
            }
         }

         AddChildNodes_( addedRoots );
      }

      /// <summary>
      /// For example, 120 roots queue three tasks covering 0 to 49, 50 to 99 and 100 to 119, and
      /// only the third is flagged as last. With zero roots, no task is queued and the working
      /// state is cleared at once.
      /// </summary>
      private void AddChildNodes_( IEnumerable<IRootInfo> newDevices )
      {
         const int chunkSize = 50;
         var devicesCount = newDevices.Count();
         for ( int i = 0; i < devicesCount; i += chunkSize )
         {
            int start = i;
            int end = Math.Min( start + chunkSize, devicesCount );
            // Each slice is copied into its own list so that every queued lambda captures a fixed
            // set of roots instead of a lazy query over the source.
            var siteObjects = new List<IRootInfo>( newDevices.Skip( start ).Take( end - start ) );
            bool bIsLastOp = end == devicesCount;
            m_viewState.AddTask( () => DoCreatePartialChildNodes_( siteObjects, bIsLastOp ) );
         }

         if ( devicesCount == 0 )
         {
            IsWorking = false;
            LoadSelectionFromCache_();
         }
      }

      private void LoadSelectionFromCache_()
      {
         if ( m_viewState != null &&
               GuiManager.Instance.SelectionManager != null )
         {
            m_viewState.SelectedObject = GuiManager.Instance.SelectionManager.SelectedObject;
         }
      }

      private void DoCreatePartialChildNodes_( IEnumerable<IRootInfo> newDevices, bool bIsLastOp )
      {
         var isFiltered = m_viewState.IsFilteredOnDevices;
         foreach ( var device in newDevices )
         {
            // The condition amounts to: no device filter, or the device passes it.
            if ( ( isFiltered && m_viewState.IsFilteredOnDevice( device.Id ) ) || !isFiltered )
            {
               AddNode_( new DeviceTreeNode( m_viewState, device.Id, NodeFactory ) );
            }
         }

         if ( bIsLastOp )
         {
            IsWorking = false;
            LoadSelectionFromCache_();
         }
      }

      /// <summary>
      /// Fallback display name used while the server info is null.
      /// </summary>
      private static readonly string mr_defaultDiplayName = "NVR";

      IServerInfo m_serverInfo;
      ServerGid m_serverGid;
   }
}
