using System;

using GuiClr.App;

namespace GuiClr.UserMgmt
{
    /// <summary>
    /// A VMS user of one cluster, as the user manager holds it and the user pages edit it. Edits
    /// change this object only; UserManager.AddUpdate sends them.
    /// </summary>
    public class User : IDisposable
    {
        /// <summary>
        /// A new user of the cluster, with a new id.
        /// </summary>
        public User(ClusterGid clusterId)
        {
            m_id = new UserGid(new EagleClr.Uuid(Guid.NewGuid()), clusterId);
            m_clusterId = clusterId;
            m_attributes = new VmsUserAttributes();
        }

        /// <summary>
        /// A user the cluster's directory already holds.
        /// </summary>
        public User(UserGid id, ClusterGid clusterId)
        {
            m_id = id;
            m_clusterId = clusterId;
            m_attributes = new VmsUserAttributes();
        }

        /// <summary>
        /// A copy to edit, so the one the manager holds stays as it is until the edit is saved.
        /// </summary>
        public User(User other)
        {
            m_id = other.m_id;
            m_clusterId = other.m_clusterId;
            Username = other.Username;
            FirstName = other.FirstName;
            LastName = other.LastName;
            EmailAddress = other.EmailAddress;
            CloudUsername = other.CloudUsername;
            m_cloudUserid = other.m_cloudUserid;
            Domain = other.Domain;
            Sid = other.Sid;
            LdapBaseDn = other.LdapBaseDn;
            InactivityTimeout = other.InactivityTimeout;
            PasswordTimeout = other.PasswordTimeout;
            m_password = other.m_password;
            m_attributes = new VmsUserAttributes(other.m_attributes);
        }

        public UserGid Id { get { return m_id; } }

        public ClusterGid ClusterGid { get { return m_clusterId; } }

        public string Username { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string CloudUsername { get; set; }

        public string CloudUserid { get { return m_cloudUserid; } }

        public string Domain { get; set; }

        public string Sid { get; set; }

        public string LdapBaseDn { get; set; }

        /// <summary>
        /// The name that tells users of a site apart: the user name, qualified by its domain when it
        /// has one.
        /// </summary>
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(Domain) ? Username : Domain + "\\" + Username; }
        }

        public TimeSpan InactivityTimeout { get; set; }

        public TimeSpan PasswordTimeout { get; set; }

        public VmsUserAttributes VmsAttributes { get { return m_attributes; } }

        /// <summary>
        /// The new password, sent with the next AddUpdate of this user; null when unchanged.
        /// </summary>
        public string Password { get { return m_password; } }

        public void SetPassword(string password)
        {
            m_password = password;
        }

        public void Dispose()
        {
            m_password = null;
        }

        private readonly UserGid m_id;
        private readonly ClusterGid m_clusterId;
        private readonly VmsUserAttributes m_attributes;
        private string m_cloudUserid;
        private string m_password;
    }
}
