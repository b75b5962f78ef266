using System;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// What the dual-authorization dialog shows and gathers: the second user's name and password
    /// for a dual login, or, for the log-out view, the user who authorized and since when.
    /// </summary>
    public class DualAuthCredentials
    {
        public DualAuthCredentials()
        {
        }

        public DualAuthCredentials(string username, bool bIsReadOnly, bool bIsAuthorized, DateTime authorizedTime)
        {
            Username = username;
            IsReadOnly = bIsReadOnly;
            IsAuthorized = bIsAuthorized;
            AuthorizedTime = authorizedTime;
        }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool IsReadOnly { get; }

        public bool IsAuthorized { get; }

        public DateTime AuthorizedTime { get; }
    }
}
