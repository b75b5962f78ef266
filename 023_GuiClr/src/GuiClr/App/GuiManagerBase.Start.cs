using System;
using System.Threading;
using System.Windows.Threading;
using EagleClr;

namespace GuiClr.App
{
	/// <summary>
	/// The start of the application manager: the constructor, the managers that OnInitialize_
	/// creates, Run and OnShutdown_.
	/// </summary>
	public abstract partial class GuiManagerBase
	{
		private unsafe CmnClient.ClientInstance* m_pClientInstance;
		private GuiClr.Forms.ClientUpgradeMonitor m_clientUpgradeMonitor;

		/// <summary>
		/// Publishes the instance first: the derived constructors read it. Nothing is created
		/// here that needs the managers; they come with Initialize.
		/// </summary>
		protected unsafe GuiManagerBase(AppCaps_t caps)
		{
			ms_pInstance = this;
			m_caps = caps;
			m_bShowPopups = HasCap(AppCaps_t.nonCritialPopUps);
			m_sessionTerminatedChanged = new WeakEvent<SysStringErrorHandler, string, int>();

			m_pNativeImpl = new Owl.GuiManagerBaseNativeHandle();
			m_pLiveStreamGroupVC = new Owl.StreamGroupViewHandle();
			m_pPlaybackStreamGroupVC = new Owl.StreamGroupViewHandle();
			m_pExportStreamGroupVC = new Owl.StreamGroupViewHandle();
			m_pInputVC = new Owl.InputViewHandle(new InputVC());

			// The client instance is an opaque handle the native calls take; it lives as long as
			// the manager.
			m_pClientInstance = (CmnClient.ClientInstance*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(CmnClient.ClientInstance));
			*m_pClientInstance = default(CmnClient.ClientInstance);
		}

		public unsafe CmnClient.ClientInstance* ClientInstance()
		{
			return m_pClientInstance;
		}

		/// <summary>
		/// This client application's id: the login manager's, which its sessions and saved views
		/// carry; null before Initialize.
		/// </summary>
		public ClientApplicationGid ClientApplicationGid
		{
			get { return (m_loginManager as LoginManager)?.ClientApplicationGid; }
		}

		/// <summary>
		/// Wheel messages the input manager left: none is consumed, so they reach the control
		/// under the pointer.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		protected virtual bool HandleMouseWheelMessage_(ref System.Windows.Forms.Message m)
		{
			return false;
		}

		/// <summary>
		/// The control created on the GUI thread at start (GuiSyncObject); set by SetGuiSync_.
		/// </summary>
		private static readonly GuiSyncHolder Sync = new GuiSyncHolder();

		protected static void SetGuiSync_(System.Windows.Forms.Control control)
		{
			Sync.Set(control);
		}

		private sealed class GuiSyncHolder
		{
			private object m_sync;

			public object Get() { return System.Threading.Volatile.Read(ref m_sync); }

			public void Set(object sync) { System.Threading.Volatile.Write(ref m_sync, sync); }
		}

		/// <summary>
		/// Creates the managers the fields hold, starts the service thread, then loads the theme.
		/// The settings come first: the other managers read them.
		/// </summary>
		protected virtual Error OnInitialize_()
		{
			m_monitor = new DispatcherMonitor();

			// A control whose window belongs to this (the GUI) thread: GuiSyncObject marshals to it.
			System.Windows.Forms.Control guiSync = new System.Windows.Forms.Control();
			IntPtr guiSyncHandle = guiSync.Handle;
			SetGuiSync_(guiSync);

			m_clientSettingsManager = new ClientSettingsManager(ClientSettingsFile_);
			m_configItemManager = new Configs.ConfigItemManager();
			m_catalog = new SystemCatalog();
			m_pFavouritesVC = new FavouritesVC();
			m_loginManager = new LoginManager(m_clientSettingsManager as ClientSettingsManager);
			m_clusterManager = new ClusterManager();
			m_notificationManager = new NotificationManager();
			m_accessControlManager = new AccessControlManager();
			m_permissionsManager = CreatePermissionsManager_();
			m_importManager = new ImportManager();
			m_deviceCmdManager = new DeviceCmdManager();
			m_emailRpcManager = new EmailRpcManager();
			m_pStateManager = new StateManager();
			m_pInputManager = CreateInputManager_();
			m_clientUpgradeMonitor = new GuiClr.Forms.ClientUpgradeMonitor();

			m_workerServiceThread = new Thread(DoStartServiceThread_) { IsBackground = true, Name = "GuiClr service" };
			m_workerServiceThread.SetApartmentState(ApartmentState.STA);
			m_workerServiceThread.Start();

			LoadThemeManager_();

			return Error.Success;
		}

		/// <summary>
		/// Shows the main window when the application wants one (018's OnInitialize_ has already
		/// made it, before the managers that need a window; DoCreateMainWindow_ makes none twice),
		/// runs the message loop until the last window closes, then shuts down.
		/// </summary>
		public Error Run()
		{
			if (State.Initializing != m_state)
			{
				return Error.NotInitialized;
			}

			m_state = State.Running;

			if (AutoCreateMainWindow)
			{
				DoCreateMainWindow_();
			}

			RunModal_();

			// The loop has ended, so ExitModal_ finds none to exit and OnShutdown_ runs.
			return Shutdown();
		}

		/// <summary>
		/// Stops the service thread and releases the managers in the reverse order of their
		/// creation.
		/// </summary>
		protected virtual unsafe void OnShutdown_()
		{
			Dispatcher serviceDispatcher = (null != m_workerServiceThread) ? Dispatcher.FromThread(m_workerServiceThread) : null;
			if (null != serviceDispatcher)
			{
				serviceDispatcher.InvokeShutdown();
			}
			m_workerServiceThread = null;

			m_clientUpgradeMonitor?.Dispose();
			(m_pInputManager as IDisposable)?.Dispose();
			(m_pStateManager as IDisposable)?.Dispose();
			m_emailRpcManager?.Dispose();
			(m_deviceCmdManager as IDisposable)?.Dispose();
			(m_importManager as IDisposable)?.Dispose();
			(m_permissionsManager as IDisposable)?.Dispose();
			(m_accessControlManager as IDisposable)?.Dispose();
			(m_notificationManager as IDisposable)?.Dispose();
			(m_loginManager as IDisposable)?.Dispose();
			m_pFavouritesVC?.Dispose();
			m_catalog?.Dispose();
			(m_clientSettingsManager as IDisposable)?.Dispose();
			m_monitor?.Dispose();

			if (null != m_pClientInstance)
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)m_pClientInstance);
				m_pClientInstance = null;
			}
		}
	}
}
