namespace GuiClr.App
{
    public class AccessControlManager : IAccessControlManager
    {
        private GroupsAddedHandler m_groupsAdded;

        public virtual event GroupsAddedHandler GroupsAdded
        {
            // Synchronized add and remove lock the instance, so concurrent subscriptions are not
            // lost.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_groupsAdded = (GroupsAddedHandler)global::System.Delegate.Combine(m_groupsAdded, value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_groupsAdded = (GroupsAddedHandler)global::System.Delegate.Remove(m_groupsAdded, value);
            }
        }

        protected virtual void raise_GroupsAdded(global::System.Collections.Generic.IEnumerable<AccessControlGroup> groups)
        {
            // A local copy guards against a handler being removed between the null check and the
            // call.
            GroupsAddedHandler handler = m_groupsAdded;
            if (handler != null)
            {
                // Invoked on the caller's thread, with no lock held.
                handler(groups);
            }
        }

        // No access-control server is reachable without the native engine: each request answers
        // NotSupported through its handler, on the caller's thread.
        public virtual void GrantDoorAccess(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void GetGroups(AccessControlGid rootGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void UpdateConnectionInfo(ClusterGid clusterGid, IAccessControlConnectionInfo connectionInfo, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled, ConnectionInfoUpdateRspFn rspCb)
        {
            rspCb?.Invoke(global::EagleClr.Error.NotSupported, null, null);
        }

        public virtual void SubscribeDoorEvents(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void UnsubscribeDoorEvents(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void GetIdentityPhoto(AccessControlGid identityGid, uint width, uint height, GetIdentityPhotoRspFn resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported, null);
        }

        public virtual void QueryIdentities(ClusterGid clusterGid, string queryString, uint pageNumber, uint pageSize, IdentitiesHandlerRspFn resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported, null);
        }

        /// <summary>
        /// False: no cluster logs in through an access-control system here.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsLoginAccessControl(ClusterGid clusterGid)
        {
            return false;
        }
    }

    /// <summary>
    /// Mutable connection settings; no property validates its value.
    /// </summary>
    public class AcmConnectionInfo : IAccessControlConnectionInfo
    {
        private global::EagleClr.Uuid m_id;

        private string m_serverName;

        private string m_serverAddress;

        private string m_username;

        private string m_password;

        /// <summary>
        /// Stored as given; no range check, so values above 65535 are kept.
        /// </summary>
        private uint m_port;

        private string m_fingerprint;

        public virtual AccessControlType_t AccessControlType()
        {
            // Always reports the same type regardless of the stored settings.
            return AccessControlType_t.GalrarelAcm;
        }

        public global::EagleClr.Uuid Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public string ServerName
        {
            get
            {
                return m_serverName;
            }
            set
            {
                m_serverName = value;
            }
        }

        public string ServerAddress
        {
            get
            {
                return m_serverAddress;
            }
            set
            {
                m_serverAddress = value;
            }
        }

        public string Username
        {
            get
            {
                return m_username;
            }
            set
            {
                m_username = value;
            }
        }

        public string Password
        {
            get
            {
                return m_password;
            }
            set
            {
                m_password = value;
            }
        }

        public uint Port
        {
            get
            {
                return m_port;
            }
            set
            {
                m_port = value;
            }
        }

        public string Fingerprint
        {
            get
            {
                return m_fingerprint;
            }
            set
            {
                m_fingerprint = value;
            }
        }
    }
}
