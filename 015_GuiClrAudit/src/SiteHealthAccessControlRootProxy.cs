/*
 * Mirrors one access-control root's status for a site-health view. The constructor copies an
 * initial status and subscribes to later changes for that root's id. Each change copies the id,
 * name, endpoint and the three connection flags. It then derives DeviceStatus from the flags and
 * IsVisible from DeviceStatus. VisibleChanged passes the visibility on to listeners, and Dispose
 * removes the subscription.
 */
using System;
using System.Linq.Expressions;

using EagleClr;
using GuiClr.App;

namespace GuiClr.Audit
{
    public class SiteHealthAccessControlRootProxy : ProxyBase, IDisposable
    {
        #region Private fields.

        private string m_name;
        private AccessControlGid m_id;

        public bool m_isConnected;

        private bool m_isVisible;

        private SiteHealthAccessControlRootStatus m_deviceStatus;

        string m_endpointStr;

        #endregion

        #region Constructors

        /// <summary>
        /// With a null status nothing is copied or subscribed, and every field keeps its default.
        /// The handler runs before subscribing because the handler is what sets m_id, the key the
        /// subscription is registered under.
        /// </summary>
        public SiteHealthAccessControlRootProxy(AccessControlRootStatus status)
        {
            if (null != status)
            {
                OnAccessControlRootStatusChanged_(status);
                GuiManager.Instance.SystemCatalog.AccessControlRootStatusChanged[m_id] += OnAccessControlRootStatusChanged_;
            }
        }

        #endregion

        #region Public interface.

        // Implement the IDisposable interface
        public void Dispose()
        {
            // Unsubscribes under the current m_id. That matches the constructor's key only while
            // status updates keep reporting the same id.
            GuiManager.Instance.SystemCatalog.AccessControlRootStatusChanged[m_id] -= OnAccessControlRootStatusChanged_;
        }

        /// <summary>
        /// Connected wins over the other flags. Otherwise Disconnected picks Offline or Error by
        /// IsError. With neither Connected nor Disconnected set, the result is Unknown whatever
        /// IsError says. For example, Connected false, Disconnected true and Error true gives
        /// Error. Visibility is refreshed afterwards because it reads the new DeviceStatus.
        /// </summary>
        public void UpdateDeviceStatus()
        {
            if (IsConnected)
            {
                DeviceStatus = SiteHealthAccessControlRootStatus.Online;
            }
            else if (IsDisconnected && !IsError)
            {
                DeviceStatus = SiteHealthAccessControlRootStatus.Offline;
            }
            else if (IsDisconnected && IsError)
            {
                DeviceStatus = SiteHealthAccessControlRootStatus.Error;
            }
            else
            {
                DeviceStatus = SiteHealthAccessControlRootStatus.Unknown;
            }
            UpdateDeviceVisibility_();
        }

        public void UpdateDeviceVisibility_()
        {
            // Only Offline hides the root; Online, Error and Unknown all stay visible.
            IsVisible = (DeviceStatus != SiteHealthAccessControlRootStatus.Offline);
        }

        #endregion

        #region Events

        private void OnAccessControlRootStatusChanged_(IAccessControlRootStatus iStatus)
        {
            // The cast throws InvalidCastException for any other IAccessControlRootStatus
            // implementation. Every value is copied before UpdateDeviceStatus so the derived
            // status sees one complete snapshot.
            AccessControlRootStatus accessControlRootStatus = (AccessControlRootStatus)iStatus;
            DeviceId = accessControlRootStatus.Id;

            IsConnected = accessControlRootStatus.IsConnected;
            IsDisconnected = accessControlRootStatus.IsDisconnected;
            IsError = accessControlRootStatus.IsError;
            Name = accessControlRootStatus.Name;
            Endpoint = accessControlRootStatus.Endpoint;
            UpdateDeviceStatus();
        }

        public event BoolHandler VisibleChanged; 

        #endregion

        #region Public Properties

        public AccessControlGid DeviceId
        {
            get
            {
                return m_id;
            }
            set
            {
                SetValue_(ref m_id, value, () => DeviceId);
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                SetValue_(ref m_name, value, () => Name);
            }
        }

        public string Endpoint
        {
            get
            {
                return m_endpointStr;
            }
            set
            {
                SetValue_(ref m_endpointStr, value, () => Endpoint);
            }
        }

        public bool IsConnected
        {
            get
            {
                return m_isConnected;
            }
            set
            {
                SetValue_(ref m_isConnected, value, () => IsConnected);
            }
        }

        /// <summary>
        /// IsDisconnected and IsError are plain auto-properties, not routed through SetValue_; they
        /// take effect only through UpdateDeviceStatus.
        /// </summary>
        public bool IsDisconnected
        {
            get;
            set;
        }

        public bool IsError
        {
            get;
            set;
        }

        /// <summary>
        /// Starts true, so a new row starts expanded.
        /// </summary>
        private bool m_isExpanded = true;
        public bool IsExpanded
        {
            get
            {
                return m_isExpanded;
            }
            set
            {
                SetValue_(ref m_isExpanded, value, () => IsExpanded);
            }
        }

        public SiteHealthAccessControlRootStatus DeviceStatus
        {
            get
            {
                return m_deviceStatus;
            }
            // Private setter: the status is derived only by UpdateDeviceStatus.
            private set
            {
                SetValue_(ref m_deviceStatus, value, () => DeviceStatus);
            }
        }

        public bool IsVisible
        {
            get { return m_isVisible; }
            set
            {
                SetValue_(ref m_isVisible, value, () => IsVisible);
                // VisibleChanged fires each time the setter runs, even when the value is
                // unchanged, so every status update notifies listeners.
                if(null != VisibleChanged)
                {
                    VisibleChanged(m_isVisible);
                }
            }
        }

        #endregion
    }
}
