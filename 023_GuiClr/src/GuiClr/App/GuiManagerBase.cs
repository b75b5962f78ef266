/*
 * Is the abstract base for the GUI application manager: it tracks a lifecycle state, exposes the
 * managers and view controllers it holds, and filters Windows messages before they are dispatched.
 * Initialize acts only from Shutdown, moving to Initializing and calling OnInitialize_. Shutdown
 * moves to ShuttingDown and, unless ExitModal_ reports that a modal loop takes over, calls
 * OnShutdown_ and returns to Shutdown. PreFilterMessage offers key and mouse messages to the input
 * manager, sends unhandled wheel messages to HandleMouseWheelMessage_, and blocks the screensaver
 * while stream groups are active. Dispose clears the static instance and releases the native
 * handles in a fixed chain.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Threading;
using EagleClr;

namespace GuiClr.App
{
	public abstract partial class GuiManagerBase : IGuiManagerBase, System.Windows.Forms.IMessageFilter, IDisposable
	{
		public readonly WeakEvent<SysStringErrorHandler, string, int> m_sessionTerminatedChanged;

		protected enum State
		{
			Shutdown,
			Initializing,
			Running,
			ShuttingDown,
			// The view windows read the running state by this name.
			Attached = Running
		};

		private const int WM_KEYDOWN = 0x0100;
		private const int WM_KEYUP = 0x0101;
		private const int WM_SYSKEYDOWN = 0x0104;
		private const int WM_SYSKEYUP = 0x0105;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;
		private const int WM_MBUTTONDOWN = 0x0207;
		private const int WM_MBUTTONUP = 0x0208;
		private const int WM_MOUSEWHEEL = 0x020A;
		private const int SC_SCREENSAVE = 0xF140;

		public abstract ClientType TypeOfClient { get; }

		public Error Initialize()
		{
			// Any state other than Shutdown, Initializing and Running included, returns Success
			// without doing anything, so a second call does not rerun initialization.
			if (State.Shutdown != m_state)
			{
				return Error.Success;
			}

			m_state = State.Initializing;
			Error e = OnInitialize_();
			// The engine adds again the servers it kept (SaveLocalPeerInfo) to the cluster manager the program uses.
			ClusterManager?.AddLocalPeers_();
			return e;
		}

		public virtual Error Shutdown()
		{
			if (State.Shutdown == m_state)
			{
				return Error.Success;
			}

			m_state = State.ShuttingDown;

			// When ExitModal_ returns true the state stays ShuttingDown and OnShutdown_ is not
			// called here; the base ExitModal_ returns false, so by default shutdown finishes at
			// once.
			if (ExitModal_())
			{
				return Error.Success;
			}

			else
			{
				OnShutdown_();
				m_state = State.Shutdown;
				return Error.Success;
			}
		}

		public IStreamGroupVC GetLiveStreamGroupVC()
		{
			// Each getter passes its stored handle to a native helper that returns the
			// view-controller interface.
			return Module1.GetStreamGroupVc(m_pLiveStreamGroupVC);
		}

		public virtual IStreamGroupVC GetPlaybackStreamGroupVC()
		{
			return Module1.GetStreamGroupVc(m_pPlaybackStreamGroupVC);
		}

		public IStreamGroupVC GetExportStreamGroupVC()
		{
			return Module1.GetStreamGroupVc(m_pExportStreamGroupVC);
		}

		public InputVC InputVC { get { return Module1.GetInputVC(m_pInputVC); } }
		public FavouritesVC FavouritesVC { get { return Module1.GetFavouritesVC(ref m_pFavouritesVC); } }

		#region Common Controls.
		public virtual IStateManager GetStateManager()
		{
			if (Module1.IsNullStateManager(ref m_pStateManager))
			{
				throw new Exception("NULL StateManager");
			}

			return m_pStateManager;			
		}

		public virtual IInputManager InputManager
		{
			get
			{
				return m_pInputManager;
			}
		}

		public virtual IImportManager ImportManager { get { return m_importManager; } }
		public virtual ILoginManager LoginManager { get { return m_loginManager; } }
		public virtual INotificationManager NotificationManager { get { return m_notificationManager; } }
		public virtual IAccessControlManager AccessControlManager { get { return m_accessControlManager; } }
		public virtual IClientSettingsManager ClientSettingsManager { get { return m_clientSettingsManager; } }

		public virtual ApplicationType ApplicationType { get { return m_applicationType; } }

		public virtual ISystemCatalog SystemCatalog { get { return Module1.GetSystemCatalog(ref m_catalog); } }
		public virtual ClusterManager ClusterManager { get { return m_clusterManager; } }
		public virtual IDeviceCmdManager DeviceCmdManager { get { return m_deviceCmdManager; } }
		public virtual IPermissionsManager PermissionsManager { get { return m_permissionsManager; } }
		public EmailRpcManager EmailRpcManager { get { return m_emailRpcManager; } }
		public virtual Configs.IConfigItemManager ConfigItemManager { get { return m_configItemManager; } }

		#endregion

		#region Capabilities.

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HasCap(AppCaps_t cap)
		{
			// Every bit of cap must be set: with m_caps holding 0b0110, asking for 0b0010 gives
			// true while 0b0011 gives false.
			return (m_caps & cap) == cap;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HasServerCap(ServerCap serverCap, IServerInfo server)
		{
			return server.Caps[serverCap];
		}

		public virtual uint NumViewLayouts { get { return 10; } }

		#endregion

		public void AddMouseWheelHandler(Control pControl)
		{
			m_mouseWheelHandlers.Add(pControl);
		}

		public void RemoveMouseWheelHandler(Control pControl)
		{
			m_mouseWheelHandlers.Remove(pControl);
		}

		public static GuiManagerBase Instance { get { return ms_pInstance; } }

		public virtual bool IsThrashing { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
		public unsafe bool ShowPopups { [return: MarshalAs(UnmanagedType.U1)] get { return m_bShowPopups; } }
		public unsafe void StartClientConsole() { Module1.ClientConsole(ClientInstance()); }

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool PreShutdownQuery()
		{
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool PreFilterMessage(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
			case WM_KEYDOWN:
			case WM_KEYUP:
			case WM_SYSKEYDOWN:
			case WM_SYSKEYUP:
			case WM_MOUSEMOVE:
			case WM_LBUTTONDOWN:
			case WM_LBUTTONUP:
			case WM_RBUTTONDOWN:
			case WM_RBUTTONUP:
			case WM_MBUTTONDOWN:
			case WM_MBUTTONUP:
			case WM_MOUSEWHEEL:
				{
					// Copying the field to a local keeps the null check and the call on the same
					// reference.
					IInputManager pInputManager = m_pInputManager;

					if (null != pInputManager)
					{
						if (pInputManager.ProcessMsg(ref m))
						{
							// A Result of 1 together with a true return stops the message from
							// being dispatched further.
							m.Result = new System.IntPtr(1);
							return true;
						}
					}

					// Wheel messages the input manager declined go to the registered wheel
					// handling, and other unhandled input falls through to false and is dispatched
					// normally.
					if (WM_MOUSEWHEEL == m.Msg)
					{
						return HandleMouseWheelMessage_(ref m);
					}

					break;
				}

			case WM_SYSCOMMAND:
				{
					// SC_SCREENSAVE is swallowed only while at least one stream group is active;
					// otherwise the command passes through.
					if (m.WParam.ToInt32() == SC_SCREENSAVE && StreamGroupVC.ActiveGroups > 0)
					{
						m.Result = new System.IntPtr(1);
						return true;
					}
					break;
				}

			default:
				break;
			}

			return false;
		}

		public System.Windows.Forms.Control GuiSyncObject { get { return (System.Windows.Forms.Control)Sync.Get(); } }

		public Control WorkerSyncObject { get { return m_workerSyncObject; } }

		public virtual event SysStringErrorHandler SessionTerminated
		{
			add
			{
				m_sessionTerminatedChanged.Add(value);
			}

			remove
			{
				m_sessionTerminatedChanged.Remove(value);
			}
		}

		#region Overrideables
		protected virtual void RunModal_()
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool ExitModal_()
		{
			return false;
		}

		protected virtual void DoCreateMainWindow_()
		{
		}

		protected virtual IPermissionsManager CreatePermissionsManager_()
		{
			return new PermissionsManager();
		}

		protected abstract IInputManager CreateInputManager_();

		protected abstract void LoadThemeManager_();

		protected virtual string ClientSettingsFile_
		{
			get
			{
				return null;
			}
		}

		protected virtual bool AutoCreateMainWindow
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		protected virtual bool TopLevelMainWindow
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		protected virtual string HelpFile_ { get { return "ControlCenterClientHelp"; } }
		#endregion

		protected State State_ { get { return m_state; } }

		protected int GetDispatcherQueueSize()
		{
			return m_monitor.GetDispatcherQueueSize();
		}

		#region Instance specific members.

		/// <summary>
		/// Static, so all managers share one slot; Instance reads it and Dispose sets it back to
		/// null.
		/// </summary>
		private static GuiManagerBase ms_pInstance = null;

		private readonly Owl.GuiManagerBaseNativeHandle m_pNativeImpl;
		private readonly Owl.StreamGroupViewHandle m_pLiveStreamGroupVC;
		private readonly Owl.StreamGroupViewHandle m_pPlaybackStreamGroupVC;
		private readonly Owl.StreamGroupViewHandle m_pExportStreamGroupVC;
		private readonly Owl.InputViewHandle m_pInputVC;
		private SystemCatalog m_catalog;
		private FavouritesVC m_pFavouritesVC;
		private AppCaps_t m_caps;
		IStateManager m_pStateManager;
		IInputManager m_pInputManager;
		ImportManager m_importManager;
		ILoginManager m_loginManager;
		ClusterManager m_clusterManager;
		IClientSettingsManager m_clientSettingsManager;
		ApplicationType m_applicationType;
		INotificationManager m_notificationManager;
		IAccessControlManager m_accessControlManager;
		IPermissionsManager m_permissionsManager;
		EmailRpcManager m_emailRpcManager;
		IDeviceCmdManager m_deviceCmdManager;
		Configs.IConfigItemManager m_configItemManager;

		private readonly List<System.Windows.Forms.Control> m_mouseWheelHandlers = new List<Control>();

		private State m_state = default(State);
		bool m_bShowPopups;

		/// <summary>
		/// Both worker fields are static and shared across instances, and DoStartServiceThread_
		/// creates the worker control on whichever thread runs it.
		/// </summary>
		static Control m_workerSyncObject = null;
		static Thread m_workerServiceThread = null;

		private DispatcherMonitor m_monitor;

		private void Destruct_()
		{
		}
			  
		private void DoStartServiceThread_()
		{
			m_workerSyncObject = new Control();
			// Reading Handle forces the window handle to be created on this thread, so calls
			// marshalled through this control run here.
			IntPtr handle = m_workerSyncObject.Handle;
			Dispatcher currentDispatcher = Dispatcher.CurrentDispatcher;

			// Dispatcher.Run blocks while it pumps this thread's messages until the dispatcher
			// shuts down, so this method does not return while the worker is serving.
			Dispatcher.Run();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The static instance is cleared first, so Instance returns null while the
					// handles below are released.
					ms_pInstance = null;
					Destruct_();
				}
				finally
				{
					try
					{
						// Nested finally blocks release the input view, then the export, playback
						// and live stream groups, then the native impl, each even if an earlier
						// Dispose throws.
						m_pInputVC.Dispose();

					}
					finally
					{
						try
						{
							m_pExportStreamGroupVC.Dispose();

						}
						finally
						{
							try
							{
								m_pPlaybackStreamGroupVC.Dispose();

							}
							finally
							{
								try
								{
									m_pLiveStreamGroupVC.Dispose();

								}
								finally
								{
									m_pNativeImpl.Dispose();
								}
							}
						}
					}
				}
			}

			else
			{
				// On the finalizer path only the static instance is cleared, and the handle
				// objects are left alone.
				ms_pInstance = null;
				Destruct_();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
}
