/*
 * Holds a priority queue of notifications and lets callers add or purge them, with events for
 * each. It also exposes events for notification-driven actions such as opening live video,
 * intercom, focus-attention, saved views, discovery, LPR matches, license and certificate notices,
 * door events and device errors.
 */
using System.Collections.Generic;
using GuiClr.WpfBase;
using GuiClr.Containers;
using System.Windows.Controls;
using System.Windows;

namespace GuiClr.App
{
    public interface INotificationManager
    {
        /// <summary>
        /// Purging is available both directly and through PurgeNotificationsCommand for UI binding;
        /// NotificationsPurged signals it.
        /// </summary>
        void PurgeNotifications();

        /// <summary>
        /// All queued notifications that will potentially be shown via the UI
        /// </summary>
        PriorityQueue<Notification> Notifications { get; }

        /// <summary>
        /// Number of notifications that are currently queued
        /// </summary>
        int NotificationCount { get; }
        Command PurgeNotificationsCommand { get; }

        /// <summary>
        /// Adding is paired with the NotificationAdded event.
        /// </summary>
        void AddNotification(Notification notification);
        event NotificationAddedHandler NotificationAdded;
        event VoidHandler NotificationsPurged;

        event OpenLiveHandler OpenLive;
        event VideoIntercomHandler VideoIntercom;
        event FocusAttentionHandler FocusAttention;
        event OpenSavedViewHandler OpenSavedView;
        event DevicesDiscoveredHandler OnDeviceDiscovery;
        event LprMatchEventHandler LprMatchEvent;
        /// <summary>
        /// License attention and reactivation each come in two variants: one raised at login and
        /// one raised afterwards.
        /// </summary>
        event LicenseAttentionHandler OnLoginNotifyLicenseAttention;
        event LicenseAttentionHandler OnNotifyLicenseAttention;
        event LicenseAttentionHandler OnLoginNotifyLicenseReactivation;
        event LicenseAttentionHandler OnNotifyLicenseReactivation;
        event CertificatePinningAttentionHandler OnNotifyAccessControlCertChanged;
        event DoorEventHandler OnDoorEventDetected;
        event DevicesErrorHandler OnLoginNotifyDeviceError;
    }
}
