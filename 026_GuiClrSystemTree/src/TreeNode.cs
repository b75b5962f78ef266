/*
 * A view-model node for a WPF system tree. It holds a display name with optional suffixes, a
 * vector icon with a state overlay, and flags for visibility, selection, expansion, activity and a
 * tri-state checkbox, and it reports changes through property notifications and events. Children
 * added through AddNode_ or InsertNodeAt_ take on the parent's registration, and the parent
 * listens to their CheckChanged. OnChildCheckedChanged_ then recomputes the parent's state from
 * its visible children, so check changes bubble upward, while SetCheckedState pushes a state down
 * through the view state. ApplySiteViewChanges_ walks the tree to remove, add, move and rename
 * site nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.SystemTree.SiteViewCreation;

namespace GuiClr.SystemTree
{
	/// <summary>
	/// Children and m_viewState come from TreeNodeContainer, which receives the view state from the
	/// constructor below. Many members here read m_viewState directly.
	/// </summary>
	public class TreeNode : TreeNodeContainer, IComparable, IVisibleObject, IActionObject, IDragActionObject, IIsWorkingObject, IUserRemovable, IDraggable, ISelectable, IExpandable, IRefNodeContainer
	{
		/// <summary>
		/// Passes a null view state and a null factory. The main constructor then skips reading the
		/// view state, so the checkbox flag keeps its default of false and the context-menu flag
		/// keeps its default of true.
		/// </summary>
		public TreeNode()
		    : this(null, null)
		{
		}

		public TreeNode(IViewState viewState, INodeTreeFactory nodeFactory)
		    : this(viewState, null, nodeFactory)
		{
		}

		/// <summary>
		/// The Gid may be null. CompareTo then returns -1, and Gid-based lookups in a parent won't
		/// match this node.
		/// </summary>
		public TreeNode(IViewState viewState, Gid gid, INodeTreeFactory nodeFactory)
		    : base(viewState)
		{
		    m_gid = gid;
		    NodeFactory = nodeFactory;

		    if (m_viewState != null)
		    {
		        // Each node takes its checkbox and context-menu visibility once, at construction.
		        // Later changes to the view state need ShowCheckbox or HasContextMenu to be set
		        // again.
		        m_bShowCheckBox = m_viewState.ShowCheckBoxes;
		        m_bHasContextMenu = m_viewState.ShowContextMenus;
		    }

		    // Picks the icon for the current m_nodeType. A subclass that assigns NodeType later
		    // causes UpdateImage_ to run again.
		    UpdateImage_();

		    // Subscribes to an event on the shared settings manager. Dispose removes the handler,
		    // and until then the manager's event keeps a reference to this node.
		    GuiManager.Instance.ClientSettingsManager.ImagePreviewEnabledChanged += OnImagePreviewEnabledChanged_;
		}

		/// <summary>
		/// Base nodes never load asynchronously; subclasses that do override this.
		/// </summary>
		public virtual bool IsAsyncLoading
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Undoes the wiring made by the constructor and by InitializeNode_.
		/// </summary>
		public override void Dispose()
		{
		    var clientSettingsMgr = GuiManager.Instance?.ClientSettingsManager;

		    // When there is no GuiManager instance or settings manager, the method returns here,
		    // so the child handlers, base.Dispose and NodeFactory are left untouched.
		    if (clientSettingsMgr == null)
		    {
		        return;
		    }

		    clientSettingsMgr.ImagePreviewEnabledChanged -= OnImagePreviewEnabledChanged_;

		    // Detaches this node's OnChildCheckedChanged_ from each child, which reverses the
		    // subscription made in InitializeNode_.
		    var linkedNodes = Children.OfType<TreeNode>();
		    foreach (TreeNode n in linkedNodes)
		    {
		        n.CheckChanged -= OnChildCheckedChanged_;
		    }

		    base.Dispose();
		    // Cleared after base disposal. AddItems_ reads the factory with ?. so a disposed node
		    // creates no new site nodes.
		    NodeFactory = null;
		}

		/// <summary>
		/// Orders nodes by Gid. A non-TreeNode argument, or a null Gid on this node, gives -1
		/// without looking at the other node.
		/// </summary>
		public int CompareTo(object other)
		{
		    TreeNode otherNode = other as TreeNode;

		    if (otherNode == null || m_gid == null)
		    {
		        return -1;
		    }

		    return m_gid.CompareTo(otherNode.Gid);
		}

		/// <summary>
		/// Defaults to true through its field initializer and raises a change notification through
		/// SetValue_.
		/// </summary>
		public bool IsTreeNodeEnabled
		{
		    get
		    {
		        return m_isTreeNodeEnabled;
		    }
		    set
		    {
		        SetValue_(ref m_isTreeNodeEnabled, value, nameof(IsTreeNodeEnabled));
		    }
		}

		public void NotifyEditingFinished()
		{
		    FinishedEditing?.Invoke();
		}

		/// <summary>
		/// Only Add and Remove refresh HasVisibleChildren. Replace, Move and Reset leave it
		/// unannounced.
		/// </summary>
		protected override void OnChildrenCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
		{
		    if (e.Action == NotifyCollectionChangedAction.Add ||
		        e.Action == NotifyCollectionChangedAction.Remove)
		    {
		        RaisePropertyChanged_(nameof(HasVisibleChildren));
		    }
		}

		/// <summary>
		/// Performs the node action (e.g. double click).
		/// </summary>
		public void TakeAction()
		{
		    // Runs the double-click behaviour only when the view state allows it.
		    // MouseDoubleClickCommand applies the same check.
		    if (m_viewState.AllowMouseDoubleClickActions)
		    {
		        OnMouseDoubleClick_();
		    }
		}

		/// <summary>
		/// The base implementation has nothing to load and reports false.
		/// </summary>
		public virtual async Task<bool> LoadAsync()
		{
		    return false;
		}

		/// <summary>
		/// Hook for subclasses. It is reached only through TakeAction or MouseDoubleClickCommand,
		/// and only when double-click actions are allowed.
		/// </summary>
		protected virtual void OnMouseDoubleClick_()
		{
		}

		#region Properties

		public bool HasVisibleChildren
		{
		    get
		    {
		        // Casts each child directly, so every child must be a TreeNode here, whereas other
		        // members filter with OfType. The visibility of each child includes its own
		        // ShowIfEmpty rule.
		        return Children.Any(child => ((TreeNode) child).IsVisible);
		    }
		}

		/// <summary>
		/// Only a real change fires IsWorkingChanged, which receives the new value. No
		/// PropertyChanged is raised.
		/// </summary>
		public bool IsWorking
		{
		    get
		    {
		        return m_bIsWorking;
		    }
		    set
		    {
		        if (m_bIsWorking != value)
		        {
		            m_bIsWorking = value;
		            IsWorkingChanged?.Invoke(m_bIsWorking);
		        }
		    }
		}

		public event BoolHandler IsWorkingChanged;

		public bool SearchMatch(string searchString)
		{            
		    // A hidden node never matches. Otherwise StringMatch_ decides, and by default it
		    // searches the raw name without suffixes.
		    return IsVisible && StringMatch_(searchString);
		}

		/// <summary>
		/// Setting the same suffix again does nothing. Any other value, including null or empty,
		/// updates the suffix and refreshes DisplayName.
		/// </summary>
		public void SetDisplayNameSuffix(string suffix)
		{
		    if (m_nameSuffix == suffix)
		    {
		        return;
		    }

		    m_nameSuffix = suffix;
		    RaisePropertyChanged_(nameof(DisplayName));
		}

		public virtual bool IsUserRemovable
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Builds the text from the raw name, then the logical id, then the suffix, each in
		/// parentheses and skipped when empty. For example, name "Cam1", logical id "12" and suffix
		/// "offline" give "Cam1 (12) (offline)".
		/// </summary>
		public virtual string DisplayName
		{
		    get
		    {
		        var result = new System.Text.StringBuilder(m_displayName);
		        if (!string.IsNullOrEmpty(m_logicalIdSuffix))
		        {
		            result.AppendFormat(" ({0})", m_logicalIdSuffix);
		        }

		        if (!string.IsNullOrEmpty(m_nameSuffix))
		        {
		            result.AppendFormat(" ({0})", m_nameSuffix);
		        }

		        return result.ToString();
		    }
		    set
		    {
                // The setter compares only the raw name, so changing a suffix never goes through
                // here.
                if (m_displayName == value)
                {
                    return;
                }
                
                m_displayName = value;
		        // The subclass hook runs before bindings are told about the new name.
		        OnDisplayNameChanged_();
		        RaisePropertyChanged_(nameof(DisplayName));
		    }
		}
        
		/// <summary>
		/// String containing the logical id of this node.
		/// </summary>
		protected string LogicalIdSuffix
		{
		    get
		    {
		        return m_logicalIdSuffix;
		    }
		    set
		    {
		        if (m_logicalIdSuffix != value)
		        {
		            m_logicalIdSuffix = value;
                    RaisePropertyChanged_(nameof(DisplayName));
		        }
		    }
		}

		/// <summary>
		/// The raw name without suffixes, and the text StringMatch_ searches.
		/// </summary>
		public string Name
		{
		    get
		    {
		        return m_displayName;
		    }
		}

		public ImageSource Image
		{
		    get
		    {
		        return m_image;
		    }
		    private set
		    {
		        if (m_image != value)
		        {
		            m_image = value;
		            RaisePropertyChanged_("Image");
		        }
		    }
		}

		/// <summary>
		/// Compared by reference. Assigning an equal but separate DrawingGroup still raises a
		/// notification.
		/// </summary>
		public DrawingGroup VectorSource
		{
		    get
		    {
		        return m_vectorSource;
		    }
		    protected set
		    {
		        if (m_vectorSource != value)
		        {
		            m_vectorSource = value;
		            RaisePropertyChanged_("VectorSource");
		        }
		    }
		}

		/// <summary>
		/// Starts as the online icon colour from the field initializer. Only subclasses can change
		/// it.
		/// </summary>
		public Color IconPrimaryColor
		{
		    get
		    {
		        return m_iconPrimaryColor;
		    }
		    protected set
		    {
		        SetValue_(ref m_iconPrimaryColor, value, () => IconPrimaryColor);
		    }
		}

		public DrawingGroup VectorSourceOverlay
		{
		    get
		    {
		        return m_vectorSourceOverlay;
		    }
		    protected set
		    {
		        if (m_vectorSourceOverlay != value)
		        {
		            m_vectorSourceOverlay = value;
		            RaisePropertyChanged_("VectorSourceOverlay");
		        }
		    }
		}

		public Color OverlayPrimaryColor
		{
		    get
		    {
		        return m_overlayPrimaryColor;
		    }
		    protected set
		    {
		        SetValue_(ref m_overlayPrimaryColor, value, () => OverlayPrimaryColor);
		    }
		}

		/// <summary>
		/// A stored flag combined with an emptiness rule. Nodes start hidden because m_bIsVisible
		/// defaults to false.
		/// </summary>
		public virtual bool IsVisible
		{
		    get
		    {
		        // When ShowIfEmpty is false and there are no children, the node reads as hidden
		        // whatever the stored flag says. The base ShowIfEmpty returns true, so this case
		        // only arises in overrides.
		        if ((!ShowIfEmpty) && (Children.Count == 0))
		        {
		            return false;
		        }

		        return m_bIsVisible;
		    }
		    set
		    {
                // Compares against the stored flag rather than the computed getter, so a node
                // hidden by the empty rule can still be set visible.
                if (m_bIsVisible == value)
                {
                    return;
                }

		        // If we are trying to activate this node and its parent is not allowed to be activated, 
		        // then ignore the request.
		        //
		        DeviceGid gid = m_gid as DeviceGid;
		        // A device Gid is checked through its root device Gid, while any other Gid is
		        // checked as it is. A permission on the root device therefore covers the whole
		        // device.
		        Gid parentGid = (gid != null) ? gid.ToRootDeviceGid : m_gid;
		        // When showing is refused, the stored flag stays false and IsVisibleChanged still
		        // fires, with false.
		        if (value && m_viewState.IsAllowedToView(parentGid) == false)
		        {
		            m_bIsVisible = false;
		            IsVisibleChanged?.Invoke(IsVisible);
		        }
		        else
		        {
		            m_bIsVisible = value;

		            if (m_bIsVisible == false)
		            {
		                // An object has become invisible, so uncheck it visibly, but preserve its checked state
		                // so that if made visible it will still be checked.
		                //
		                if (IsChecked == true)
		                {
		                    SetCheckedState(value, true, true, false);
		                }
		            }

		            // Passes the computed IsVisible, which may differ from the value just stored
		            // when ShowIfEmpty hides an empty node.
		            IsVisibleChanged?.Invoke(IsVisible);
		        }
		    }
		}

		public event BoolHandler IsVisibleChanged;

		/// <summary>
		/// Stores the flag without any change notification, so bindings don't see updates.
		/// </summary>
		public virtual bool IsDraggable
		{
		    get
		    {
		        return m_bIsDraggable;
		    }
		    set
		    {
		        if (m_bIsDraggable != value)
		        {
		            m_bIsDraggable = value;
		        }
		    }
		}

		public bool IsSelectable
		{
		    get
		    {
		        return m_bIsSelectable;
		    }
		    set
		    {
                SetValue_(ref m_bIsSelectable, value, () => IsSelectable);
            }
		}

		/// <summary>
		/// Set this to true if this object should always be displayed in the system tree off-line with
		/// no child objects. Default is true.
		/// </summary>
		public virtual bool ShowIfEmpty
		{
		    get
		    {
		        return true;
		    }
		}

		/// <summary>
		/// Defaults to true through its field. The subclass hook runs before the notification.
		/// </summary>
		public bool IsExpanded
		{
		    get
		    {
		        return m_bIsExpanded;
		    }
		    set
		    {
		        if (m_bIsExpanded != value)
		        {
		            m_bIsExpanded = value;
		            OnIsExpandedChanged_();
		            RaisePropertyChanged_(nameof(IsExpanded));
		        }
		    }
		}

		public virtual bool IsVisuallyActive
		{
		    get
		    {
		        return m_bIsVisuallyActive;
		    }
		    set
		    {
                if (m_bIsVisuallyActive != value)
                {
                   m_bIsVisuallyActive = value;
                   RaisePropertyChanged_(nameof(IsVisuallyActive));
                }
            }
        }

		/// <summary>
		/// IsVisuallyActive follows only when the view state highlights active objects. Otherwise
		/// the visual flag keeps its previous value.
		/// </summary>
		public bool IsActive
		{
		    get
		    {
		        return m_bIsActive;
		    }
		    set
		    {
		        if (m_bIsActive != value)
		        {
		            if (m_viewState.HighlightActiveObjects)
		            {
		                IsVisuallyActive = value;
		            }
		            
		            m_bIsActive = value;
		            RaisePropertyChanged_(nameof(IsActive));
		        }
		    }
		}

		/// <summary>
		/// True is checked, false is unchecked and null is indeterminate. It is changed through
		/// SetCheckedState or by recomputation from the children.
		/// </summary>
		public bool? IsChecked
		{
		    get
		    {
		        return m_bIsChecked;
		    }
		}

		public event VoidHandler CheckChanged;

		public event VoidHandler InfoObjectChanged;

		/// <summary>
		/// Handlers receive this node and the Gid it had before the change.
		/// </summary>
		public event TreeNodeGidChangedHandler GidChanged;

		public bool ShowCheckbox
		{
		    get
		    {
		        return m_bShowCheckBox;
		    }
		    set
		    {
		        if (m_bShowCheckBox != value)
		        {
		            m_bShowCheckBox = value;
		            RaisePropertyChanged_(nameof(ShowCheckbox));
		        }
		    }
		}

		public bool HasContextMenu
		{
		    get
		    {
		        return m_bHasContextMenu;
		    }
		    protected set
		    {
		        if (m_bHasContextMenu != value)
		        {
		            m_bHasContextMenu = value;
		            RaisePropertyChanged_(nameof(HasContextMenu));
		        }
		    }
		}

		/// <summary>
		/// The Gid for this node.
		/// </summary>
		public Gid Gid
		{
		    get
		    {
		        return m_gid;
		    }
		    // Setting an equal Gid does nothing.
		    protected set
		    {
		        if (m_gid != value)
		        {
		            // If the node gid changes, and the node is currently registered, unregister and re-register the node with the new gid.
		            //
		            bool isRegistered = IsRegistered;
		            // Unregisters under the old Gid and registers again under the new one, so the
		            // view state never holds this node with a stale Gid. Because IsRegistered
		            // cascades, every child is also unregistered and registered again.
		            if (isRegistered)
		            {
		                IsRegistered = false;
		            }

		            Gid oldGid = m_gid;
		            m_gid = value;

		            if (isRegistered)
		            {
		                IsRegistered = true;
		            }

		            GidChanged?.Invoke(this, oldGid);
		        }
		    }
		}

		/// <summary>
		/// The type of this node.
		/// </summary>
		public NodeType NodeType
		{
		    get
		    {
		        return m_nodeType;
		    }
		    // Each new type picks a new icon. A type whose icon is null also clears the overlay.
		    protected set
		    {
		        if (m_nodeType != value)
		        {
		            m_nodeType = value;
		            UpdateImage_();
		        }
		    }
		}

		/// <summary>
		/// The state of this node (e.g. whether or not it is connected)
		/// </summary>
		public NodeState NodeState
		{
		    get
		    {
		        return m_nodeState;
		    }
		    // The overlay is refreshed only on a state change. If NodeType is set after NodeState
		    // and the icon was null when the state changed, no overlay is drawn until the state
		    // changes again.
		    protected set
		    {
		        if (m_nodeState != value)
		        {
		            m_nodeState = value;
		            UpdateOverlayIcon_();
		        }
		    }
		}

		/// <summary>
		/// Every read creates a new command instance bound to this node and view state.
		/// </summary>
		public UserCheckedCommand UserCheckedCommand
		{
		    get
		    {
		        return new UserCheckedCommand(this, m_viewState);
		    }
		}

		public AddToFavouritesCommand AddToFavouritesCommand
		{
		    get
		    {
		        return new AddToFavouritesCommand(this);
		    }
		}

		public Command MouseDoubleClickCommand
		{
		    get
		    {
		        return new Command(() =>
		        {
		            if (m_viewState.AllowMouseDoubleClickActions)
		            {
		                OnMouseDoubleClick_();
		            }
		        });
		    }
		}

		/// <summary>
		/// Wraps StartDrag_, which expects the command parameter to be mouse event args.
		/// </summary>
		public Command DragCommand
		{
		    get
		    {
		        return new Command(null, StartDrag_, null);
		    }
		}

		#endregion Properties

		/// <summary>
		/// Returns the TreeNode's name string suitable for display.
		/// </summary>
		/// <returns>
		/// The node's DisplayName.
		/// </returns>
		public override string ToString()
		{
		    return DisplayName;
		}

		/// <summary>
		/// Returns the ClientRefObject for this node, or null if this type of node not supported.
		/// </summary>
		public virtual ClientRefObject ClientRefObject
		{
		    get
		    {
		        return null;
		    }
		}

		/// <summary>
		/// Returns a ClientRefObjects list representing this node (null if node task is not supported).
		/// </summary>
		public ClientRefObjects ClientRefObjectList
		{
		    get
		    {
		        ClientRefObjects cro = new ClientRefObjects();

		        ClientRefObject curNode = ClientRefObject;
		        if (curNode == null)
		        {
		            return null;
		        }
		        cro.objects.Add(curNode);

		        AddChildrenRefs_(this, ref cro.objects);

		        return cro;
		    }
		}

		/// <summary>
		/// Registration cascades to every TreeNode descendant. Each child's setter acts only when
		/// its value differs, so a mixed subtree is brought to one state.
		/// </summary>
		public bool IsRegistered
		{
		    get
		    {
		        return m_bIsRegistered;
		    }
		    set
		    {
		        if (m_bIsRegistered != value)
		        {
		            m_bIsRegistered = value;

		            if (m_bIsRegistered)
		            {
		                m_viewState.RegisterNode(this);
		            }
		            else
		            {
		                m_viewState.UnregisterNode(this);
		            }

		            var linkedNodes = Children.OfType<TreeNode>();
		            foreach (TreeNode n in linkedNodes)
		            {
		                n.IsRegistered = m_bIsRegistered;
		            }
		        }
		    }
		}

		public virtual bool CanShowImagePreview
		{
		    get
		    {
		        return false;
		    }
		}

		public bool IsShowImagePreviewEnabled
		{
		    get
		    {
		        return m_bIsShowImagePreviewEnabled;
		    }
		    set
		    {
                SetValue_(ref m_bIsShowImagePreviewEnabled, value, () => IsShowImagePreviewEnabled);
            }
		}

		/// <summary>
		/// Factory object used to create child nodes in the tree.
		/// </summary>
		public INodeTreeFactory NodeFactory { get; private set; }

		protected virtual void OnDisplayNameChanged_()
		{
		}

		protected virtual void OnIsExpandedChanged_()
		{
		}

		protected virtual void OnImagePreviewEnabledChanged_()
		{
		}

		/// <summary>
		/// The base container adds the node first, so the child is already among Children when
		/// InitializeNode_ may recompute this node's check state.
		/// </summary>
		protected override void AddNode_(TreeNode node)
		{            
		    base.AddNode_(node);
		    InitializeNode_(node);
		}

		/// <summary>
		/// Connects a new child to this parent, for both the append and the insert paths.
		/// </summary>
		private void InitializeNode_(TreeNode node)
		{
		    // A child added under a registered parent registers itself and its own subtree.
		    node.IsRegistered = IsRegistered;

		    // A checked or indeterminate child affects this node's state. The recomputation is
		    // queued on the view state rather than run at once.
		    if (m_viewState.ShowCheckBoxes && node.IsChecked != false)
		    {
		        m_viewState.AddTask(OnChildCheckedChanged_);
		    }

		    node.CheckChanged += OnChildCheckedChanged_;

		    // A fully checked parent checks the new child and its subtree, without syncing back
		    // upward. With SyncChildrenOnly this is skipped. A hidden child ignores the call,
		    // because SetCheckedState returns early for hidden nodes.
		    if (m_viewState.ShowCheckBoxes && IsChecked == true &&
		        m_viewState.HierarchicalCheckboxBehaviour != HierarchicalCheckboxBehaviours.SyncChildrenOnly)
		    {
		        node.SetCheckedState(true, false, true, false);
		    }
		}

		/// <summary>
		/// Detaches the check handler from the first child with a matching Gid before the base
		/// removes it.
		/// </summary>
		protected override void RemoveNode_(Gid id)
		{
		    foreach (TreeNode n in Children)
		    {
		        if (n.Gid == id)
		        {
		            n.CheckChanged -= OnChildCheckedChanged_;
		            break;
		        }
		    }

		    base.RemoveNode_(id);
		}

		#region methods for updating for site view changes
		protected void SendInfoObjectNotification_()
		{
		    InfoObjectChanged?.Invoke();
		}

		/// <summary>
		/// With a null parent, the filter picks items that have no parent, meaning top-level sites.
		/// Otherwise it picks items whose parent SiteObject id equals this node's Gid.
		/// </summary>
		private Func<SiteViewChange, bool> GetChangesForMyChildren_(TreeNode parent)
		{
		    if (parent == null)
		    {
		        return change => change.Item?.Parent == null;
		    }

		    return change =>
		    {
		        var changeParentGid = change.Item?.Parent as SiteObject;
		        return changeParentGid?.Id == Gid;
		    };
		}

		/// <summary>
		/// Returns true when at least one node was created. When changes or its AddedItems is null,
		/// it returns false.
		/// </summary>
		private async Task<bool> AddItems_(SiteViewChanges changes, TreeNode parent)
		{
		    bool didChange = false;

		    if (changes?.AddedItems == null)
		    {
		        return didChange;
		    }

		    var addedSites =
		        changes.AddedItems.Where(GetChangesForMyChildren_(parent));

		    foreach (SiteViewChange change in addedSites)
		    {
		        // The factory may return null for an item, and that change is then skipped.
		        TreeNode addedNode = NodeFactory?.CreateSiteNodeFromSiteObject(change.Item, m_viewState);

		        if (addedNode != null)
		        {
		            // Inserting goes through InsertNodeAt_, so the node is registered and wired
		            // for check changes before any loading.
		            InsertNodeAt_(addedNode, change.Index);
		            if (addedNode is SiteGroupTreeNode && 
		                addedNode is SiteGroupTreeNode asSiteGroup)
		            {
		                // A new site group loads its own contents here, because
		                // ApplySiteViewChanges_ doesn't recurse into nodes it has just added.
		                await asSiteGroup.LoadChildrenAsync();
		            }

		            didChange = true;
		        }
		    }
		    return didChange;
		}

		/// <summary>
		/// Reports true as soon as any matching removal exists, whether or not a child with that id
		/// was present.
		/// </summary>
		private bool RemoveItems_(SiteViewChanges changes, TreeNode parent)
		{
		    bool wasRemoved = false;
		    var removedItems =
		            changes.RemovedItems.Where(GetChangesForMyChildren_(parent));

		    foreach (SiteViewChange removed in removedItems)
		    {
		        wasRemoved = true;
		        RemoveNode_(removed.Item.Id);
		    }
		    return wasRemoved;
		}

		/// <summary>
		/// Applied in ascending target index, so lower positions are settled before higher ones.
		/// </summary>
		private void MoveItems_(SiteViewChanges changes, TreeNode parent)
		{
		    var movedItems =
		         changes.MovedItems.Where(GetChangesForMyChildren_(parent)).OrderBy(change => change.Index).ToList();

		    foreach (SiteViewChange movedItem in movedItems)
		    {
		        TreeNode node = Children.OfType<TreeNode>().ToList().FirstOrDefault(item => item.Gid == movedItem.Item.Id);
		        MoveNodeToIndex_(node, movedItem.Index);
		    }
		}

		/// <summary>
		/// Updates the display name of the any item that matches the new change input
		/// </summary>
		private void UpdateItems_(SiteViewChanges changes, TreeNode parent)
		{
		    var updatedItems =
		           changes.UpdatedItems.Where(GetChangesForMyChildren_(parent)).ToList();

		    foreach (SiteViewChange updateItem in updatedItems)
		    {
		        TreeNode itemToUpdate = Children.OfType<TreeNode>().ToList().FirstOrDefault(item => item.Gid == updateItem.Item.Id);
		        if (itemToUpdate != null)
		        {
		            itemToUpdate.DisplayName = updateItem.Item.Name;
		        }
		    }
		}

		/// <summary>
		/// Apply Changes supplied to the site node tree
		/// </summary>
		protected async Task ApplySiteViewChanges_(SiteViewChanges changes, TreeNode parent)
		{
		    // Remove any removed nodes
		    bool wasRemoved = RemoveItems_(changes, parent);

		    // Propagate to any existing children first
		    foreach (TreeNode n in Children.OfType<TreeNode>().ToList())
		    {
		        // Iterates over a snapshot, because a child's own pass can change the collections
		        // being walked. Passing this as the parent makes the child's filters look for
		        // items parented to that child.
		        await n.ApplySiteViewChanges_(changes, this);
		    }

		    // The add any new children
		    bool wasAdded = await AddItems_(changes, parent);

		    // move things
		    MoveItems_(changes, parent);

		    // update things
		    UpdateItems_(changes, parent);

		    // The Children notification goes through the dispatcher and only follows an add or a
		    // remove. Moves and renames don't raise it.
		    if (wasAdded || wasRemoved)
		    {
		        DispatcherService.ExecuteWithDispatcher(() =>
		            RaisePropertyChanged_(nameof(Children)));
		    }
		}
		#endregion //site view update

		/// <summary>
		/// Mirrors AddNode_: the base inserts at the index first, then the child is wired.
		/// </summary>
		protected override void InsertNodeAt_(TreeNode node, int index)
		{
		    base.InsertNodeAt_(node, index);
		    InitializeNode_(node);
		}

		/// <summary>
		/// A case-insensitive ordinal substring test on the raw name. For example, "cam" matches
		/// "Front Camera", and an empty search string matches every name.
		/// </summary>
		protected virtual bool StringMatch_(string searchStr)
		{
		    return m_displayName.IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>
		/// Hidden children are skipped together with their whole subtree.
		/// </summary>
		private void AddChildrenRefs_(TreeNode node, ref List<ClientRefObject> children)
		{
		    if (node == null)
		    {
		        return;
		    }

		    foreach (TreeNode child in node.Children)
		    {
		        if (!child.IsVisible)
		        {
		            continue;
		        }

		        if (child.IsVisible || (child.Gid != null && child.Gid.Type == GidType.None))
		        {
		            var cro = child.ClientRefObject;
		            if (cro != null)
		            {
		                children.Add(cro);
		            }

		            // Recursion continues even when a child has no reference of its own, so its
		            // visible descendants can still be listed.
		            AddChildrenRefs_(child, ref children);
		        }
		    }
		}

		/// <summary>
		/// Recomputes this node's state from its visible children. With no hierarchical behaviour
		/// it returns at once.
		/// </summary>
		private void OnChildCheckedChanged_()
		{
		    if (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None)
		    {
		        return;
		    }

		    int nNumChecked = 0;
		    int nNumIndetString = 0;
		    int nNumObjects = 0;

		    foreach (TreeNode child in Children.OfType<TreeNode>())
		    {
		        if (!child.IsVisible)
		        {
		            continue;
		        }

		        if (child.IsChecked == true)
		        {
		            nNumChecked++;
		        }
		        else if (child.IsChecked == null)
		        {
		            nNumIndetString++;
		        }

		        nNumObjects++;
		    }

		    // For example, three visible children with two checked and one unchecked make the node
		    // indeterminate, or checked under SyncChildrenOnly. With no visible children, 0 equals
		    // 0, so the node becomes checked.
		    if (nNumChecked == nNumObjects)
		    {
		        m_bIsChecked = true;
		        m_viewState.CheckObject(this);
		    }
		    else if (nNumIndetString > 0 || nNumChecked > 0)
		    {
		        if (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.SyncChildrenOnly)
		        {
		            m_bIsChecked = true;
		            m_viewState.CheckObject(this);
		        }
		        else
		        {
		            m_bIsChecked = null;
		            m_viewState.UncheckObject(this);
		        }
		    }
		    else
		    {
		        // Reached only when no visible child is checked or indeterminate.
		        m_bIsChecked = false;
		        m_viewState.UncheckObject(this);
		    }

		    // The field is written directly, so this notification and the event below stand in for
		    // SetCheckedState's bookkeeping. The event then makes the grandparent recompute, and
		    // so on up the tree.
		    RaisePropertyChanged_(nameof(IsChecked));

		    CheckChanged?.Invoke();
		}

		/// <summary>
		/// Maps each node type to its shared icon. Unlisted types get no icon.
		/// </summary>
		protected virtual void UpdateImage_()
		{
		    switch (m_nodeType)
		    {
		        case NodeType.Cluster:
		            VectorSource = ms_imageCluster;
		            break;
		        case NodeType.Server:
		            VectorSource = ms_imageServer;
		            break;
		        case NodeType.Camera:
		            VectorSource = ms_imageCamera;
		            break;
		        case NodeType.Encoder:
		            VectorSource = ms_imageEncoder;
		            break;
		        case NodeType.Dome:
		            VectorSource = ms_imageDome;
		            break;
		        case NodeType.SiteGroup:
		            VectorSource = ms_imageSite;
		            break;
		        case NodeType.Map:
		            VectorSource = ms_imageMaps;
		            break;
		        case NodeType.WebLink:
		            VectorSource = ms_imageWebPage;
		            break;
		        case NodeType.SavedView:
		            VectorSource = ms_imageSavedView;
		            break;
		        case NodeType.Monitor:
		            VectorSource = ms_imageMonitor;
		            break;
		        case NodeType.DigitalInput:
		            VectorSource = ms_imageDigitalInput;
		            break;
		        case NodeType.DigitalOutput:
		            VectorSource = ms_imageDigitalOutput;
		            break;
		        case NodeType.TextSource:
		            VectorSource = ms_imagePos;
		            break;
		        case NodeType.Speaker:
		            VectorSource = ms_imageSpeaker;
		            break;
		        case NodeType.IoBoard:
		            VectorSource = ms_imageIoBoard;
		            break;
                case NodeType.AnalyticChannel:
                    VectorSource = ms_imageAnalyticChannel;
                    break;
		        case NodeType.Invalid:
		            VectorSource = ms_imageError;
		            break;
		        case NodeType.AccessControlRoot:
		            VectorSource = ms_imageAccessControlRoot;
		            break;
		        case NodeType.AccessControlDoor:
		            VectorSource = ms_imageAccessControlDoor;
		            break;
                case NodeType.PresenceDetector:
                    VectorSource = ms_imagePresenceDetector;
                    break;
                case NodeType.AccessControlInput:
		            VectorSource = ms_imageAccessControlInput;
		            break;
		        case NodeType.AccessControlPanel:
		            VectorSource = ms_imageAccessControlPanel;
		            break;
		        case NodeType.AccessControlSubpanel:
		            VectorSource = ms_imageAccessControlSubpanel;
		            break;
		        case NodeType.MapBuilding:
                    VectorSource = ms_imageMapBuilding;
		            break;
		        case NodeType.MapLevel:
		            VectorSource = ms_imageMapLevel;
		            break;
		        case NodeType.MapOutdoor:
		            VectorSource = ms_imageMapOutdoor;
		            break;
		        case NodeType.MapNonLocated:
		            VectorSource = ms_imageMapNonLocated;
		            break;
		        default:
		            VectorSource = null;
		            break;
		    }

		    // Without a base icon the overlay is removed. Types whose shared icon is null, such as
		    // MapBuilding, DigitalInput and DigitalOutput, end here as well.
		    if (VectorSource == null)
		    {
		        VectorSourceOverlay = null;
		    }
		}

		/// <summary>
		/// Sets the overlay colour and the overlay icon from the node state, in two separate
		/// switches.
		/// </summary>
		protected void UpdateOverlayIcon_()
		{
		    // No overlay is applied without a base icon. This leaves any previous overlay and
		    // colour as they were.
		    if (VectorSource == null)
		    {
		        return;
		    }

		    // For example, Disconnected gives the alert colour with the disconnected icon, and
		    // Waiting gives the highlight colour with the wait icon. Any state not listed gets the
		    // default colour and no overlay.
		    switch (m_nodeState)
		    {
		        case NodeState.Disconnected:
		        case NodeState.Incompatible:
		        case NodeState.Unknown:
		            OverlayPrimaryColor = ms_overlayColourAlert;
		            break;
		        case NodeState.RecordedData:
		        case NodeState.LoggedOut:
		        case NodeState.Waiting:
		            OverlayPrimaryColor = ms_overlayColourHighlight;
		            break;
		        default:
		            OverlayPrimaryColor = default(Color);
		            break;
		    }

		    switch (m_nodeState)
		    {
		        case NodeState.Unknown:
		            VectorSourceOverlay = ms_iconUnknown;
		            break;
		        case NodeState.Disconnected:
		            VectorSourceOverlay = ms_iconDisconnected;
		            break;
		        case NodeState.RecordedData:
		            VectorSourceOverlay = ms_iconRecordedDataOnly;
		            break;
		        case NodeState.LoggedOut:
		            VectorSourceOverlay = ms_iconLock;
		            break;
		        case NodeState.Waiting:
		            VectorSourceOverlay = ms_iconWait;
		            break;
		        case NodeState.Incompatible:
		            VectorSourceOverlay = ms_iconIncompatible;
		            break;
		        default:
		            VectorSourceOverlay = null;
		            break;
		    }
		}

		/// <summary>
		/// Set this node to be checked/unchecked/indeterminate based on the value.
		/// </summary>
		/// <param name="value">True - Checked, false - Unchecked, null - Indeterminate</param>
		/// <param name="bSyncParent">True if the parent state should be synced with this node, False otherwise.</param>
		/// <param name="bSyncChildren">True if the children state should be synced with this node, False otherwise.</param>
		/// <param name="bSetByUser">True if the operation came from the UI means this is a manual change done by the user, false otherwise. Default:false</param>
		public void SetCheckedState(bool? value, bool bSyncParent, bool bSyncChildren, bool bSetByUser = false)
		{
		    // A hidden node, disabled checkboxes or an unchanged state make the call a no-op, with
		    // no notifications.
		    if (!m_bIsVisible || !m_viewState.ShowCheckBoxes || (m_bIsChecked == value))
		    {
		        return;
		    }

		    bool? bNewCheckedState = false;

		    // Requesting indeterminate on a checked node unchecks it, and requesting unchecked on
		    // an indeterminate node checks it. For example, current null with value false gives
		    // true.
		    if (!value.HasValue && m_bIsChecked == true)
		    {
		        bNewCheckedState = false;
		    }
		    else if (value == false && !m_bIsChecked.HasValue)
		    {
		        bNewCheckedState = true;
		    }
		    else
		    {
		        bNewCheckedState = value;
		    }

		    m_bIsChecked = bNewCheckedState;

		    // The view state treats indeterminate as unchecked.
		    if (m_bIsChecked == false || m_bIsChecked == null)
		    {
		        m_viewState.UncheckObject(this, bSetByUser);
		    }
		    else
		    {
		        m_viewState.CheckObject(this, bSetByUser);
		    }

		    if (m_viewState.HierarchicalCheckboxBehaviour != HierarchicalCheckboxBehaviours.None)
		    {
		        // With SyncParentAndChildren the parent is told about every change. With
		        // SyncChildrenOnly it is told only when this node ends up checked.
		        if (bSyncParent &&
		            (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.SyncParentAndChildren ||
		                (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.SyncChildrenOnly && m_bIsChecked == true)) &&
		            CheckChanged != null)
		        {
		            CheckChanged();
		        }

		        if (bSyncChildren)
		        {
		            SetChildrenCheckState_(Children, m_bIsChecked, bSetByUser);
		        }
		    }

		    RaisePropertyChanged_(nameof(IsChecked));
		}

		/// <summary>
		/// Collects the Gids of the visible TreeNodes that LinqHelper.Traverse yields from the
		/// children, following each item's Children, and passes them to the view state in one call.
		/// This method itself doesn't change the children's IsChecked fields.
		/// </summary>
		private void SetChildrenCheckState_(IList<IHierarchicalObject> children, bool? state, bool bSetByUser)
		{
		    List<Gid> gids = LinqHelper.Traverse(children, arg => arg.Children).OfType<TreeNode>().Where(item => item.IsVisible).Select(item => item.Gid).ToList();

		    m_viewState.SetCheckedObjects(gids, state.Value, bSetByUser);
		}
		#region Drag and drop

		/// <summary>
		/// Attempt to drag and drop icon/object on mouse event
		/// </summary>
		public void DragAction(object obj)
		{
		    StartDrag_(obj);
		}

		/// <summary>
		/// Starts a WPF copy-or-move drag carrying this node's reference list.
		/// </summary>
		protected virtual void StartDrag_(object mouseEventArgs)
		{
		    // Dragging depends on the view state flag here.
		    if (!m_viewState.ItemsDraggable)
		    {
		        return;
		    }

            // The parameter must be mouse event args, because its Source becomes the drag source.
            if(!(mouseEventArgs is MouseEventArgs))
            {
                return;
            }

            var args = mouseEventArgs as MouseEventArgs;

		    ClientRefObjects refs = ClientRefObjectList;

		    if (refs != null)
		    {
		        try
		        {
		            // DoDragDrop blocks until the drop completes. Any exception it throws is
		            // swallowed, so a failed drag leaves the tree unchanged.
		            DragDrop.DoDragDrop(args.Source as DependencyObject, refs, DragDropEffects.Copy | DragDropEffects.Move);
		        }
		        catch (Exception)
		        {
		        }
		    }
		}

		public event VoidHandler FinishedEditing;
		#endregion

		#region Member data

		private readonly Command m_dragInitCommand;
		private Gid m_gid;
		protected NodeType m_nodeType;
		private bool m_bIsActive;
		private bool m_bIsVisuallyActive;
		private bool m_bShowCheckBox;
		private ImageSource m_image;
		private ImageSource m_imageOverlay;
		private DrawingGroup m_vectorSource;
		private DrawingGroup m_vectorSourceOverlay;
		private Color m_overlayPrimaryColor;
		/// <summary>
		/// False by default, so a node is hidden, and ignored by SetCheckedState, until it is made
		/// visible.
		/// </summary>
		private bool m_bIsVisible;
		private bool m_bIsWorking;
		private bool m_bIsShowImagePreviewEnabled;
		private readonly Command m_mouseDoubleClickCommand;
		protected const int k_batchProcessingNodeSize = 50;
		private bool m_bIsRegistered;
		private bool m_isTreeNodeEnabled = true;
		/// <summary>
		/// Starts as Unknown. The overlay is applied only when NodeState changes, so this initial
		/// value alone draws no overlay.
		/// </summary>
		private NodeState m_nodeState = NodeState.Unknown;
		private bool? m_bIsChecked = false;
		/// <summary>
		/// Shown until the display name is assigned.
		/// </summary>
		private string m_displayName = mr_defaultDiplayName;
		private string m_nameSuffix = "";
		private string m_logicalIdSuffix = "";
		private Color m_iconPrimaryColor = ms_iconColourOnline;
		private bool m_bIsDraggable = true;
		private bool m_bIsSelectable = true;
		private bool m_bIsExpanded = true;
		private bool m_bHasContextMenu = true;

		private static readonly string mr_defaultDiplayName = "TreeNode_Name";

		/// <summary>
		/// Shared icons are loaded once, when the type is first initialized, by resource key. A key
		/// with no matching resource leaves that node type without an icon.
		/// </summary>
		private static readonly System.Windows.Media.DrawingGroup ms_imageCluster = ResourceLoader.GetSvgSource("SvgIconsSystemTreeCluster");
		private static readonly System.Windows.Media.DrawingGroup ms_imageServer = ResourceLoader.GetSvgSource("SvgIconsSystemTreeServer");
		private static readonly System.Windows.Media.DrawingGroup ms_imageCamera = ResourceLoader.GetSvgSource("SvgIconsSystemTreeCamera");
		private static readonly System.Windows.Media.DrawingGroup ms_imageEncoder = ResourceLoader.GetSvgSource("SvgIconsSystemTreeEncoder");
		private static readonly System.Windows.Media.DrawingGroup ms_imageSpeaker = ResourceLoader.GetSvgSource("SvgIconsSystemTreeSpeaker");
		private static readonly System.Windows.Media.DrawingGroup ms_imageDome = ResourceLoader.GetSvgSource("SvgIconsSystemTreeDomeCamera");
		private static readonly System.Windows.Media.DrawingGroup ms_imageSite = ResourceLoader.GetSvgSource("SvgIconsSystemTreeSite");
		private static readonly System.Windows.Media.DrawingGroup ms_imageMaps = ResourceLoader.GetSvgSource("SvgIconsSystemTreeMaps");
		private static readonly System.Windows.Media.DrawingGroup ms_imageWebPage = ResourceLoader.GetSvgSource("SvgIconsSystemTreeWebpage");
		private static readonly System.Windows.Media.DrawingGroup ms_imageSavedView = ResourceLoader.GetSvgSource("SvgIconsSystemTreeSavedView");
		private static readonly System.Windows.Media.DrawingGroup ms_imageMonitor = ResourceLoader.GetSvgSource("SvgIconsSystemTreeMonitor");
		private static readonly System.Windows.Media.DrawingGroup ms_imagePos = ResourceLoader.GetSvgSource("SvgIconsSystemTreePos");
		private static readonly System.Windows.Media.DrawingGroup ms_imageError = ResourceLoader.GetSvgSource("SvgIconsSystemTreeError");
		private static readonly System.Windows.Media.DrawingGroup ms_imageIoBoard = ResourceLoader.GetSvgSource("SvgIconsSystemTreeIoBoard");
		private static readonly System.Windows.Media.DrawingGroup ms_imageAccessControlRoot = ResourceLoader.GetSvgSource("SvgIconsSystemTreeAccessControlServer");
		private static readonly System.Windows.Media.DrawingGroup ms_imageAccessControlDoor = ResourceLoader.GetSvgSource("SvgIconsSystemTreeDoor");
		private static readonly System.Windows.Media.DrawingGroup ms_imageAccessControlInput = ResourceLoader.GetSvgSource("SvgIconsSystemTreeAccessControlInput");
		private static readonly System.Windows.Media.DrawingGroup ms_imageAccessControlPanel = ResourceLoader.GetSvgSource("SvgIconsSystemTreeAccessControlSubPanel");
		private static readonly System.Windows.Media.DrawingGroup ms_imageAccessControlSubpanel = ResourceLoader.GetSvgSource("SvgIconsSystemTreeAccessControlSubPanel");
		private static readonly System.Windows.Media.DrawingGroup ms_imagePresenceDetector = ResourceLoader.GetSvgSource("SvgIconsSystemTreePresenceDetector");

        private static readonly System.Windows.Media.DrawingGroup ms_imageMapBuilding = null;

        private static readonly System.Windows.Media.DrawingGroup ms_imageMapLevel = ResourceLoader.GetSvgSource("ic_layers");
		private static readonly System.Windows.Media.DrawingGroup ms_imageMapOutdoor = ResourceLoader.GetSvgSource("ic_map_parks_rec");
		private static readonly System.Windows.Media.DrawingGroup ms_imageMapNonLocated = ResourceLoader.GetSvgSource("ic_location_off");

        private static readonly System.Windows.Media.DrawingGroup ms_imageDigitalInput = null;

        private static readonly System.Windows.Media.DrawingGroup ms_imageDigitalOutput = null;

        private static readonly System.Windows.Media.DrawingGroup ms_imageAnalyticChannel = ResourceLoader.GetSvgSource("SvgIconsSystemTreeAnalyticChannel");

        /// <summary>
        /// Overlay icons chosen by UpdateOverlayIcon_ from the node state.
        /// </summary>
        private static readonly System.Windows.Media.DrawingGroup ms_iconUnknown = ResourceLoader.GetSvgSource("UnknownOverlay");
		private static readonly System.Windows.Media.DrawingGroup ms_iconDisconnected = ResourceLoader.GetSvgSource("DisconnectedOverlay");
		private static readonly System.Windows.Media.DrawingGroup ms_iconRecordedDataOnly = ResourceLoader.GetSvgSource("RecordedDataOnly");
		private static readonly System.Windows.Media.DrawingGroup ms_iconLock = ResourceLoader.GetSvgSource("LockOverlay");
		private static readonly System.Windows.Media.DrawingGroup ms_iconWait = ResourceLoader.GetSvgSource("WaitOverlay");
		private static readonly System.Windows.Media.DrawingGroup ms_iconIncompatible = ResourceLoader.GetSvgSource("IncompatibleOverlay");
		

        // Item State Overlays
        protected static readonly Color ms_iconColourOnline = ResourceLoader.GetMediaColor("GeoSystemTree_Item_Normal_ForegroundColor");
		/// <summary>
		/// Protected so that subclasses can switch IconPrimaryColor between the online and offline
		/// colours.
		/// </summary>
		protected static readonly Color ms_iconColourOffline = ResourceLoader.GetMediaColor("GeoSystemTree_Item_Offline_ForegroundColor");
		/// <summary>
		/// Overlay colours for states that need attention or a highlight, applied in
		/// UpdateOverlayIcon_.
		/// </summary>
		protected static readonly Color ms_overlayColourAlert = ResourceLoader.GetMediaColor("SystemTree_Item_Overlay_Alert");
		protected static readonly Color ms_overlayColourHighlight = ResourceLoader.GetMediaColor("SystemTree_Item_Overlay_HighlightPrimary");

		#endregion
	}
}
