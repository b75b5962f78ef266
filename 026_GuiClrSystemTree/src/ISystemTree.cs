/*
 * Declares the contracts and shared types of a system tree control. ISystemTree is the outward,
 * bindable surface: settable options for what the tree shows and how checking, selection and
 * dragging behave, plus search and right-click commands. IViewState carries much of the same state
 * to the tree's nodes. It adds the operations they use: registering nodes, checking and unchecking
 * by node or Gid, show/hide predicates, and events for state, checks, selection and
 * initialization. NodeState and NodeType are bit flags that can be OR-ed, and SystemViewType names
 * the views, some of them under more than one name.
 */
#region Using Directives

using GuiClr.App;
using GuiClr.SystemTree.GeoReferencedTree;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using EagleClr;
using GuiClr.App.Enums;
using EagleCs;
using Uuid = EagleClr.Uuid;

#endregion Using Directives

namespace GuiClr.SystemTree
{
    /// <summary>
    /// Implementers must be disposed, and consumers can subscribe to PropertyChanged through
    /// INotifyPropertyChanged.
    /// </summary>
    public interface ISystemTree : IDisposable, INotifyPropertyChanged
    {
        AccessControlGid AccessControlRootToShow { get; set; }
        bool ActivateCheckedObjects { get; set; }
        ActiveObjectTracker ActiveObjectTracker { get; set; }
        SystemView ActiveView { get; set; }
        bool AddToPanelOnDoubleClick { get; set; }
        bool AutoSelect { get; set; }
        Thickness BorderThickness { get; set; }
        /// <summary>
        /// Exposed here as a settable non-generic IList, while IViewState.CheckedObjects is a
        /// get-only IEnumerable&lt;Gid&gt; that is changed through the check, uncheck and set
        /// methods there.
        /// </summary>
        IList CheckedObjects { get; set; }
        bool CheckSelectionOnInitialization { get; set; }
        /// <summary>
        /// Get-only, like MouseRightClickCommand: callers can invoke or bind these commands but
        /// cannot replace them through this interface.
        /// </summary>
        Command ClearSearchCommand { get; }
        ClusterGid ClusterToShow { get; set; }
        CornerRadius CornerRadius { get; set; }
        IEnumerable<DeviceGid> DevicesToShow { get; set; }
        DuplicateDevicesCheckboxBehaviours DuplicateDevicesCheckboxBehaviour { get; set; }
        /// <summary>
        /// EntitiesToShow, MinimumPrivileges and StatesToShow also appear on IViewState with the
        /// same types, so the filter options can be carried over one to one.
        /// </summary>
        EntityTypes EntitiesToShow { get; set; }
        HierarchicalCheckboxBehaviours HierarchicalCheckboxBehaviour { get; set; }
        bool HighlightActiveObjects { get; set; }
        bool HilightHotItem { get; set; }
        IEnumerable<Gid> InitiallyCollapsedObjects { get; set; }
        bool IsCheckboxEditable { get; set; }
        /// <summary>
        /// Get-only both here and on IViewState, which adds IsFilteredOnDevice to ask about a
        /// single DeviceGid.
        /// </summary>
        bool IsFilteredOnDevices { get; }
        bool IsSelectAllChecked { get; set; }
        bool ItemsDraggable { get; set; }
        bool MergeSingleEntityDevices { get; set; }
        Privilege MinimumPrivileges { get; set; }
        Command MouseRightClickCommand { get; }
        TrackingType ObjectActivationType { get; set; }
        bool RefreshOnCheckModeChanged { get; set; }
        Gid SelectedObject { get; set; }
        ServerGid ServerToShow { get; set; }
        bool ShouldRefreshTree { get; set; }
        bool ShowAccessControlRoots { get; set; }
        bool ShowCheckBoxes { get; set; }
        bool ShowContextMenus { get; set; }
        bool ShowErroredAccessControlRoots { get; set; }
        bool ShowErroredServers { get; set; }
        bool ShowImagePreview { get; set; }
        bool ShowOnlyAccessControlRoot { get; set; }
        bool ShowSearchBox { get; set; }
        bool ShowSelectAll { get; set; }
        bool ShowServers { get; set; }
        bool ShowStatusDecorations { get; set; }
        bool ShowStoragelessServers { get; set; }
        bool ShowSystemTreeHeader { get; set; }
        bool ShowTreeControl { get; set; }
        bool ShowUnauthenticatedClusters { get; set; }
        bool ShowUnauthenticatedServers { get; set; }
        SingleObjectCheckModes SingleObjectCheckMode { get; set; }
        DeviceStates StatesToShow { get; set; }
        string SystemTreeHeader { get; set; }
        /// <summary>
        /// Unlike the get-only Command properties, this command is supplied by the caller, and its
        /// type is written with the full System.Windows.Input name.
        /// </summary>
        System.Windows.Input.ICommand UserChangedCheckedObjectsCommand { get; set; }
        SystemViewType ViewType { get; set; }
        void FocusSearch();
        Gid GetFirstCheckedOfType(GidType gidType);
    }

    /// <summary>
    /// Factories such as IGeoNodeTreeFactory and IGeoReferencedClusterTreeNodeFactory take this
    /// state as their first argument when creating nodes, and it must be disposed like ISystemTree.
    /// </summary>
    public interface IViewState : IDisposable
    {
        SystemViewType ViewType { get; set; }
        HierarchicalCheckboxBehaviours HierarchicalCheckboxBehaviour { get; set; }
        bool ShowCheckBoxes { get; set; }
        /// <summary>
        /// IViewState holds both the single ClusterToShow and this plural list, while ISystemTree
        /// exposes only the single cluster.
        /// </summary>
        IEnumerable<ClusterGid> ClustersToShow { get; set; }
        bool ShowContextMenus { get; set; }
        /// <summary>
        /// AllowMouseDoubleClickActions, SendSelectionEvents, SiteGroupEditable and IsTreeLoading
        /// have no counterpart on ISystemTree, so a host working through ISystemTree cannot reach
        /// them.
        /// </summary>
        bool AllowMouseDoubleClickActions { get; set; }
        bool HighlightActiveObjects { get; set; }
        bool ShouldRefreshOnCheckModeUpdated { get; set; }
        bool AutoSelect { get; set; }
        bool ShowUnauthenticatedServers { get; set; }
        bool ShowUnauthenticatedClusters { get; set; }
        bool ShowErroredServers { get; set; }
        bool ShowErroredAccessControlRoots { get; set; }
        bool ShowServers { get; set; }
        bool ShowAccessControlRoots { get; set; }
        bool ShowStoragelessServers { get; set; }
        bool MergeSingleEntityDevices { get; set; }
        bool IsSelectAllChecked { get; set; }
        bool ActivateCheckedObjects { get; set; }
        TrackingType ObjectActivationType { get; set; }
        /// <summary>
        /// Get-only; InitializedCheckedObjects below is a separate settable property, so the
        /// starting checks are held apart from this live set.
        /// </summary>
        IEnumerable<Gid> CheckedObjects { get; }
        IEnumerable<Gid> InitializedCheckedObjects { get; set; }
        /// <summary>
        /// Set-only: callers can pass in the objects to start collapsed but cannot read the list
        /// back through this interface.
        /// </summary>
        IEnumerable<Gid> InitiallyCollapsedObjects { set; }
        ClusterGid ClusterToShow { get; set; }
        IEnumerable<DeviceGid> DevicesToShow { get; set; }
        DuplicateDevicesCheckboxBehaviours DuplicateDevicesCheckboxBehaviour { get; set; }
        Gid SelectedObject { get; set; }
        /// <summary>
        /// SelectedObject holds the selection as a Gid, while this property holds it as the
        /// TreeNode.
        /// </summary>
        TreeNode SelectedNode { get; set; }
        EntityTypes EntitiesToShow { get; set; }
        Privilege MinimumPrivileges { get; set; }
        bool ShowStatusDecorations { get; set; }
        bool ShowOnlyAccessControlRoot { get; set; }
        SingleObjectCheckModes SingleObjectCheckMode { get; set; }
        bool AddToPanelOnDoubleClick { get; set; }
        DeviceStates StatesToShow { get; set; }
        bool ShowImagePreview { get; set; }
        ActiveObjectTracker ActiveObjectTracker { get; set; }
        bool ItemsDraggable { get; set; }
        bool SendSelectionEvents { get; set; }
        bool SiteGroupEditable { get; set; }
        bool IsTreeLoading { get; set; }
        ServerGid ServerToShow { get; set; }
        AccessControlGid AccessControlRootToShow { get; set; }
        bool IsFilteredOnDevices { get; }
        bool CheckSelectionOnInitialization { get; set; }
        void NotifyUserCheckedObjects();
        event VoidHandler StateChanged;
        event VoidHandler UserChangedCheckedObjects;
        event GidAndBoolHandler ObjectChecked;
        event GidHandler ObjectSelected;
        event VoidHandler InitializationFinished;
        event VoidHandler BulkCheckChanged;
        void ClearCheckedObjects();
        void ClearTreeNodeCache();
        void ClearAndSetCheckedObjects(IEnumerable<Gid> objectList);
        void RemoveItemFromCache(TreeNodeContainer treeNodeContainer);
        bool ShouldShowCluster(ClusterInfo m_clusterInfo);
        bool IsAllowedToView(Gid actualGid);
        void RegisterNode(TreeNode treeNode);
        void UnregisterNode(TreeNode treeNode);
        /// <summary>
        /// The delegate type is written with its EagleCs namespace, although both EagleClr and
        /// EagleCs are imported in this file.
        /// </summary>
        void AddTask(EagleCs.VoidHandler workDelegate);
        /// <summary>
        /// CheckObject and UncheckObject each come in three forms: by TreeNode, by TreeNode with a
        /// bSetByUser flag, and by Gid, which lets callers act on an object without holding its
        /// node.
        /// </summary>
        void CheckObject(TreeNode treeNode);
        void UncheckObject(TreeNode treeNode);
        void CheckObject(TreeNode treeNode, bool bSetByUser);
        /// <summary>
        /// Each ShouldShow method takes one item's info and answers with a bool; the access control
        /// and device forms take both the root and the entity.
        /// </summary>
        bool ShouldShowTextSource(TextSourceInfo m_textSource);
        void UncheckObject(TreeNode treeNode, bool bSetByUser);
        void UncheckObject(Gid gid);
        void CheckObject(Gid gid);
        bool ShouldShowAccessControlObject(IAccessControlRootStatus rootStatus, IAccessControlEntityStatus entityStatus);
        bool ShouldShowDevice(IRootInfo rootInfo, IEntityInfo entityInfo);
        /// <summary>
        /// bCheckState applies one state to the whole list, so checking and unchecking a batch use
        /// the same call; callers that omit isCheckedByUser pass false.
        /// </summary>
        void SetCheckedObjects(IEnumerable<Gid> checkedObjects, bool bCheckState, bool isCheckedByUser = false);
        bool ShouldShowServer(IServerInfo m_serverInfo);
        bool IsFilteredOnDevice(DeviceGid id);
    }

    /// <summary>
    /// Every member except Invalid is one bit, so states combine: Connected | RecordedData is
    /// 0x0005, and (state &amp; NodeState.Connected) != 0 tests one bit.
    /// </summary>
    [Flags]
	public enum NodeState
    {
        /// <summary>
        /// Zero means no bit set; HasFlag(NodeState.Invalid) returns true for every value, so
        /// compare with == to test for it.
        /// </summary>
        Invalid = 0x0000,
        /// <summary>
        /// eNodeConnected
        /// </summary>
        Connected = 0x0001,
        /// <summary>
        /// eNodeDisconnected
        /// </summary>
        Disconnected = 0x0002,
        /// <summary>
        /// eNodeRecorded
        /// </summary>
        RecordedData = 0x0004,
        /// <summary>
        /// eNodeLoggedOut
        /// </summary>
        LoggedOut = 0x0008,
        /// <summary>
        /// eNodeWaiting
        /// </summary>
        Waiting = 0x0010,
        /// <summary>
        /// eNodeIncompatible
        /// </summary>
        Incompatible = 0x0020,
        /// <summary>
        /// eNodeUnknown
        /// </summary>
        Unknown = 0x0040,
    }

    /// <summary>
    /// Every member except Invalid is one bit, so masks group types: Camera | Dome is 0x0404, and
    /// (type &amp; mask) != 0 tests membership. MapOutdoor, 1 &lt;&lt; 31, sets the sign bit of the
    /// underlying int, so its value is int.MinValue; bit tests work, but a greater-than-zero check
    /// on it is false.
    /// </summary>
    [Flags]
    public enum NodeType
    {
        /// <summary>
        /// eClientNodeTypeInvalid  0x0000
        /// </summary>
		Invalid = 0x0000,
        /// <summary>
        /// eClientNodeTypeClient    0x0001
        /// </summary>
        Client = 0x0001,
        /// <summary>
        /// eClientNodeTypeServer    0x0002
        /// </summary>
        Server = 0x0002,
        /// <summary>
        /// eClientNodeTypeCamera    0x0004
        /// </summary>
        Camera = 0x0004,
        /// <summary>
        /// eClientNodeTypeEncoder   0x0010
        /// </summary>
		Encoder = 0x0010,
        /// <summary>
        /// eClientNodeTypeSavedView 0x0040
        /// </summary>
        SavedView = 0x0040,
        /// <summary>
        /// eClientNodeTypeMap       0x0200
        /// </summary>
        Map = 0x0200,
        /// <summary>
        /// eClientNodeTypeDome      0x0400
        /// </summary>
        Dome = 0x0400,
        /// <summary>
        /// eClientNodeTypeWebLink   0x0800
        /// </summary>
        WebLink = 0x0800,
        /// <summary>
        /// eClientNodeTypeDataStore 0x1000
        /// </summary>
        DataStore = 0x1000,
        /// <summary>
        /// eClientNodeTypeDigitalInput 0x2000
        /// </summary>
        DigitalInput = 0x2000,
        /// <summary>
        /// eClientNodeTypeDigitalOutput 0x4000
        /// </summary>
        DigitalOutput = 0x4000,
        /// <summary>
        /// eClientNodeTypeTextSource    0x8000
        /// </summary>
        TextSource = 0x8000,
        /// <summary>
        /// eClientNodeTypeSiteGroup     0x10000
        /// </summary>
        SiteGroup = 0x10000,
        /// <summary>
        /// eClientNodeTypeSpeaker		0x20000
        /// </summary>
        Speaker			= 0x20000,
        /// <summary>
        /// eClientNodeTypeIoBoard		0x40000
        /// </summary>
        IoBoard = 0x40000,
        /// <summary>
        /// eClientNodeTypeCluster		0x80000
        /// </summary>
        Cluster = 0x80000,
        /// <summary>
        /// Standalone monitor	0x100000
        /// </summary>
        Monitor = 0x100000,
        /// <summary>
        /// Analytic channel 0x200000
        /// </summary>
        AnalyticChannel = 0x200000,
        /// <summary>
        /// eClientNodeTypeAccessControlRoot	0x400000
        /// </summary>

        AccessControlRoot = 0x400000,
        /// <summary>
        /// eClientNodeTypeAccessControlDoor	0x800000
        /// </summary>
        AccessControlDoor = 0x800000,
        /// <summary>
        /// Presence detector 0x1000000
        /// </summary>
        PresenceDetector = 1 << 24, // 0x1000000

        /// <summary>
        /// Access control panel 0x2000000
        /// </summary>
        AccessControlPanel = 1 << 25, // 0x2000000
        /// <summary>
        /// Access control sub panel 0x4000000
        /// </summary>
        AccessControlSubpanel = 1 << 26,

        /// <summary>
        /// Access control input 0x8000000
        /// </summary>
        AccessControlInput = 1 << 27,

        /// <summary>
        /// Map building 0x10000000
        /// </summary>
        MapBuilding = 1 << 28,

        /// <summary>
        /// Map level 0x20000000
        /// </summary>
        MapLevel = 1 << 29,

        /// <summary>
        /// Map outdoors 0x80000000
        /// </summary>
        MapOutdoor = 1 << 31,

        /// <summary>
        /// Map non located 0x40000000
        /// </summary>
        MapNonLocated = 0x40000000,
    }

    /// <summary>
    /// Numbering starts at 1, so default(SystemViewType), which is 0, names no view.
    /// </summary>
    public enum SystemViewType
    {
        Physical = 1,
        Logical = 2,
        Favourites = 3,
        Flattened = 4,
        GeoReferencedLogical = 5,
        GeoReferencedWithMapLocation = 6,
        CompleteLogical = 7,
        // The views 034's device pickers open: the search's and the default picker's logical view, the
        // identity search's logical view with the doors.
        SearchSystem = Logical,
        /// <summary>
        /// SearchSystem and Optimized both equal Logical (2), and IdentitySearch equals
        /// CompleteLogical (7); equal values compare equal, cannot stand as separate case labels in
        /// one switch, and ToString on 2 may return any one of the three names.
        /// </summary>
        Optimized = Logical,
        IdentitySearch = CompleteLogical
    }

    public delegate void TextSourceAndBoolHandler(TextSourceGid tsId, bool bParam);
    /// <summary>
    /// Passes the node together with its previous Gid, so a handler can find whatever it stored
    /// under oldId.
    /// </summary>
    public delegate void TreeNodeGidChangedHandler(TreeNode node, Gid oldId);

	/// <summary>
	/// Sorted is 0, so it is the value a field of this type has until it is set.
	/// </summary>
	public enum TreeNodeSortType
    {
        Sorted = 0,
        UnSorted = 1,
        Custom = 2
    }

    public delegate void UuidAndBoolHandler(Uuid id);
}
