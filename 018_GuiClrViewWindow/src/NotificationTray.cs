using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

using EagleClr;
using GuiClr.App;

namespace GuiClr.ViewWindow
{

	/// <summary>
	/// Class for accessing/mutating the local notification UI state.
	/// </summary>
	public class NotificationTray : ProxyBase, INotificationTray, IDisposable
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public NotificationTray()
		{
			// The tray shows at most k_maxNotification entries, sorted by severity and then by
			// time, newest first.
			m_notifications = new ObservableCollection<NotificationProxy>();
			INotificationManager notificationManager = GuiManager.Instance.NotificationManager;
			m_purgeNotificationsCommand = new Command(PurgeNotifications);

			notificationManager.NotificationAdded += OnNotificationAdded_;
			notificationManager.NotificationsPurged += OnNotificationsPurged_;

			var notifications = notificationManager.Notifications;

			// copy notifications that currently exist on us
			SortDescription severityDescription = new SortDescription("Severity", ListSortDirection.Descending);
			SortDescription timeStampDescriptino = new SortDescription("TimeStamp", ListSortDirection.Descending);

			if (notifications != null)
			{
				foreach (var notification in notifications)
				{
					m_notifications.Add(new NotificationProxy(notification));
					// MaxSeverity only reflects the notifications actually copied, not any skipped
					// past the cap.
					if (notification.Severity > m_maxSeverity)
					{
						m_maxSeverity = notification.Severity;
					}

					if (m_notifications.Count == k_maxNotification)
						break;
				}

				// A source with 150 notifications copies 100 of them and shows "100+".
				m_overNotificationCap = notifications.Count > k_maxNotification;
			}

			// The call to Refresh() seems to be required for the sort to take effect
			// without it, sorting doesn't occur until user manually changes scroll position
			// Also, it's optional if there are no UI items.
			ICollectionView view = CollectionViewSource.GetDefaultView(m_notifications);
			// Severity is the primary key, so time only orders entries of equal severity.
			view.SortDescriptions.Clear();
			view.SortDescriptions.Add(severityDescription);
            view.SortDescriptions.Add(timeStampDescriptino);
			view.Refresh();
		}
		private ObservableCollection<NotificationProxy> m_notifications;

		/// <summary>
		/// Disposal of class
		/// </summary>
		public void Dispose()
		{

			// Without this, the notification manager's events keep the tray referenced and still
			// delivering updates.
			GuiManagerBase.Instance.NotificationManager.NotificationAdded -= OnNotificationAdded_;
			GuiManagerBase.Instance.NotificationManager.NotificationsPurged -= OnNotificationsPurged_;
		}
	  
		/// <summary>
		/// Notifications
		/// </summary>
		public ICollectionView Notifications
		{
			get 
			{ 
				return CollectionViewSource.GetDefaultView(m_notifications);
			}
		}

		/// <summary>
		/// Count of notifications.
		/// </summary>
		public string NotificationCount
		{
			get
			{
				if (m_overNotificationCap)
				{
					// A "+" marks that entries were dropped at the cap, such as "100+".
					return m_notifications.Count + "+";
				}

				return m_notifications.Count.ToString();
			}
		}

		/// <summary>
		/// Command to purge notification.
		/// </summary>
		public Command PurgeNotificationsCommand
		{
			get
			{
				return m_purgeNotificationsCommand;
			}
		}

		/// <summary>
		/// HasNotifications
		/// </summary>
		public bool HasNotifications
		{
			get { return m_notifications != null && m_notifications.Count > 0; }
		}

		/// <summary>
		/// Is the notification window visible
		/// </summary>
		public bool IsVisible
		{
			get { return m_isVisible; }
			set { SetValue_(ref m_isVisible, value, () => IsVisible); }
		}
		private bool m_isVisible;

		/// <summary>
		/// Highest severity among the notifications
		/// </summary>
		public Severity MaxSeverity
		{
			get { return m_maxSeverity; }
		}

		/// <summary>
		/// Clear the notifications.
		/// </summary>
		public void PurgeNotifications()
		{
			SetValue_(ref m_isVisible, false, () => IsVisible); // get this before the notifications get cleared or the popup will go off screen
			GuiManagerBase.Instance.NotificationManager.PurgeNotifications();
		}

		/// <summary>
		/// Create a client notification
		/// </summary>
		/// <param name="message">the message</param>
		/// <param name="msgSeverity">severity of the message</param>
		public void AddNotification(string message, Severity msgSeverity = Severity.Warning)
		{
			// The notification goes to this tray only, not through the notification manager.
			Notification n = new Notification(DateTime.Now, message, msgSeverity);
			OnNotificationAdded_(n);
		}

		/// <summary>
		/// Callback when notification was added
		/// </summary>
		/// <param name="notification">the new notification</param>
		private void OnNotificationAdded_(Notification notification)
		{
			ICollectionView view = CollectionViewSource.GetDefaultView(m_notifications);

			// At the cap, the last item in sorted order is evicted first, which is the lowest
			// severity and oldest. This keeps the count at k_maxNotification.
			if (m_notifications.Count >= k_maxNotification)
			{
				view.MoveCurrentToLast();
				m_notifications.Remove(view.CurrentItem as NotificationProxy);
				m_overNotificationCap = true;
			}

			m_notifications.Add(new NotificationProxy(notification));
			// Refresh puts the new entry into sorted position.
			view.Refresh();

			// Severity only rises here; it drops back to Info only on purge.
			if (m_maxSeverity < notification.Severity)
			{
				m_maxSeverity = notification.Severity;
				RaisePropertyChanged_(() => MaxSeverity);
			}

			RaisePropertyChanged_(() => HasNotifications);
			RaisePropertyChanged_(() => NotificationCount);
		}

		/// <summary>
		/// Callback for when notifications were purged
		/// </summary>
		private void OnNotificationsPurged_()
		{
			// A purge also clears the cap flag, so the count loses its "+".
			m_notifications.Clear();
			m_overNotificationCap = false;
			m_maxSeverity = Severity.Info;
			SetValue_(ref m_maxSeverity, Severity.Info, () => MaxSeverity); 
			RaisePropertyChanged_(() => HasNotifications);
			RaisePropertyChanged_(() => NotificationCount);
		}

		private Command m_purgeNotificationsCommand;
		private bool m_overNotificationCap = false;
		private Severity m_maxSeverity = Severity.Info;
		private const int k_maxNotification = 100;
	}  // end of NotificationTray
}  // end of namespace GuiClr.ViewWindow
