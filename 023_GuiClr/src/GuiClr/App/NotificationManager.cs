/*
 * Holds the client's notification queue and serves as the hub for a set of notification events.
 * Notifications enter through AddNotification and are ordered by severity in a priority queue.
 * Each enqueue that succeeds fires NotificationAdded, and PurgeNotifications empties the queue and
 * fires NotificationsPurged. The constructor subscribes to the settings manager's
 * DisplayNotificationsChanged, so switching notifications off purges the queue; Dispose(true)
 * removes that subscription before freeing the native handle. Each event has its own backing
 * delegate, changed under a lock and read into a local by its protected raise_ method, and a
 * native saved-view list is turned into managed gids for OpenSavedView.
 */
using EagleCs;
using GuiClr.Containers;
using Owl;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static Module1;


namespace GuiClr.App
{
	public partial class NotificationManager : INotificationManager, IDisposable
	{
		/// <summary>
		/// Each m_ delegate field backs one event below. Its add and remove accessors replace it
		/// under MethodImplOptions.Synchronized, which locks on this instance, and its raise_
		/// method reads it once.
		/// </summary>
		private NotificationAddedHandler m_notificationAdded;

		private VoidHandler m_notificationsPurged;

		private VideoIntercomHandler m_videoIntercom;

		private FocusAttentionHandler m_focusAttention;

		private OpenLiveHandler m_openLive;

		private OpenSavedViewHandler m_openSavedView;

		private DevicesDiscoveredHandler m_deviceDiscovery;

		private LprMatchEventHandler m_lprMatchEvent;

		private LicenseAttentionHandler m_loginNotifyLicenseAttention;

		private LicenseAttentionHandler m_notifyLicenseAttention;

		private LicenseAttentionHandler m_loginNotifyLicenseReactivation;

		private LicenseAttentionHandler m_notifyLicenseReactivation;

		private CertificatePinningAttentionHandler m_notifyAccessControlCertChanged;

		private DoorEventHandler m_doorEventDetected;

		private DevicesErrorHandler m_loginNotifyDeviceError;

		/// <summary>
		/// Ordered by the priority that AddNotification gives it, the notification's Severity as an
		/// int. Notifications returns this object itself, so callers see later adds and purges.
		/// </summary>
		private PriorityQueue<Notification> m_notifications;

		private System.Media.SoundPlayer m_soundPlayer;

		/// <summary>
		/// Created in the constructor and disposed in Dispose(true), after the settings
		/// subscription is removed; NativeImpl reads its pointer.
		/// </summary>
		private readonly NotificationManagerNativeHandle m_pNativeImpl;

		/// <summary>
		/// An empty queue, purged whenever the user turns the display of notifications off (the
		/// settings manager is made first, see GuiManagerBase.OnInitialize_).
		/// </summary>
		public NotificationManager()
		{
			m_notifications = new PriorityQueue<Notification>();
			m_pNativeImpl = new NotificationManagerNativeHandle();
			// GuiManagerBase.Instance and its ClientSettingsManager must already exist, or this
			// line throws a NullReferenceException. brib removes the handler again during Dispose.
			GuiManagerBase.Instance.ClientSettingsManager.DisplayNotificationsChanged += OnDisplayNotificationsChanged_;
		}

		/// <summary>
		/// Every event here follows this pattern. Delegate.Combine and Delegate.Remove build a new
		/// delegate that is stored back, so a raise_ method that has already copied the field keeps
		/// calling the old list. Removing a handler that was never added leaves the field
		/// unchanged.
		/// </summary>
		public virtual event NotificationAddedHandler NotificationAdded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_notificationAdded = (NotificationAddedHandler) Delegate.Combine(m_notificationAdded, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_notificationAdded = (NotificationAddedHandler) Delegate.Remove(m_notificationAdded, value);
			}
		}

		public virtual event VoidHandler NotificationsPurged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_notificationsPurged = (VoidHandler) Delegate.Combine(m_notificationsPurged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_notificationsPurged = (VoidHandler) Delegate.Remove(m_notificationsPurged, value);
			}
		}

		public virtual event VideoIntercomHandler VideoIntercom
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_videoIntercom = (VideoIntercomHandler) Delegate.Combine(m_videoIntercom, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_videoIntercom = (VideoIntercomHandler) Delegate.Remove(m_videoIntercom, value);
			}
		}

		public virtual event FocusAttentionHandler FocusAttention
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_focusAttention = (FocusAttentionHandler) Delegate.Combine(m_focusAttention, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_focusAttention = (FocusAttentionHandler) Delegate.Remove(m_focusAttention, value);
			}
		}

		public virtual event OpenLiveHandler OpenLive
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_openLive = (OpenLiveHandler) Delegate.Combine(m_openLive, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_openLive = (OpenLiveHandler) Delegate.Remove(m_openLive, value);
			}
		}

		public virtual event OpenSavedViewHandler OpenSavedView
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_openSavedView = (OpenSavedViewHandler) Delegate.Combine(m_openSavedView, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_openSavedView = (OpenSavedViewHandler) Delegate.Remove(m_openSavedView, value);
			}
		}

		public virtual event DevicesDiscoveredHandler OnDeviceDiscovery
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_deviceDiscovery = (DevicesDiscoveredHandler) Delegate.Combine(m_deviceDiscovery, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_deviceDiscovery = (DevicesDiscoveredHandler) Delegate.Remove(m_deviceDiscovery, value);
			}
		}

		public virtual event LprMatchEventHandler LprMatchEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_lprMatchEvent = (LprMatchEventHandler) Delegate.Combine(m_lprMatchEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_lprMatchEvent = (LprMatchEventHandler) Delegate.Remove(m_lprMatchEvent, value);
			}
		}

		public virtual event LicenseAttentionHandler OnLoginNotifyLicenseAttention
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_loginNotifyLicenseAttention = (LicenseAttentionHandler) Delegate.Combine(m_loginNotifyLicenseAttention, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_loginNotifyLicenseAttention = (LicenseAttentionHandler) Delegate.Remove(m_loginNotifyLicenseAttention, value);
			}
		}

		public virtual event LicenseAttentionHandler OnNotifyLicenseAttention
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_notifyLicenseAttention = (LicenseAttentionHandler) Delegate.Combine(m_notifyLicenseAttention, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_notifyLicenseAttention = (LicenseAttentionHandler) Delegate.Remove(m_notifyLicenseAttention, value);
			}
		}

		public virtual event LicenseAttentionHandler OnLoginNotifyLicenseReactivation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_loginNotifyLicenseReactivation = (LicenseAttentionHandler) Delegate.Combine(m_loginNotifyLicenseReactivation, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_loginNotifyLicenseReactivation = (LicenseAttentionHandler) Delegate.Remove(m_loginNotifyLicenseReactivation, value);
			}
		}

		public virtual event LicenseAttentionHandler OnNotifyLicenseReactivation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_notifyLicenseReactivation = (LicenseAttentionHandler) Delegate.Combine(m_notifyLicenseReactivation, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_notifyLicenseReactivation = (LicenseAttentionHandler) Delegate.Remove(m_notifyLicenseReactivation, value);
			}
		}

		public virtual event CertificatePinningAttentionHandler OnNotifyAccessControlCertChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_notifyAccessControlCertChanged = (CertificatePinningAttentionHandler) Delegate.Combine(m_notifyAccessControlCertChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_notifyAccessControlCertChanged = (CertificatePinningAttentionHandler) Delegate.Remove(m_notifyAccessControlCertChanged, value);
			}
		}

		public virtual event DoorEventHandler OnDoorEventDetected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_doorEventDetected = (DoorEventHandler) Delegate.Combine(m_doorEventDetected, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_doorEventDetected = (DoorEventHandler) Delegate.Remove(m_doorEventDetected, value);
			}
		}

		public virtual event DevicesErrorHandler OnLoginNotifyDeviceError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_loginNotifyDeviceError = (DevicesErrorHandler) Delegate.Combine(m_loginNotifyDeviceError, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_loginNotifyDeviceError = (DevicesErrorHandler) Delegate.Remove(m_loginNotifyDeviceError, value);
			}
		}

		/// <summary>
		/// The queue is cleared before the event fires, so NotificationsPurged handlers already see
		/// NotificationCount as 0.
		/// </summary>
		public virtual void PurgeNotifications()
		{
			m_notifications.Clear();
			raise_NotificationsPurged();
		}

		public virtual PriorityQueue<Notification> Notifications
		{
			get
			{
				return m_notifications;
			}
		}

		public virtual int NotificationCount
		{
			get
			{
				return m_notifications.Count;
			}
		}

		/// <summary>
		/// Each get builds a new Command around PurgeNotifications, so two reads return different
		/// objects that both purge this same manager.
		/// </summary>
		public virtual Command PurgeNotificationsCommand
		{
			get
			{
				return new Command(new VoidHandler(PurgeNotifications));
			}
		}

		/// <summary>
		/// The priority is Severity cast to int. NotificationAdded fires only when Enqueue returns
		/// true, so a notification that is not queued raises nothing. A null notification throws at
		/// notification.Severity before anything is queued.
		/// </summary>
		public virtual void AddNotification(Notification notification)
		{
			if (m_notifications.Enqueue(notification, (int) notification.Severity))
			{
				raise_NotificationAdded(notification);
			}
		}

		[SpecialName]
		protected virtual void raise_NotificationAdded(Notification value0)
		{
			// Copying the field into a local means that a handler removed on another thread
			// between the null check and the call cannot turn the call into a null dereference.
			// Every raise_ method below uses the same copy.
			NotificationAddedHandler a = m_notificationAdded;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_NotificationsPurged()
		{
			VoidHandler a = m_notificationsPurged;
			if (a != null)
			{
				a();
			}
		}

		[SpecialName]
		protected virtual void raise_VideoIntercom(DeviceGid value0)
		{
			VideoIntercomHandler a = m_videoIntercom;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_FocusAttention(IFocusAttentionEventInfo value0)
		{
			FocusAttentionHandler a = m_focusAttention;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_OpenLive(IEnumerable<DeviceGid> value0)
		{
			OpenLiveHandler a = m_openLive;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_OpenSavedView(IEnumerable<SavedViewGid> value0)
		{
			OpenSavedViewHandler a = m_openSavedView;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_OnDeviceDiscovery(List<DeviceDiscoveryInfo> value0)
		{
			DevicesDiscoveredHandler a = m_deviceDiscovery;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_LprMatchEvent(LicensePlateMatchNotification value0)
		{
			LprMatchEventHandler a = m_lprMatchEvent;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_OnLoginNotifyLicenseAttention()
		{
			LicenseAttentionHandler a = m_loginNotifyLicenseAttention;
			if (a != null)
			{
				a();
			}
		}

		[SpecialName]
		protected virtual void raise_OnNotifyLicenseAttention()
		{
			LicenseAttentionHandler a = m_notifyLicenseAttention;
			if (a != null)
			{
				a();
			}
		}

		[SpecialName]
		protected virtual void raise_OnLoginNotifyLicenseReactivation()
		{
			LicenseAttentionHandler a = m_loginNotifyLicenseReactivation;
			if (a != null)
			{
				a();
			}
		}

		[SpecialName]
		protected virtual void raise_OnNotifyLicenseReactivation()
		{
			LicenseAttentionHandler a = m_notifyLicenseReactivation;
			if (a != null)
			{
				a();
			}
		}

		[SpecialName]
		protected virtual void raise_OnNotifyAccessControlCertChanged()
		{
			CertificatePinningAttentionHandler a = m_notifyAccessControlCertChanged;
			if (a != null)
			{
				a();
			}
		}

		[SpecialName]
		protected virtual void raise_OnDoorEventDetected(IDoorEventInfo value0)
		{
			DoorEventHandler a = m_doorEventDetected;
			if (a != null)
			{
				a(value0);
			}
		}

		[SpecialName]
		protected virtual void raise_OnLoginNotifyDeviceError()
		{
			DevicesErrorHandler a = m_loginNotifyDeviceError;
			if (a != null)
			{
				a();
			}
		}

		/// <summary>
		/// The native block is converted before raising, so handlers receive a managed list. A null
		/// block still raises OpenSavedView, with an empty list.
		/// </summary>
		private unsafe void OnSavedViewNotification_(NativeLayouts.OpaqueBlock24_17* savedViews)
		{
			List<SavedViewGid> list = bcxp(savedViews);
			raise_OpenSavedView(list);
		}

		private void OnDisplayNotificationsChanged_()
		{
			// Only switching the display off does anything here; switching it on leaves the queue
			// as it is and raises nothing.
			if (!GuiManagerBase.Instance.ClientSettingsManager.DisplayNotifications)
			{
				PurgeNotifications();
			}
		}

		/// <summary>
		/// Marshalled as a one-byte bool. Thirteen detail values count as granted, including the
		/// duress, no-entry, escort, first-person and antipassback-violation variants. For example,
		/// DOOR_DETAIL_ACCESS_GRANTED_DURESS gives true, while any value not listed, including enum
		/// members added later, falls to default and gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool WasAccessGranted_(DoorEventDetail_t eventDetails)
		{
			switch (eventDetails)
			{
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_PIN:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_CARD:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_CARD_AND_PIN:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_DURESS:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_NO_ENTRY:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_ESCORT:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_FIRST_PERSON:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_REMOTE:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_BIOMETRIC:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_FACILITY_CODE:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_ANTIPASSBACK_VIOLATION:
			case DoorEventDetail_t.DOOR_DETAIL_ACCESS_GRANTED_MOBILE:
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Raw pointer to the native implementation, fetched from m_pNativeImpl on each read rather
		/// than cached in this class.
		/// </summary>
		private unsafe NotificationManagerNativeImpl* NativeImpl
		{
			get
			{
				return m_pNativeImpl.GetRef();
			}
		}

		/// <summary>
		/// Only the disposing path does any work. The try/finally disposes the native handle even
		/// if removing the settings subscription throws. Dispose(false) releases nothing here.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					brib();
				}
				finally
				{
					((IDisposable)m_pNativeImpl).Dispose();
				}
			}
		}

		/// <summary>
		/// Runs the teardown through Dispose(true) and then tells the GC to skip finalization of
		/// this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace GuiClr.App
{
	public partial class NotificationManager
	{
		/// <summary>
		/// The teardown Dispose(true) runs before the native handle goes: stops listening to the
		/// settings manager, as the constructor started.
		/// </summary>
		private void brib()
		{
			GuiManagerBase instance = GuiManagerBase.Instance;
			// Both checks keep teardown from throwing when the GUI manager or its settings manager
			// is already null; in that case the removal is skipped.
			if (instance != null && instance.ClientSettingsManager != null)
			{
				instance.ClientSettingsManager.DisplayNotificationsChanged -= OnDisplayNotificationsChanged_;
			}
		}

		/// <summary>
		/// The native block is a vector (first, last, end of storage) of saved-view gid pointers;
		/// each becomes a managed SavedViewGid. A null block gives an empty list.
		/// </summary>
		private static unsafe List<SavedViewGid> bcxp(NativeLayouts.OpaqueBlock24_17* savedViews)
		{
			List<SavedViewGid> list = new List<SavedViewGid>();
			if (savedViews == null)
			{
				return list;
			}

			// The first pointer-sized slot holds the start of the element array and the second
			// holds its end; the third slot is not read. For example, a start at address A and an
			// end at A plus three pointers gives three gids.
			IntPtr* first = *(IntPtr**)savedViews;
			IntPtr* last = *((IntPtr**)savedViews + 1);
			// The null test covers a null start pointer. The loop then runs zero times and an
			// empty list is returned.
			for (IntPtr* p = first; p != null && p < last; ++p)
			{
				// Each element is read as a pointer to CmnSys.SavedViewGidInterop and wrapped in a
				// new SavedViewGid, keeping the native order.
				list.Add(new SavedViewGid((CmnSys.SavedViewGidInterop*)*p));
			}
			return list;
		}
	}
}
