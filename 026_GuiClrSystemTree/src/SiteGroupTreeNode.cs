/*
 * Shows a site group as a tree node and fills it with nodes for the group's site objects. The
 * constructor copies the group's name and expanded state and marks the node connected. It sets the
 * node type through a virtual hook and hides the checkbox when the view has no hierarchical
 * checkbox behaviour. When a group is given, it also computes visibility from permissions and
 * subscribes to the cluster-permission load so visibility can be checked again later.
 * LoadChildrenAsync builds the whole child subtree through the node factory on a pool thread, then
 * adds the top-level nodes on the caller's synchronization context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using GuiClr.Containers;
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.SystemTree
{
	////////////////////////////////////////////////////////////////////////////
	//
	// SiteGroupTreeNode class (a container of SiteGroupTreeNodes or 
	// StreamTreeNodes
	//
	////////////////////////////////////////////////////////////////////////////
	public class SiteGroupTreeNode : TreeNode, IFolderObject, IHierarchicalObject
	{
		///////////////////////////////////////////////////////////////////////
		//
		// constructor
		//
		///////////////////////////////////////////////////////////////////////
		public SiteGroupTreeNode( IViewState viewState, SiteObjectGroup siteGroup, INodeTreeFactory nodeFactory ) :
			base( viewState, siteGroup == null ? null : siteGroup.Id, nodeFactory )
		{
			// The group may be null: the base then gets a null id, and the name, expansion,
			// visibility and permission subscription steps are all skipped.
			m_siteObject	= siteGroup;
			if ( m_siteObject != null )
			{
				DisplayName			= m_siteObject.Name;
				IsExpanded			= m_siteObject.IsExpanded;
			}
			NodeState			= NodeState.Connected;
			// Virtual hook called from the constructor, so a derived override runs before the
			// derived constructor body does.
			LoadNodeType_();
			if ( m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None ) ShowCheckbox	= false;
			
			if ( m_siteObject != null )
			{
				// Visibility is computed from the permissions known now; the subscription below
				// lets it be recomputed once the permissions for this group's cluster arrive.
				UpdateVisibility_();
				GuiManager.Instance.PermissionsManager.ClusterPermissionsLoaded += CheckPermission_;
			}
		}

		///////////////////////////////////////////////////////////////////////
		//
		// public functions
		//
		///////////////////////////////////////////////////////////////////////
		public void AddNode( TreeNode node )
		{
			// Null nodes are ignored.
			if ( node != null ) AddNode_( node );
		}

		public async Task LoadChildrenAsync()
		{
			// Stays true while the subtree is built and its nodes are added.
			IsWorking			= true;
			
			// run on thread
			await Task.Run( () => CreateNodesRecursively_( m_siteObject ) ).ContinueWith( ( createdChildren )
				=>
				{
					// This continuation runs on the UI context if one was current when the load
					// started, otherwise on the current scheduler; reading Result rethrows any
					// failure from the pool thread as an AggregateException.
					foreach ( var node in createdChildren.Result )
						AddNode( node );
				}, CancellationToken.None, TaskContinuationOptions.None,
				SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current )
				.ConfigureAwait( true );

			IsWorking = false;
		}

		/// <summary>
		/// Returns only the direct children of siteObject, but each group child is already filled:
		/// for group A holding group B, which holds stream S, the call returns [B] with S inside B.
		/// A null input or a factory result of null adds nothing.
		/// </summary>
		List<TreeNode> CreateNodesRecursively_( SiteObject siteObject )
		{
			List<TreeNode> createdChildren = new List<TreeNode>();
			if ( siteObject == null ) return createdChildren;
			// OfType drops null children and children that are not SiteObjects.
			var children = siteObject.Children.OfType<SiteObject>();
			foreach ( var child in children )
			{
				TreeNode createdNode = NodeFactory.CreateSiteNodeFromSiteObject( child, m_viewState );
				if ( createdNode != null )
				{
					if (createdNode is SiteGroupTreeNode asNode)
					{
						SiteGroupTreeNode newGroup = asNode;
						foreach ( TreeNode childNode in CreateNodesRecursively_( child ) )
							newGroup.AddNode( childNode );
					}
					createdChildren.Add( createdNode );
				}
			}
			return createdChildren;
		}

		public override void Dispose()
		{
			if ( m_bIsDisposed ) return;
			// Detaches the permission handler so the manager no longer references this node; the
			// check covers a manager that is already gone.
			if ( GuiManager.Instance.PermissionsManager != null )
				GuiManager.Instance.PermissionsManager.ClusterPermissionsLoaded -= CheckPermission_;
		}

		///////////////////////////////////////////////////////////////////////
		//
		// protected functions
		//
		///////////////////////////////////////////////////////////////////////
		protected override void OnMouseDoubleClick_()
		{
			// A double-click toggles expansion.
			IsExpanded			= !IsExpanded;
		}

		///////////////////////////////////////////////////////////////////////
		//
		// public properties
		//
		///////////////////////////////////////////////////////////////////////
		public override string DisplayName
		{
			get => base.DisplayName;
			set
			{
				base.DisplayName		= value;
				// Renaming the node also renames the underlying site object.
				m_siteObject.Name		= value;
			}
		}

		public override bool AllowChildren => true;

		public SiteObjectGroup SiteObjectGroup
		{
			get => m_siteObject;
			private set
			{
				m_siteObject			= value;
				RaisePropertyChanged_( "SiteObject" );
			}
		}

		/// <summary>
		/// Null when Gid is null or is not a SiteGroupGid.
		/// </summary>
		public SiteGroupGid	SiteGroupId => Gid == null ? null : Gid as SiteGroupGid;
		/// <summary>
		/// This command and the ones below are created anew on each read.
		/// </summary>
		public AddToViewPanelCommand	AddToViewPanelCommand => new AddToViewPanelCommand( ClientRefObjectList, (string)EagleClr.Localization.GetString("SystemExplorerStreamAllDevices") );
		public CreateMapViewCommand		CreateMapViewCommand => new CreateMapViewCommand( SiteGroupId );
		public CreateWebLinkCommand		CreateWebLinkCommand => new CreateWebLinkCommand( SiteGroupId );
		public override ClientRefObject ClientRefObject => new ClientRefObject( Gid );

		///////////////////////////////////////////////////////////////////////
		//
		// protected functions
		//
		///////////////////////////////////////////////////////////////////////
		protected virtual void UpdateVisibility_()
		{
			// Visible when the view allows site group editing, or when the user holds the Common
			// privilege on this group.
			IsVisible				= m_viewState.SiteGroupEditable || GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.Common, m_siteObject.Id );
		}

		protected virtual void LoadNodeType_()
		{
			NodeType				= NodeType.SiteGroup;
		}

		///////////////////////////////////////////////////////////////////////
		//
		// private functions
		//
		///////////////////////////////////////////////////////////////////////
		void CheckPermission_( ClusterGid cluster )
		{
			// Ignores loads for other clusters; after the first matching load it detaches, so
			// later loads do not recompute visibility.
			if ( m_siteObject.Id.ToClusterGid == cluster )
			{
				UpdateVisibility_();
				GuiManager.Instance.PermissionsManager.ClusterPermissionsLoaded -= CheckPermission_;
			}
		}

		///////////////////////////////////////////////////////////////////////
		//
		// data members
		//
		///////////////////////////////////////////////////////////////////////
		protected	SiteObjectGroup		m_siteObject;
	}
}
