/*
 * Hosts a tree of system objects whose settings and check and selection state live in a shared
 * view state, with a view object chosen by view type built over it. Dependency property callbacks
 * either pass values into the view state at once or queue one dispatcher call to
 * UpdateProperties_, which copies all filter settings together. On the first Loaded the control
 * applies those settings, builds the view for the current type, and then applies any selection
 * requested earlier. View state events for selection, single checks and bulk check changes are
 * mirrored back into SelectedObject and the bound CheckedObjects list. Dispose unhooks the view
 * state; unless the last window is closing, it then sets DisposeTree, whose property change starts
 * asynchronous teardown of the view and controls.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Behaviours;
using GuiClr.Controls;
using Telerik.Windows.Controls;

#endregion

namespace GuiClr.SystemTree
{
	public partial class SystemTree : UserControl, ISystemTree, IDisposable, INotifyPropertyChanged
	{
		/// <summary>
		/// Starts with the physical view.
		/// </summary>
		public SystemTree() : this(SystemViewType.Physical)
		{
		}

		/// <summary>
		/// The view state is created before InitializeComponent because property callbacks fired
		/// while the markup is applied dereference m_viewState without a null check.
		/// </summary>
		public SystemTree(SystemViewType viewType)
		{
			InitializeViewState_();
			InitializeComponent();

			// SetCurrentValue leaves a binding on CheckedObjects in place; the change fires
			// OnCheckedObjectsChanged_, and a List<Gid> gives ToggleObject_ the single generic
			// argument it reads.
			SetCurrentValue(CheckedObjectsProperty, new List<Gid>());

			// If viewType is Physical this equals the default and no callback fires; any other
			// type queues the batched update.
			SetCurrentValue(ViewTypeProperty, viewType);

			m_mouseRightClickCommand = new Command(null, new ActionWithArgsHandler(MouseRightButtonDown_), null, null, null, null, null);
			m_clearSearchCommand = new Command(new VoidHandler(ClearSearch_));

			// Removed again in Dispose, when the theme manager is still available.
			GuiManager.Instance.ThemeManager.ThemeChanged += OnThemeChanged_;
		}

		protected void InitializeViewState_()
		{
			m_viewState = new ViewState();
			m_viewState.InitializationFinished += ViewState_InitializationFinished_;
		}

		void OnThemeChanged_(object sender, EventArgs e)
		{
			m_systemViewControl.InvalidateVisual();
		}

		protected void UserChangedCheckedObjects_()
		{
			// A null command counts as not executable, so nothing runs.
			if(UserChangedCheckedObjectsCommand?.CanExecute(null) ?? false)
			{
				UserChangedCheckedObjectsCommand?.Execute(null);
			}
		}

		/// <summary>
		/// All four handlers are removed before disposal so that the disposed view state no longer
		/// calls back into this control.
		/// </summary>
		protected virtual void DisposeViewState_()
		{
			if(m_viewState != null)
			{
				m_viewState.BulkCheckChanged -= ViewState_BulkCheckChanged_;
				m_viewState.ObjectSelected -= OnSelectedObjectChanged_;
				m_viewState.ObjectChecked -= OnObjectChecked_;
				m_viewState.InitializationFinished -= ViewState_InitializationFinished_;
				
				m_viewState.Dispose();
			}
		}

		[SuppressMessage("ReSharper", "MethodSupportsCancellation")]
		public void Dispose()
		{
			// Once DisposeTree is true, repeated calls return here and do nothing.
			if(DisposeTree)
			{
				return;
			}
			
			// Subscribing here lets the DisposeTree setter below start teardown; if the last
			// window is closing, DisposeTree is not set and SystemTree_PropertyChanged is never
			// run.
			PropertyChanged += SystemTree_PropertyChanged;

			DisposeViewState_();

			if(GuiManager.Instance != null && GuiManager.Instance.ThemeManager != null)
			{
				GuiManager.Instance.ThemeManager.ThemeChanged -= OnThemeChanged_;
			}

			if(GuiManager.Instance.IsClosingLastWindow == false)
			{
				DisposeTree = true;
			}
		}

		/// <summary>
		/// Runs synchronously up to the first await: the current view is disposed first, then the
		/// tree control's and the search control's disposal are awaited in turn, and the view state
		/// is disposed last.
		/// </summary>
		async void SystemTree_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "DisposeTree")
			{
				m_currentView?.Dispose();

				if(m_systemViewControl != null)
				{
					await m_systemViewControl?.DisposeAsync();
				}
				
				if(m_searchResultControl != null)
				{
					await m_searchResultControl?.DisposeAsync();
				}
				
				m_viewState?.Dispose();
			}
		}

		private readonly DispatcherService m_dispatcherService = new DispatcherService();

		#region Auto-properties

		public virtual SystemViewType ViewType
		{
			get => (SystemViewType) GetValue(ViewTypeProperty);
			set => SetValue(ViewTypeProperty, value);
		}
		
		public CornerRadius CornerRadius
		{
			get => (CornerRadius) GetValue(CornerRadiusProperty);
			set => SetValue(CornerRadiusProperty, value);
		}

		public Thickness BorderThickness
		{
			get => (Thickness)GetValue(BorderThicknessProperty);
			set => SetValue(BorderThicknessProperty, value);
		}

		/// <summary>
		/// The setter raises PropertyChanged on every assignment, even when the value does not
		/// change.
		/// </summary>
		public bool DisposeTree
		{
			get => m_disposeTree;
			set
			{
				m_disposeTree = value;
				OnPropertyChanged_("DisposeTree");
			}
		}
		
		#endregion

		#region TreeView headers

		/// <summary>
		/// Selecting all the text lets the next keystroke replace the previous search.
		/// </summary>
		public void FocusSearch()
		{
			m_searchTextBox.Focus();
			m_searchTextBox.SelectAll();
		}
		
		#endregion
		
		#region ShowContextMenus

		/// <summary>
		/// This and the similar plain properties below are not dependency properties, so bindings
		/// cannot target them; their value lives only in the view state.
		/// </summary>
		public bool ShowContextMenus
		{
			get => m_viewState.ShowContextMenus;
			set => m_viewState.ShowContextMenus = value;
		}

		#endregion

		#region RefreshOnCheckModeChanged

		public bool RefreshOnCheckModeChanged
		{
			get => (bool)GetValue(RefreshOnCheckModeChangedProperty);
			set => SetValue(RefreshOnCheckModeChangedProperty, value);
		}

		public static void OnRefreshOnCheckModeChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			if(!(dependencyObject is SystemTree systemTree))
			{
				return;
			}

			systemTree.m_viewState.ShouldRefreshOnCheckModeUpdated = (bool)e.NewValue;
		}

		#endregion

		#region SingleObjectCheckMode

		/// <summary>
		/// The candidate is SelectedObject if it is checked; otherwise, if exactly one Gid is
		/// checked, that one is used. Example: mode SingleDevice, nothing selected, CheckedObjects
		/// holding one DeviceGid; the device becomes the candidate and is set as SelectedObject.
		/// Had that one object been a ClusterGid, nothing changes.
		/// </summary>
		static void OnSingleObjectCheckModePropertyChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			if(!(dependencyObject is SystemTree systemTree))
			{
				return;
			}

			if(!(e.NewValue is SingleObjectCheckModes))
			{
				return;
			}

			var selectedOrCheckedGid = systemTree.SelectedObject;
			var bSelectedGidIsChecked = selectedOrCheckedGid != null && systemTree.CheckedObjects.Contains(selectedOrCheckedGid);

			if(bSelectedGidIsChecked == false
				&& systemTree.CheckedObjects?.OfType<Gid>().Count() == 1)
			{
				selectedOrCheckedGid = systemTree.CheckedObjects.OfType<Gid>().SingleOrDefault();
				bSelectedGidIsChecked = true;
			}

			// The mode is stored before the type test below, so that test reads the new mode.
			systemTree.m_viewState.SingleObjectCheckMode = (SingleObjectCheckModes) e.NewValue;

			// None and SingleObject accept a candidate of any type; each other mode accepts only
			// its own Gid subtype.
			var bCheckedGidIsOfCorrectType =
				((selectedOrCheckedGid is DeviceGid && systemTree.m_viewState.SingleObjectCheckMode == SingleObjectCheckModes.SingleDevice) ||
				(selectedOrCheckedGid is ClusterGid && systemTree.m_viewState.SingleObjectCheckMode == SingleObjectCheckModes.SingleCluster) ||
				(selectedOrCheckedGid is ServerGid && systemTree.m_viewState.SingleObjectCheckMode == SingleObjectCheckModes.SingleServer) ||
				(selectedOrCheckedGid is AccessControlGid && systemTree.m_viewState.SingleObjectCheckMode == SingleObjectCheckModes.SingleAccessControlObject) ||
				systemTree.m_viewState.SingleObjectCheckMode == SingleObjectCheckModes.None ||
				systemTree.m_viewState.SingleObjectCheckMode == SingleObjectCheckModes.SingleObject);

			if(bSelectedGidIsChecked && bCheckedGidIsOfCorrectType)
			{
				if(!systemTree.CheckedObjects.Contains(selectedOrCheckedGid))
				{
					systemTree.CheckedObjects.Add(selectedOrCheckedGid);
				}
				
				// Setting SelectedObject runs its callback, which passes the gid to the view state
				// once the control is loaded.
				systemTree.SelectedObject = selectedOrCheckedGid;
			}
		}

		public SingleObjectCheckModes SingleObjectCheckMode
		{
			get => (SingleObjectCheckModes)GetValue(SingleObjectCheckModeProperty);
			set => SetValue(SingleObjectCheckModeProperty, value);
		}

		#endregion

		#region HierarchicalCheckboxBehaviour

		public HierarchicalCheckboxBehaviours HierarchicalCheckboxBehaviour
		{
			get => m_viewState.HierarchicalCheckboxBehaviour;
			set => m_viewState.HierarchicalCheckboxBehaviour = value;
		}

		#endregion
		#region DuplicateDevicesCheckboxBehaviour

		public DuplicateDevicesCheckboxBehaviours DuplicateDevicesCheckboxBehaviour
		{
			get => m_viewState.DuplicateDevicesCheckboxBehaviour;
			set => m_viewState.DuplicateDevicesCheckboxBehaviour = value;
		}

		#endregion
		#region ItemsDraggable

		public bool ItemsDraggable
		{
			get => m_viewState.ItemsDraggable;
			set => m_viewState.ItemsDraggable = value;
		}

		#endregion
		#region AutoSelect

		public bool AutoSelect
		{
			get => m_viewState.AutoSelect;
			set => m_viewState.AutoSelect = value;
		}
		
		#endregion

		#region UserCheckedObjectsCommand

		public ICommand UserChangedCheckedObjectsCommand
		{
			get => (ICommand) GetValue(UserChangedCheckedObjectsCommandProperty);
			set => SetValue(UserChangedCheckedObjectsCommandProperty, value);
		}

		#endregion
		#region Show property changed callbacks

		/// <summary>
		/// Coalesces changes: the first one sets the flag and queues UpdateProperties_, and later
		/// ones return until it runs. Example: setting ShowServers and StatesToShow in the same
		/// pass yields one update, which reads both current values.
		/// </summary>
		static void OnPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			if(!(obj is SystemTree systemTree) || systemTree.m_bCommitProperties)
			{
				return;
			}

			systemTree.m_bCommitProperties = true;

			Application.Current.Dispatcher?.BeginInvoke(new Action(systemTree.UpdateProperties_));
		}

		/// <summary>
		/// Also called directly by OnLoaded_ before the first build, when m_currentView is still
		/// null, so a differing ViewType is only recorded there and not rebuilt.
		/// </summary>
		protected virtual void UpdateProperties_()
		{
			if(m_viewState == null)
			{
				return;
			}

			// m_viewType always holds the last type applied, so an unchanged ViewType causes no
			// rebuild.
			if(ViewType != m_viewType)
			{
				m_viewType = ViewType;
				if(m_currentView != null)
				{
					UpdateSystemTree_(m_viewType);
				}
			}

			m_viewState.ShowStatusDecorations = ShowStatusDecorations;
			m_viewState.ShowUnauthenticatedServers = ShowUnauthenticatedServers;
			m_viewState.ShowUnauthenticatedClusters = ShowUnauthenticatedClusters;
			m_viewState.ShowErroredServers = ShowErroredServers;
			m_viewState.ShowErroredAccessControlRoots = ShowErroredAccessControlRoots;
			m_viewState.ShowServers = ShowServers;
			m_viewState.ShowAccessControlRoots = ShowAccessControlRoots;
			m_viewState.ShowStoragelessServers = ShowStoragelessServers;
			m_viewState.StatesToShow = StatesToShow;
			m_viewState.EntitiesToShow = EntitiesToShow;
			m_viewState.MinimumPrivileges = MinimumPrivileges;
			m_viewState.CheckSelectionOnInitialization = CheckSelectionOnInitialization;

			// Cleared last, so the next property change queues a fresh update.
			m_bCommitProperties = false;
		}

		#endregion

		#region Status Decorations

		public bool ShowStatusDecorations
		{
			get => (bool) GetValue(ShowStatusDecorationsProperty);
			set => SetValue(ShowStatusDecorationsProperty, value);
		}

		public bool ShowUnauthenticatedServers
		{
			get => (bool)GetValue(ShowUnauthenticatedServersProperty);
			set => SetValue(ShowUnauthenticatedServersProperty, value);
		}

		public bool ShowUnauthenticatedClusters
		{
			get => (bool)GetValue(ShowUnauthenticatedClustersProperty);
			set => SetValue(ShowUnauthenticatedClustersProperty, value);
		}

		public bool ShowErroredServers
		{
			get => (bool)GetValue(ShowErroredServersProperty);
			set => SetValue(ShowErroredServersProperty, value);
		}

		public bool ShowErroredAccessControlRoots
		{
			get => (bool)GetValue(ShowErroredAccessControlRootsProperty);
			set => SetValue(ShowErroredAccessControlRootsProperty, value);
		}

		#endregion

		#region Show Servers and AccessControlRoots

		public bool ShowServers
		{
			get => (bool)GetValue(ShowServersProperty);
			set => SetValue(ShowServersProperty, value);
		}

		public bool ShowAccessControlRoots
		{
			get => (bool)GetValue(ShowAccessControlRootsProperty);
			set => SetValue(ShowAccessControlRootsProperty, value);
		}

		#endregion

		#region Show Checkboxes

		public bool ShowCheckBoxes
		{
			get => (bool)GetValue(ShowCheckBoxesProperty);
			set => SetValue(ShowCheckBoxesProperty, value);
		}

		static void ShowCheckBoxesPropertyChangedCallback_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			((SystemTree)obj).m_viewState.ShowCheckBoxes = (bool)e.NewValue;
		}

		#endregion

		#region Show storageless servers

		public bool ShowStoragelessServers
		{
			get => (bool)GetValue(ShowStoragelessServersProperty);
			set => SetValue(ShowStoragelessServersProperty, value);
		}

		#endregion

		#region Merging Devices

		public bool MergeSingleEntityDevices
		{
			get => m_viewState.MergeSingleEntityDevices;
			set => m_viewState.MergeSingleEntityDevices = value;
		}

		/// <summary>
		/// Read-only; the value comes from the view state.
		/// </summary>
		public bool IsFilteredOnDevices => m_viewState.IsFilteredOnDevices;

		#endregion

		#region Highlight Active Objects

		public bool HighlightActiveObjects
		{
			get => m_viewState.HighlightActiveObjects;
			set => m_viewState.HighlightActiveObjects = value;
		}

		#endregion

		#region Add To Panel On Double Click

		public bool AddToPanelOnDoubleClick
		{
			get => m_viewState.AddToPanelOnDoubleClick;
			set => m_viewState.AddToPanelOnDoubleClick = value;
		}

		#endregion

		#region IsSelectAllChecked

		public bool IsSelectAllChecked
		{
			get => m_viewState.IsSelectAllChecked;
			set => m_viewState.IsSelectAllChecked = value;
		}

		#endregion

		#region ShowOnlyAccessControl

		public bool ShowOnlyAccessControlRoot
		{
			get => m_viewState.ShowOnlyAccessControlRoot;
			set => m_viewState.ShowOnlyAccessControlRoot = value;
		}

		#endregion

		#region Filter Devices

		public DeviceStates StatesToShow
		{
			get => (DeviceStates)GetValue(StatesToShowProperty);
			set => SetValue(StatesToShowProperty, value);
		}

		public EntityTypes EntitiesToShow
		{
			get => (EntityTypes) GetValue(EntitiesToShowProperty);
			set => SetValue(EntitiesToShowProperty, value);
		}

		public Privilege MinimumPrivileges
		{
			get => (Privilege) GetValue(MinimumPrivilegesProperty);
			set => SetValue(MinimumPrivilegesProperty, value);
		}

		public bool IsCheckboxEditable
		{
			get => (bool)GetValue(IsCheckboxEditableProperty);
			set => SetValue(IsCheckboxEditableProperty, value);
		}

		#endregion

		#region ServerToShow

		public ServerGid ServerToShow
		{
			get => (ServerGid)GetValue(ServerToShowProperty);
			set => SetValue(ServerToShowProperty, value);
		}

		static void OnServerToShowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			((SystemTree) obj).m_viewState.ServerToShow = (ServerGid) e.NewValue;
		}

		#endregion

		#region ClusterToShow

		public ClusterGid ClusterToShow
		{
			get => (ClusterGid)GetValue(ClusterToShowProperty);
			set => SetValue(ClusterToShowProperty, value);
		}

		static void OnClusterToShowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			((SystemTree) obj).m_viewState.ClusterToShow = (ClusterGid) e.NewValue;
		}

		#endregion

		#region AccessControlRootToShow

		public AccessControlGid AccessControlRootToShow
		{
			get => (AccessControlGid)GetValue(AccessControlRootToShowProperty);
			set => SetValue(AccessControlRootToShowProperty, value);
		}

		static void OnAccessControlToShowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			((SystemTree) obj).m_viewState.AccessControlRootToShow = (AccessControlGid) e.NewValue;
		}

		#endregion

		#region Devices to show

		public IEnumerable<DeviceGid> DevicesToShow
		{
			get => (IEnumerable<DeviceGid>)GetValue(DevicesToShowProperty);
			set => SetValue(DevicesToShowProperty, value);
		}

		static void OnDevicesToShowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			((SystemTree) obj).m_viewState.DevicesToShow = (IEnumerable<DeviceGid>) e.NewValue;
		}

		#endregion

		#region InitiallyCollapsedObjects

		public IEnumerable<Gid> InitiallyCollapsedObjects
		{
			get => (IEnumerable<Gid>) GetValue(InitiallyCollapsedObjectsProperty);
			set => SetValue(InitiallyCollapsedObjectsProperty, value);
		}

		static void OnInitiallyCollapsedObjectsChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			((SystemTree) obj).m_viewState.InitiallyCollapsedObjects = (IEnumerable<Gid>) e.NewValue;
		}
		#endregion

		#region CheckSelectionOnInitialization

		public bool CheckSelectionOnInitialization
		{
			get => (bool) GetValue(CheckSelectionOnInitializationProperty);
			set => SetValue(CheckSelectionOnInitializationProperty, value);
		}
		#endregion

		#region GetFirstCheckedOfType

		/// <summary>
		/// Scans CheckedObjects in list order and returns the first match, or null if none matches;
		/// CheckedObjects must not be null, and the foreach casts every element to Gid.
		/// </summary>
		public Gid GetFirstCheckedOfType(GidType gidType)
		{
			foreach(Gid gid in CheckedObjects)
			{
				if(gid.Type == gidType)
				{
					return gid;
				}
			}

			return null;
		}

		#endregion
		#region SelectedObject

		public Gid SelectedObject
		{
			get => (Gid)GetValue(SelectedObjectProperty); 
			set => SetValue(SelectedObjectProperty, value);
		}

		/// <summary>
		/// Before the first Loaded only the latest value is kept in m_itemToSelect, which OnLoaded_
		/// applies after building the tree; after that each change goes straight to the view state.
		/// </summary>
		static void SelectedObjectPropertyChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if(d is SystemTree)
			{
				var gid = (Gid)e.NewValue;
				var systemTree = d as SystemTree;

				if(systemTree.m_bIsLoaded)
				{
					systemTree.m_viewState.SelectedObject = gid;
					return;
				}

				systemTree.m_itemToSelect = gid;
			}
		}

		#endregion
		#region ActivateCheckedObjects

		public bool ActivateCheckedObjects
		{
			get => (bool)GetValue(ActivateCheckedObjectsProperty);
			set => SetValue(ActivateCheckedObjectsProperty, value);
		}

		static void ActivateCheckedObjectsChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if(d is SystemTree)
			{
				(d as SystemTree).m_viewState.ActivateCheckedObjects = (bool) e.NewValue;
			}
		}

		#endregion
		#region TrackingType

		public TrackingType ObjectActivationType
		{
			get => (TrackingType) GetValue(ObjectActivationTypeProperty);
			set => SetValue(ObjectActivationTypeProperty, value);
		}

		static void OnObjectActivationTypeChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if(d is SystemTree)
			{
				(d as SystemTree).m_viewState.ObjectActivationType = (TrackingType)e.NewValue;
			}
		}

		#endregion
		#region CheckedObjects

		public IList CheckedObjects
		{
			get => (IList)GetValue(CheckedObjectsProperty);
			set => SetValue(CheckedObjectsProperty, value);
		}

		static void OnCheckedObjectsChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var systemTree = (SystemTree)obj;
			if(systemTree == null)
			{
				return;
			}

			systemTree.SetCheckedObjectsList_(args.NewValue as IList);
		}

		/// <summary>
		/// The list is used only if it is an IEnumerable&lt;Gid&gt;; otherwise the initial checked
		/// set is cleared to null. While the tree is loading only the initial set is stored.
		/// Otherwise the check state is replaced at once from a copy, with the bulk handler
		/// detached so the view state's bulk event does not clear and refill the list just
		/// assigned.
		/// </summary>
		protected virtual void SetCheckedObjectsList_(IList list)
		{
			var checkedList = list as IEnumerable<Gid>;
			if(checkedList != null)
			{
				m_viewState.InitializedCheckedObjects = checkedList;
				if(!m_viewState.IsTreeLoading)
				{
					m_viewState.BulkCheckChanged -= ViewState_BulkCheckChanged_;
					m_viewState.ClearAndSetCheckedObjects(checkedList.ToList());
					m_viewState.BulkCheckChanged += ViewState_BulkCheckChanged_;
				}
			}
			else
			{
				m_viewState.InitializedCheckedObjects = null;
			}
		}

		#endregion
		#region TreeView Headers

		public bool ShowSystemTreeHeader
		{
			get => (bool) GetValue(ShowSystemTreeHeaderProperty);
			set => SetValue(ShowSystemTreeHeaderProperty, value);
		}

		public string SystemTreeHeader
		{
			get => (string) GetValue(SystemTreeHeaderProperty);
			set => SetValue(SystemTreeHeaderProperty, value);
		}

		public bool ShowTreeControl
		{
			get => (bool)GetValue(ShowTreeControlProperty);
			set => SetValue(ShowTreeControlProperty, value);
		}
		
		public bool ShowSelectAll
		{
			get => (bool)GetValue(ShowSelectAllProperty);
			set => SetValue(ShowSelectAllProperty, value);
		}

		#endregion

		#region Show Image Preview

		public bool ShowImagePreview
		{
			get => m_viewState.ShowImagePreview;
			set => m_viewState.ShowImagePreview = value;
		}

		#endregion

		#region Show Search Box

		public bool ShowSearchBox
		{
			get => (bool)GetValue(ShowSearchBoxProperty);
			set => SetValue(ShowSearchBoxProperty, value);
		}

		#endregion
		#region ActiveView

		public SystemView ActiveView
		{
			get => (SystemView) GetValue(ActiveViewProperty);
			set => SetValue(ActiveViewProperty, value);
		}
		#endregion

		#region Active Object Tracker

		public ActiveObjectTracker ActiveObjectTracker
		{
			get => (ActiveObjectTracker) GetValue(ActiveObjectTrackerProperty);
			set => SetValue(ActiveObjectTrackerProperty, value);
		}

		static void OnActiveObjectTrackerPropertyChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			SystemTree systemTree = (SystemTree)d;
			ActiveObjectTracker activeObjectTracker = (ActiveObjectTracker)e.NewValue;

			systemTree.m_viewState.ActiveObjectTracker = activeObjectTracker;
		}
		#endregion

		/// <summary>
		/// Runs its body only once. Settings are copied into the view state before the tree is
		/// built so the view starts with the right filters, and m_bIsLoaded is set before the
		/// pending selection is applied so later selections bypass m_itemToSelect.
		/// </summary>
		void OnLoaded_(object sender, RoutedEventArgs e)
		{
			if(m_bIsLoaded == false)
			{
				UpdateProperties_();
				m_viewType = ViewType;

				UpdateSystemTree_(m_viewType);
				m_bIsLoaded = true;

				if(m_itemToSelect != null)
				{
					m_viewState.SelectedObject = m_itemToSelect;
				}
			}
		}

		/// <summary>
		/// Escape empties the search text. Down moves focus into the tree's first node when the
		/// search text is empty, or into the first search result otherwise, and only when an active
		/// view exists and has an item to select.
		/// </summary>
		void OnSearchTextKeyUp_(object sender, KeyEventArgs args)
		{
			if(args.Key == Key.Escape)
			{
				m_searchTextBox.Text = "";
			}
			else if(args.Key == Key.Down)
			{
				if(ActiveView == null)
				{
					return;
				}

				if(m_searchTextBox.Text.Length == 0)
				{
					if(ActiveView.NodeView.Count > 0)
					{
						m_systemViewControl.SelectedItem = ActiveView.NodeView[0];
						m_systemViewControl.Focus();
					}
				}
				else
				{
					if(ActiveView.SearchResultView.Any())
					{
						m_searchResultControl.SelectedItem = ActiveView.SearchResultView.First();
						m_searchResultControl.Focus();
					}
				}
			}
		}

		void OnSearchTextChanged_(object sender, RoutedEventArgs e)
		{
			Search_();
		}

		void ClearSearch_()
		{
			ShowTreeControl = true;
		}

		/// <summary>
		/// Empty or null text shows the tree control again; otherwise, once a view exists, the
		/// search runs on it and the tree control is hidden.
		/// </summary>
		void Search_()
		{
			var searchText = m_searchTextBox.Value;

			if(searchText == null || searchText.Length == 0)
			{
				ShowTreeControl = true;
				return;
			}

			if(m_currentView == null)
			{
				return;
			}

			if(searchText == null || searchText.Length == 0)
			{
				return;
			}

			m_currentView.Search(searchText);
			
			ShowTreeControl = false;
		}

		void ViewState_InitializationFinished_()
		{
			AddEventListenersToViewState_();
		}

		/// <summary>
		/// Removing each handler before adding it keeps exactly one subscription, since both
		/// InitializationFinished and each rebuild call this.
		/// </summary>
		void AddEventListenersToViewState_()
		{
			if(m_viewState != null)
			{
				m_viewState.ObjectSelected -= OnSelectedObjectChanged_;
				m_viewState.ObjectSelected += OnSelectedObjectChanged_;

				m_viewState.ObjectChecked -= OnObjectChecked_;
				m_viewState.ObjectChecked += OnObjectChecked_;

				m_viewState.BulkCheckChanged -= ViewState_BulkCheckChanged_;
				m_viewState.BulkCheckChanged += ViewState_BulkCheckChanged_;
			}
		}

		/// <summary>
		/// Refills the existing list instance instead of assigning a new one, so
		/// CheckedObjectsProperty keeps the same value and OnCheckedObjectsChanged_ is not run; the
		/// user command is not executed for bulk changes.
		/// </summary>
		void ViewState_BulkCheckChanged_()
		{
			CheckedObjects.Clear();
			foreach(Gid gid in m_viewState.CheckedObjects)
			{
				CheckedObjects.Add(gid);
			}
		}

		/// <summary>
		/// Run before every rebuild so that the new view starts with no checked objects and an
		/// empty node cache.
		/// </summary>
		protected virtual void ClearViewState_()
		{
			m_viewState.ClearCheckedObjects();
			m_viewState.ClearTreeNodeCache();
		}

		/// <summary>
		/// Any view type without its own case falls back to the physical view; both geo-referenced
		/// types build the same view class with the same arguments. Event handlers are attached and
		/// ActiveView is published only after the new view exists.
		/// </summary>
		protected virtual void UpdateSystemTree_(SystemViewType viewType)
		{
			ClearViewState_();
			m_viewState.ViewType = viewType;

			switch(viewType)
			{
				case SystemViewType.Physical:
					m_currentView = new PhysicalView(m_viewState);
					break;

				case SystemViewType.Logical:
					m_currentView = new LogicalView(m_viewState);
					break;

				case SystemViewType.CompleteLogical:
					m_currentView = new CompleteLogicalTree.CompleteLogicalTreeView(m_viewState);
					break;

				case SystemViewType.Favourites:
					m_currentView = new FavouritesView(m_viewState);
					break;

				case SystemViewType.Flattened:
					m_currentView = new FlattenedView(m_viewState);
					break;

				case SystemViewType.GeoReferencedLogical:
					var mapTreeMediator = GuiManager.Instance.MapFacade.GetMapTreeMediator();
					m_currentView = new GeoReferencedTree.GeoReferencedView(m_viewState, mapTreeMediator, new GeoReferencedTree.GeoReferencedClusterTreeNodeFactory());
					break;

				case SystemViewType.GeoReferencedWithMapLocation:
					var mapTreeMediator2 = GuiManager.Instance.MapFacade.GetMapTreeMediator();
					m_currentView = new GeoReferencedTree.GeoReferencedView(m_viewState, mapTreeMediator2, new GeoReferencedTree.GeoReferencedClusterTreeNodeFactory());
					break;

				default:
					m_currentView = new PhysicalView(m_viewState);
					break;
			}

			AddEventListenersToViewState_();
			ToggleSelectionEvents_();
		}

		/// <summary>
		/// Selection events are switched off only while ActiveView is assigned, and the previous
		/// setting is restored rather than forced back on.
		/// </summary>
		protected virtual void ToggleSelectionEvents_()
		{
			var bSendEvents = m_viewState.SendSelectionEvents;
			m_viewState.SendSelectionEvents = false;

			ActiveView = m_currentView;

			m_viewState.SendSelectionEvents = bSendEvents;
		}

		/// <summary>
		/// Handles one object checked or unchecked in the tree: the bound list is updated,
		/// ObjectChecked is raised, and then the user command runs. Nothing happens when
		/// CheckedObjects is null.
		/// </summary>
		protected void OnObjectChecked_(Gid gid, bool bState)
		{
			var checkedObjects = CheckedObjects;
			if(checkedObjects == null)
			{
				return;
			}

			ToggleObject_(checkedObjects, gid, bState);

			UserChangedCheckedObjects_();
		}

		/// <summary>
		/// On add, duplicates are skipped and the list must be generic with one type argument. A
		/// gid whose type does not fit that argument is not added and no event is raised; for
		/// example a ClusterGid offered to a List&lt;DeviceGid&gt; is dropped. On removal the event
		/// is raised even if the gid was not in the list.
		/// </summary>
		protected void ToggleObject_(IList checkedObjects, Gid gid, bool bState)
		{
			if(bState)
			{
				if(checkedObjects != null && checkedObjects.IndexOf(gid) == -1)
				{
					var type = checkedObjects.GetType().GetGenericArguments().SingleOrDefault();

					if(type.IsAssignableFrom(gid.GetType()) == false)
					{
						return;
					}

					checkedObjects.Add(gid);
				}
			}
			else
			{
				checkedObjects?.Remove(gid);
			}

			ObjectChecked?.Invoke(gid, bState);
		}
		
		/// <summary>
		/// SetCurrentValue keeps any binding on SelectedObject; its callback then passes the same
		/// gid back to the view state once the control is loaded.
		/// </summary>
		protected void OnSelectedObjectChanged_(Gid objectId)
		{
			SetCurrentValue(SelectedObjectProperty, objectId);

			SelectedObjectChanged?.Invoke();
		}

		/// <summary>
		/// Clearing both selections when the control is disabled leaves no item highlighted in the
		/// tree or in the search results.
		/// </summary>
		void OnEnabledChanged_(object o, DependencyPropertyChangedEventArgs args)
		{
			if(args.NewValue as bool? == false)
			{
				m_systemViewControl.SelectedItem = null;
				m_searchResultControl.SelectedItem = null;
			}
		}

		public event GidAndBoolHandler ObjectChecked;
		public event VoidHandler SelectedObjectChanged;

		/// <summary>
		/// A selection requested before the first Loaded; it is applied in OnLoaded_ and is not
		/// cleared afterwards.
		/// </summary>
		Gid m_itemToSelect;

		#region MouseRightClickCommand

		public Command MouseRightClickCommand => m_mouseRightClickCommand;

		Command m_mouseRightClickCommand;

		/// <summary>
		/// Acts only when the command argument wraps mouse event args and the sender is a tree
		/// item; that item then takes focus and the event is marked handled.
		/// </summary>
		void MouseRightButtonDown_(object args)
		{
			if(!(args is EventParameters eventParameters))
			{
				return;
			}

			if(!(eventParameters.Args is MouseEventArgs mouseEventArgs))
			{
				return;
			}

			if(eventParameters.Sender is TreeViewItem treeViewItem)
			{
				treeViewItem.Focus();
				mouseEventArgs.Handled = true;
			}
		}

		#endregion
		
		#region ClearSearchCommand

		public Command ClearSearchCommand => m_clearSearchCommand;
		
		Command m_clearSearchCommand;

		#endregion

		#region HilightHotItem

		public bool HilightHotItem
		{
			get => (bool)GetValue(HilightHotItemProperty);
			set => SetValue(HilightHotItemProperty, value);
		}

		#endregion

		#region ShouldRefreshTree

		public bool ShouldRefreshTree
		{
			get => (bool)GetValue(ShouldRefreshTreeProperty);
			set => SetValue(ShouldRefreshTreeProperty, value);
		}

		static void OnShouldRefreshTreeChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if(!(d is SystemTree systemTree))
			{
				return;
			}

			// Reset the system tree
			if(systemTree.ShouldRefreshTree)
			{
				// Rebuilds with m_viewType, the last type applied, which can differ from ViewType
				// while a batched update is still queued.
				systemTree.UpdateSystemTree_(systemTree.m_viewType);
			}
		}

		#endregion

		/// <summary>
		/// While check-all is on, individual checkboxes are made non-editable; clearing it makes
		/// them editable again.
		/// </summary>
		void OnCheckAllChecked_(object sender, RoutedEventArgs e)
		{
			IsCheckboxEditable = false;
		}

		void OnCheckAllUnchecked_(object sender, RoutedEventArgs e)
		{
			IsCheckboxEditable = true;
		}

		/// <summary>
		/// The last view type applied, compared against ViewType to decide whether
		/// UpdateProperties_ rebuilds the tree.
		/// </summary>
		SystemViewType m_viewType = SystemViewType.Physical;
		bool m_bUpdateCheckedObjects = true;
	}
}
