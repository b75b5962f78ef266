/*
 * Hosts the WPF SystemTree inside a WinForms ElementHost so WinForms code can use it. The
 * constructor creates the tree, hooks its check and selection events, and hands it this wrapper's
 * observable collection as its CheckedObjects. Most properties pass straight through to the tree.
 * Checked ids are added and removed through the SetChecked methods and read back either raw or
 * filtered by Gid subtype. The tree's generic object-checked event is raised again as typed device
 * and text-source events. Dispose detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms.Integration;
using System.Linq;
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.SystemTree
{
	////////////////////////////////////////////////////////////////////////////
	//
	// SystemTreeWinForms class
	//
	////////////////////////////////////////////////////////////////////////////
	public class SystemTreeWinForms : ElementHost
	{
		///////////////////////////////////////////////////////////////////////
		//
		// constructor
		//
		///////////////////////////////////////////////////////////////////////
		public SystemTreeWinForms() : this( SystemViewType.Physical ) {}

		/// <summary>
		/// This collection is given to the tree as its CheckedObjects; the SetChecked methods
		/// change it, and CheckedObjects and the typed Checked getters read from it.
		/// </summary>
		ObservableCollection<Gid> m_checkedObjects	= new ObservableCollection<Gid>();
		/// <summary>
		/// The parameterless constructor uses the Physical view.
		/// </summary>
		public SystemTreeWinForms( SystemViewType viewType )
		{
			m_systemTree		= new SystemTree( viewType );
			m_systemTree.ObjectChecked += OnObjectChecked_;
			m_systemTree.SelectedObjectChanged += OnSelectedObjectChanged_;
			m_systemTree.CheckedObjects = m_checkedObjects;

			// Setting Child makes the WPF tree the hosted content.
			Child = m_systemTree;
		}

		protected override void Dispose( bool disposing )
		{
			// The tree is released only on managed disposal: it stops activating checked objects
			// and loses both handlers, so it no longer calls back into this wrapper.
			base.Dispose( disposing );
			if ( disposing && m_systemTree != null )
			{
				m_systemTree.ActivateCheckedObjects = false;
				m_systemTree.ObjectChecked -= OnObjectChecked_;
				m_systemTree.SelectedObjectChanged -= OnSelectedObjectChanged_;
			}
		}

		///////////////////////////////////////////////////////////////////////
		//
		// public properties
		//
		///////////////////////////////////////////////////////////////////////
		public bool ShowContextMenus
		{
			// This property and the ones below store nothing here; they read and write the tree
			// directly, so a change takes effect on the tree at once.
			get => m_systemTree.ShowContextMenus;
			set => m_systemTree.ShowContextMenus = value;
		}

		public SingleObjectCheckModes SingleObjectCheckMode
		{
			get => m_systemTree.SingleObjectCheckMode;
			set => m_systemTree.SingleObjectCheckMode = value;
		}

		public HierarchicalCheckboxBehaviours HierarchicalCheckboxBehaviour
		{
			get => m_systemTree.HierarchicalCheckboxBehaviour;
			set => m_systemTree.HierarchicalCheckboxBehaviour = value;
		}

		public bool ItemsDraggable
		{
			get => m_systemTree.ItemsDraggable;
			set => m_systemTree.ItemsDraggable = value;
		}

		public bool IsCheckboxEditable
		{
			get => m_systemTree.IsCheckboxEditable;
			set => m_systemTree.IsCheckboxEditable = value;
		}

		public bool AutoSelect
		{
			get => m_systemTree.AutoSelect;
			set => m_systemTree.AutoSelect = value;
		}

		public bool ShowStatusDecorations
		{
			get => m_systemTree.ShowStatusDecorations;
			set => m_systemTree.ShowStatusDecorations = value;
		}

		public bool ShowUnauthenticatedServers
		{
			get => m_systemTree.ShowUnauthenticatedServers;
			set => m_systemTree.ShowUnauthenticatedServers = value;
		}

		public bool ShowUnauthenticatedClusters
		{
			get => m_systemTree.ShowUnauthenticatedClusters;
			set => m_systemTree.ShowUnauthenticatedClusters = value;
		}

		public bool ShowErroredServers
		{
			get => m_systemTree.ShowErroredServers;
			set => m_systemTree.ShowErroredServers = value;
		}

		public bool ShowErroredAccessControlRoots
		{
			get => m_systemTree.ShowErroredAccessControlRoots;
			set => m_systemTree.ShowErroredAccessControlRoots = value;
		}

		public bool ShowServers
		{
			get => m_systemTree.ShowServers;
			set => m_systemTree.ShowServers = value;
		}

		public bool ShowAccessControlRoots
		{
			get => m_systemTree.ShowAccessControlRoots;
			set => m_systemTree.ShowAccessControlRoots = value;
		}

		public bool ShowCheckBoxes
		{
			get => m_systemTree.ShowCheckBoxes;
			set => m_systemTree.ShowCheckBoxes = value;
		}

		public bool ShowStoragelessServers
		{
			get => m_systemTree.ShowStoragelessServers;
			set => m_systemTree.ShowStoragelessServers = value;
		}

		public bool MergeSingleEntityDevices
		{
			get => m_systemTree.MergeSingleEntityDevices;
			set => m_systemTree.MergeSingleEntityDevices = value;
		}

		public DeviceStates StatesToShow
		{
			get => m_systemTree.StatesToShow;
			set => m_systemTree.StatesToShow = value;
		}

		public EntityTypes EntitiesToShow
		{
			get => m_systemTree.EntitiesToShow;
			set => m_systemTree.EntitiesToShow = value;
		}

		public Privilege MinimumPrivileges
		{
			get => m_systemTree.MinimumPrivileges;
			set => m_systemTree.MinimumPrivileges = value;
		}

		public ServerGid ServerToShow
		{
			get => m_systemTree.ServerToShow;
			set => m_systemTree.ServerToShow = value;
		}

		public ClusterGid ClusterToShow
		{
			get => m_systemTree.ClusterToShow;
			set => m_systemTree.ClusterToShow = value;
		}

		public AccessControlGid AccessControlRootToShow
		{
			get => m_systemTree.AccessControlRootToShow;
			set => m_systemTree.AccessControlRootToShow = value;
		}

		public bool IsFilteredOnDevices
		{
			// Read-only; it reports the tree's state and cannot be set through the wrapper.
			get => m_systemTree.IsFilteredOnDevices;
		}

		public IEnumerable<DeviceGid> DevicesToShow
		{
			get => m_systemTree.DevicesToShow;
			set => m_systemTree.DevicesToShow = value;
		}

		public Gid SelectedObject
		{
			// Read from the tree on each access; SelectedObjectChanged signals when to read it
			// again.
			get { return m_systemTree.SelectedObject; }
		}


		public bool ActivateCheckedObjects
		{
			get => m_systemTree.ActivateCheckedObjects;
			set => m_systemTree.ActivateCheckedObjects = value;
		}

		public TrackingType ObjectActivationType
		{
			get => m_systemTree.ObjectActivationType;
			set => m_systemTree.ObjectActivationType = value;
		}

		public bool HighlightActiveObjects
		{
			get => m_systemTree.HighlightActiveObjects;
			set => m_systemTree.HighlightActiveObjects = value;
		}

		public bool AddToPanelOnDoubleClick
		{
			get => m_systemTree.AddToPanelOnDoubleClick;
			set => m_systemTree.AddToPanelOnDoubleClick = value;
		}

		/// <summary>
		/// CheckedObjects returns the live collection, while the typed getters build a new list on
		/// each call that does not follow later changes.
		/// </summary>
		public IEnumerable<Gid> CheckedObjects => m_checkedObjects;
		public IEnumerable<DeviceGid> CheckedDevices => GetCheckedList_<DeviceGid>();
		public IEnumerable<TextSourceGid> CheckedTextSources => GetCheckedList_<TextSourceGid>();
		public IEnumerable<AccessControlGid>  CheckedAccessControlEntities => GetCheckedList_<AccessControlGid>();

		public bool CheckSelectionOnInitialization
		{
			get => m_systemTree.CheckSelectionOnInitialization;
			set => m_systemTree.CheckSelectionOnInitialization = value;
		}

		public Gid GetFirstCheckedOfType( GidType gidType )
		{
			// Passed straight to the tree; the wrapper does no lookup of its own.
			return m_systemTree.GetFirstCheckedOfType( gidType );
		}

		/// <summary>
		/// Filters by runtime type in collection order: with {d1 device, t1 text source, d2 device}
		/// and T = DeviceGid, the result is [d1, d2]. An empty collection gives an empty list.
		/// </summary>
		List<T> GetCheckedList_<T>() where T : Gid
		{
			List<T>		checkedList = new List<T>();
			foreach ( Gid gid in m_checkedObjects )
			{
				if ( gid is T ) checkedList.Add( (T)gid );
			}
			return checkedList;
		}

		public void SetCheckedObjects( IEnumerable<Gid> objects, bool bCheckState )
		{
			SetCheckedObjects_( objects, bCheckState );
		}
		public void SetCheckedDevices( IEnumerable<DeviceGid> devices, bool bCheckState )
		{
			// The typed overloads copy their ids into a List<Gid> so the shared helper can take
			// them; a null argument makes the List constructor throw ArgumentNullException.
			SetCheckedObjects_( new List<Gid>( devices ), bCheckState );
		}
		public void SetCheckedTextSources( IEnumerable<TextSourceGid> textSources, bool bCheckState )
		{
			SetCheckedObjects_( new List<Gid>( textSources ), bCheckState );
		}
		public void SetCheckedAccessControlEntities( IEnumerable<AccessControlGid> accessControlEntities, bool bCheckState )
		{
			SetCheckedObjects_( new List<Gid>( accessControlEntities ), bCheckState );
		}

		void SetCheckedObjects_( IEnumerable<Gid> objects, bool bCheckState )
		{
			// When checking, the call returns early if every given id is already checked.
			// Otherwise only ids not already present are added, so an id is not added twice.
			// Unchecking removes only one occurrence of each id.
			if ( bCheckState && objects.Except( m_checkedObjects ).Count() == 0 ) return;	// optimization: don't do anything if all the objects are already checked (and we are setting them to TRUE)
			foreach ( Gid gid in objects )
			{
				if ( bCheckState )
				{
					if ( !m_checkedObjects.Contains( gid ) ) m_checkedObjects.Add( gid );
				}
				else
				{
					m_checkedObjects.Remove( gid );
				}
			}
		}

		/// <summary>
		/// These counts read the tree's CheckedObjects property, not the field directly.
		/// </summary>
		public int CheckedObjectCount => m_systemTree.CheckedObjects.Count;

		public int CheckedDeviceCount
		{
			get
			{
				int		count = 0;
				// Counts by runtime type with a full pass on each read.
				foreach ( var gid in m_systemTree.CheckedObjects ) if ( gid is DeviceGid ) ++count;
				return count;
			}
		}

		public int CheckedTextSourceCount
		{
			get
			{
				int		count = 0;
				foreach ( var gid in m_systemTree.CheckedObjects ) if ( gid is TextSourceGid ) ++count;
				return count;
			}
		}

		public ActiveObjectTracker ActiveObjectTracker
		{
			get => m_systemTree.ActiveObjectTracker;
			set => m_systemTree.ActiveObjectTracker = value;
		}

		public SystemViewType ViewType
		{
			get => m_systemTree.ViewType;
			set => m_systemTree.ViewType = value;
		}


		///////////////////////////////////////////////////////////////////////
		//
		// Eagle events
		//
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// called whenever the checked state of a device is changed in the client.
		/// </summary>
		public event DeviceAndBoolHandler DeviceChecked;
		/// <summary>
		/// Raised with the text source's id and its new checked state.
		/// </summary>
		public event TextSourceAndBoolHandler TextSourceChecked;

		/// <summary>
		/// This event is triggered whenever the selected item in the tree changes. The
		/// new selected object can be retrieved using the SelectedObject property
		/// </summary>
		public event VoidHandler SelectedObjectChanged;


		///////////////////////////////////////////////////////////////////////
		//
		// protected functions
		//
		///////////////////////////////////////////////////////////////////////
		protected override void OnEnabledChanged( EventArgs e )
		{
			// The WPF tree is updated before the base raises EnabledChanged, so handlers already
			// see the tree in its new state.
			m_systemTree.IsEnabled = Enabled;
			base.OnEnabledChanged( e );
		}

		///////////////////////////////////////////////////////////////////////
		//
		// private functions
		//
		///////////////////////////////////////////////////////////////////////
		void OnObjectChecked_( Gid gid, bool bState )
		{
			// Dispatches on Gid.Type; only device and text-source ids are forwarded, and other
			// checked types raise no typed event.
			if ( gid.Type == GidType.Device )
			{
				DeviceChecked?.Invoke( gid as DeviceGid, bState );
			}
			else if ( gid.Type == GidType.TextSource )
			{
				TextSourceChecked?.Invoke( gid as TextSourceGid, bState );
			}
		}

		void OnSelectedObjectChanged_()
		{
			// Forwarded with no arguments; handlers read SelectedObject themselves.
			SelectedObjectChanged?.Invoke();
		}

		///////////////////////////////////////////////////////////////////////
		//
		// data members
		//
		///////////////////////////////////////////////////////////////////////
		SystemTree m_systemTree;
	}
}
