/*
 * Gives the access-control manager a GroupsAdded event that is safe to subscribe to from several
 * threads, and defines a plain object holding the connection settings for one access-control
 * server. Adding and removing subscribers lock the manager instance, and raising the event reads
 * the current invocation list once before calling it.
 */
namespace GuiClr.App
{
    public partial class AccessControlManager : IAccessControlManager
    {
        /// <summary>
        /// Invocation list behind GroupsAdded; null while nobody is subscribed.
        /// </summary>
        private GroupsAddedHandler m_groupsAdded;

        public virtual event GroupsAddedHandler GroupsAdded
        {
            // Synchronized locks on this instance, so concurrent adds and removes cannot lose each
            // other's updates; Combine returns a new list rather than changing the old one.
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

        /// <summary>
        /// Copies the field to a local first, so a removal on another thread between the null check
        /// and the call cannot leave it calling null; handlers added after the copy are not called
        /// this time.
        /// </summary>
        protected virtual void raise_GroupsAdded(global::System.Collections.Generic.IEnumerable<AccessControlGroup> groups)
        {
            GroupsAddedHandler handler = m_groupsAdded;
            if (handler != null)
            {
                handler(groups);
            }
        }
    }

    /// <summary>
    /// Holds the settings for connecting to one server; every property is a plain get/set with no
    /// validation, so null strings and a port of 0 are stored as given.
    /// </summary>
    public class AcmConnectionInfo : IAccessControlConnectionInfo
    {
        private global::EagleClr.Uuid m_id;

        private string m_serverName;

        private string m_serverAddress;

        private string m_username;

        private string m_password;

        private uint m_port;

        private string m_fingerprint;

        /// <summary>
        /// Always reports GalrarelAcm; the method is virtual, so a derived class can report a
        /// different type.
        /// </summary>
        public virtual AccessControlType_t AccessControlType()
        {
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
