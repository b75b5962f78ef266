/*
 * Holds one cluster's login details and derives IsValid from a user manager's user list. IsValid
 * starts false and is recomputed each time the manager reports all users loaded. It is true only
 * when some user has the same username and carries the logged-in-client VMS attribute. Dispose
 * only detaches that handler; it leaves the manager itself alone.
 */
using EagleClr;
using GuiClr.UserMgmt;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GuiClr.App
{
    public class AcmCredentials : GuiClr.Controls.ICredential, IDisposable
    {
        private readonly IUserManager m_userManager;

        public AcmCredentials(ClusterGid clusterId, string username, string password, string domain, string certificate, IUserManager userManager = null)
        {
            this.ClusterGid = clusterId;
            this.Username = username;
            this.Password = password;
            this.Domain = domain;
            this.Certificate = certificate;
            this.m_userManager = userManager;
            // Without an injected manager, one is built for this credential's cluster, so
            // ClusterGid must already be set at this point.
            if (this.m_userManager == null)
            {
                this.m_userManager = new UserManager(this.ClusterGid, true);
            }
            this.m_userManager.AllLoaded += new AllLoadedHandler(this.OnUserManagerAllLoaded_);
        }

        public string Certificate { get; }

        public ClusterGid ClusterGid { get; }

        public string Domain { get; }

        public bool IsValid { get; private set; }

        public string Password { get; }

        public string Username { get; }

        public void Dispose()
        {
            if (this.m_userManager != null)
            {
                this.m_userManager.AllLoaded -= new AllLoadedHandler(this.OnUserManagerAllLoaded_);
            }
        }

        private void OnUserManagerAllLoaded_(EagleClr.Error error, ClusterGid clusterId)
        {
            // The error argument is not consulted, so a failed load yields whatever users the
            // manager currently exposes.
            this.IsValid = this.m_userManager.Users.Any<User>(this.IsLoggedInClientUser_);
        }

        private bool IsLoggedInClientUser_(User user)
        {
            return user.Username == this.Username && user.VmsAttributes[VmsUserAttribute.VMS_ATTR_LOGGED_CLIENT];
        }
    }
}
