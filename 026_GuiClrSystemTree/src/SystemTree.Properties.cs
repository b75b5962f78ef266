/*
 * Registers the WPF dependency properties of the system tree control and declares the instance
 * fields its logic shares. Most display and filter properties share OnPropertyChanged_, which does
 * not apply a change at once but queues one batched copy of all of them into the view state.
 * Properties such as ShowCheckBoxes, ServerToShow, SelectedObject and ActivateCheckedObjects have
 * their own callbacks that write the new value straight into m_viewState. The rest have no
 * callback and only carry a value for bindings. Every callback dereferences m_viewState, so the
 * view state must exist before any of these properties is first set.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.App.Enums;
using Telerik.Windows.Controls;

#endregion

namespace GuiClr.SystemTree
{
	public partial class SystemTree : UserControl, ISystemTree
	{
		#region Fields

		#region ViewTypeProperty - private logical/physical

		/// <summary>
		/// Defaults to Physical; a change is applied only in the batched update, which rebuilds the
		/// tree when the new type differs from m_viewType and a view already exists.
		/// </summary>
		public static readonly DependencyProperty ViewTypeProperty = DependencyProperty.Register("ViewType", typeof(SystemViewType), typeof(SystemTree), new UIPropertyMetadata(SystemViewType.Physical, OnPropertyChanged_));
		#endregion

		#region CornerRadiusProperty

		/// <summary>
		/// No change callback, so setting it never touches the view state; the default radius is 5
		/// on every side.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(SystemTree), new UIPropertyMetadata(new CornerRadius(5)));
		#endregion

		#region BorderThickness

		/// <summary>
		/// A separate property from the inherited Control.BorderThicknessProperty, because a new
		/// property of the same name is registered on this type; it defaults to 1.
		/// </summary>
		public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register(nameof(BorderThickness), typeof(Thickness), typeof(SystemTree), new UIPropertyMetadata(new Thickness(1)));
		#endregion

		#region RefreshOnCheckModeChangedProperty

		/// <summary>
		/// The callback runs only when the value changes, so the view state is never sent the
		/// default true; it receives a value only once something other than the current value is
		/// set.
		/// </summary>
		public static readonly DependencyProperty RefreshOnCheckModeChangedProperty = DependencyProperty.Register("RefreshOnCheckModeChanged", typeof(bool), typeof(SystemTree), new PropertyMetadata(true, OnRefreshOnCheckModeChanged_));
		#endregion

		#region SingleObjectCheckMode

		/// <summary>
		/// Defaults to None; a change reconciles SelectedObject with CheckedObjects so that a
		/// selected or lone checked object of the right kind stays checked and selected.
		/// </summary>
		public static readonly DependencyProperty SingleObjectCheckModeProperty = DependencyProperty.Register("SingleObjectCheckMode", typeof(SingleObjectCheckModes), typeof(SystemTree), new PropertyMetadata(SingleObjectCheckModes.None, OnSingleObjectCheckModePropertyChanged_));
		#endregion

		#region UserCheckedObjectsCommand

		/// <summary>
		/// No metadata, so it defaults to null; it is executed, with a null parameter, after each
		/// single user check change, and only when CanExecute(null) returns true.
		/// </summary>
		public static readonly DependencyProperty UserChangedCheckedObjectsCommandProperty = DependencyProperty.Register("UserChangedCheckedObjectsCommand", typeof(ICommand), typeof(SystemTree));
		#endregion

		#region Status Decorations

		/// <summary>
		/// This group and the other OnPropertyChanged_ properties reach the view state only when
		/// the queued UpdateProperties_ runs, not at the moment they are set.
		/// </summary>
		public static readonly DependencyProperty ShowStatusDecorationsProperty = DependencyProperty.Register("ShowStatusDecorations", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));

		public static readonly DependencyProperty ShowUnauthenticatedServersProperty = DependencyProperty.Register("ShowUnauthenticatedServers", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));

		public static readonly DependencyProperty ShowUnauthenticatedClustersProperty = DependencyProperty.Register("ShowUnauthenticatedClusters", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));

		public static readonly DependencyProperty ShowErroredServersProperty = DependencyProperty.Register("ShowErroredServers", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));

		public static readonly DependencyProperty ShowErroredAccessControlRootsProperty = DependencyProperty.Register("ShowErroredAccessControlRoots", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));
		#endregion

		#region Show servers and Access Control Roots

		public static readonly DependencyProperty ShowServersProperty = DependencyProperty.Register("ShowServers", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));

		public static readonly DependencyProperty ShowAccessControlRootsProperty = DependencyProperty.Register("ShowAccessControlRoots", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));
		#endregion

		#region Show Checkboxes

		/// <summary>
		/// Unlike the other Show flags this one writes to the view state at once; the default false
		/// is not pushed because the callback fires only on a change.
		/// </summary>
		public static readonly DependencyProperty ShowCheckBoxesProperty = DependencyProperty.Register("ShowCheckBoxes", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(false, ShowCheckBoxesPropertyChangedCallback_));
		#endregion

		#region Show storageless servers

		public static readonly DependencyProperty ShowStoragelessServersProperty = DependencyProperty.Register("ShowStoragelessServers", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true, OnPropertyChanged_));
		#endregion

		#region Filter Devices

		/// <summary>
		/// The default is a flag combination, so a device in either of the two states passes the
		/// filter by default.
		/// </summary>
		public static readonly DependencyProperty StatesToShowProperty = DependencyProperty.Register("StatesToShow", typeof(DeviceStates), typeof(SystemTree), new UIPropertyMetadata(DeviceStates.recordedData | DeviceStates.connected, OnPropertyChanged_));

		public static readonly DependencyProperty EntitiesToShowProperty = DependencyProperty.Register("EntitiesToShow", typeof(EntityTypes), typeof(SystemTree), new UIPropertyMetadata(EntityTypes.camera, OnPropertyChanged_));

		public static readonly DependencyProperty MinimumPrivilegesProperty = DependencyProperty.Register("MinimumPrivileges", typeof(Privilege), typeof(SystemTree), new UIPropertyMetadata(Privilege.None, OnPropertyChanged_));

		/// <summary>
		/// No callback; the check-all handlers set it false while check-all is on and true again
		/// when it is cleared.
		/// </summary>
		public static readonly DependencyProperty IsCheckboxEditableProperty = DependencyProperty.Register("IsCheckboxEditable", typeof(bool), typeof(SystemTree), new PropertyMetadata(true));
		#endregion

		#region ServerToShow

		/// <summary>
		/// This property and the following ToShow and collapse properties forward each new value,
		/// null included, straight into the view state.
		/// </summary>
		public static readonly DependencyProperty ServerToShowProperty = DependencyProperty.Register("ServerToShow", typeof(ServerGid), typeof(SystemTree), new FrameworkPropertyMetadata(null, OnServerToShowChanged_));
		#endregion

		#region ClusterToShow

		public static readonly DependencyProperty ClusterToShowProperty = DependencyProperty.Register("ClusterToShow", typeof(ClusterGid), typeof(SystemTree), new FrameworkPropertyMetadata(null, OnClusterToShowChanged_));
		#endregion

		#region AccessControlRootToShow

		public static readonly DependencyProperty AccessControlRootToShowProperty = DependencyProperty.Register("AccessControlRootToShow", typeof(AccessControlGid), typeof(SystemTree), new FrameworkPropertyMetadata(null, OnAccessControlToShowChanged_));
		#endregion

		#region Devices to show

		public static readonly DependencyProperty DevicesToShowProperty = DependencyProperty.Register("DevicesToShow", typeof(IEnumerable<DeviceGid>), typeof(SystemTree), new FrameworkPropertyMetadata(null, OnDevicesToShowChanged_));
		#endregion

		#region InitiallyCollapsedObjects
		public static readonly DependencyProperty InitiallyCollapsedObjectsProperty = DependencyProperty.Register("InitiallyCollapsedObjects", typeof(IEnumerable<Gid>), typeof(SystemTree), new FrameworkPropertyMetadata(null, OnInitiallyCollapsedObjectsChanged_));
		#endregion

		#region CheckSelectionOnInitialization
		/// <summary>
		/// Batched like the other filters; its default is false.
		/// </summary>
		public static readonly DependencyProperty CheckSelectionOnInitializationProperty = DependencyProperty.Register("CheckSelectionOnInitialization", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(false, OnPropertyChanged_));
		#endregion

		#region SelectedObject - sets only

		/// <summary>
		/// Binds two-way by default so the selection made in the tree flows back to a bound source;
		/// before the first Loaded the value is parked in m_itemToSelect.
		/// </summary>
		public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register("SelectedObject", typeof(Gid), typeof(SystemTree), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectedObjectPropertyChanged_));
		#endregion

		#region ActivateCheckedObjects - set only

		/// <summary>
		/// Forwarded to the view state at once on each change.
		/// </summary>
		public static readonly DependencyProperty ActivateCheckedObjectsProperty = DependencyProperty.Register("ActivateCheckedObjects", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(false, ActivateCheckedObjectsChanged_));
		#endregion

		#region TrackingType for automatically selecting objects

		/// <summary>
		/// Defaults to general and is forwarded to the view state at once on each change.
		/// </summary>
		public static readonly DependencyProperty ObjectActivationTypeProperty = DependencyProperty.Register("ObjectActivationType", typeof(TrackingType), typeof(SystemTree), new UIPropertyMetadata(TrackingType.general, OnObjectActivationTypeChanged_));
		#endregion

		#region CheckedObjects

		/// <summary>
		/// Defaults to null; the constructor replaces it with an empty List&lt;Gid&gt;, and each
		/// newly assigned list is handed to SetCheckedObjectsList_.
		/// </summary>
		public static readonly DependencyProperty CheckedObjectsProperty = DependencyProperty.Register("CheckedObjects", typeof(IList), typeof(SystemTree), new UIPropertyMetadata(null, OnCheckedObjectsChanged_));
		#endregion

		#region TreeView Headers

		/// <summary>
		/// This and the header properties below have no callback and do not affect the view state.
		/// </summary>
		public static readonly DependencyProperty ShowSystemTreeHeaderProperty = DependencyProperty.Register("ShowSystemTreeHeader", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(false));

		public static readonly DependencyProperty SystemTreeHeaderProperty = DependencyProperty.Register("SystemTreeHeader", typeof(string), typeof(SystemTree), new UIPropertyMetadata(null));

		public static readonly DependencyProperty ShowTreeControlProperty = DependencyProperty.Register("ShowTreeControl", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true));
		
		public static readonly DependencyProperty ShowSelectAllProperty = DependencyProperty.Register(nameof(ShowSelectAll), typeof(bool), typeof(SystemTree), new PropertyMetadata(false));
		#endregion

		#region Show Search Box

		public static readonly DependencyProperty ShowSearchBoxProperty = DependencyProperty.Register("ShowSearchBox", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(true));
		#endregion

		#region ActiveView

		/// <summary>
		/// Set by ToggleSelectionEvents_ after each rebuild to the view just created.
		/// </summary>
		public static readonly DependencyProperty ActiveViewProperty = DependencyProperty.Register("ActiveView", typeof(SystemView), typeof(SystemTree), new PropertyMetadata(null));
		#endregion

		#region Active Object Tracker

		/// <summary>
		/// Each new tracker, or null, is passed straight to the view state.
		/// </summary>
		public static readonly DependencyProperty ActiveObjectTrackerProperty = DependencyProperty.Register("ActiveObjectTracker", typeof(ActiveObjectTracker), typeof(SystemTree), new FrameworkPropertyMetadata(null, OnActiveObjectTrackerPropertyChanged_));
		#endregion

		#region ShouldRefreshTree - forces the system tree to rebuild

		/// <summary>
		/// Only a change to true rebuilds the tree; setting true again while it is already true
		/// raises no change, so it must go back to false before it can trigger another rebuild.
		/// </summary>
		public static readonly DependencyProperty ShouldRefreshTreeProperty = DependencyProperty.Register("ShouldRefreshTree", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(false, OnShouldRefreshTreeChanged_));
		#endregion

		#region HilightHotItem

		/// <summary>
		/// No callback; it only carries a value for bindings.
		/// </summary>
		public static readonly DependencyProperty HilightHotItemProperty = DependencyProperty.Register("HilightHotItem", typeof(bool), typeof(SystemTree), new UIPropertyMetadata(false));
		#endregion

		/// <summary>
		/// The view built by UpdateSystemTree_ over m_viewState; null until the first Loaded, which
		/// makes UpdateProperties_ skip rebuilding and Search_ return early.
		/// </summary>
		protected SystemView m_currentView;

		/// <summary>
		/// Shared settings and state object handed to every view that is built; the control reads
		/// and writes its settings through it.
		/// </summary>
		protected IViewState m_viewState;

		/// <summary>
		/// True from the moment a batched update is queued until UpdateProperties_ finishes, so
		/// further changes in between do not queue a second update.
		/// </summary>
		bool m_bCommitProperties = false;
		/// <summary>
		/// Set on the first Loaded; decides whether a SelectedObject change goes to the view state
		/// directly or waits in m_itemToSelect.
		/// </summary>
		bool m_bIsLoaded;
		/// <summary>
		/// Backing field of DisposeTree.
		/// </summary>
		bool m_disposeTree;

		#endregion
	}
}
