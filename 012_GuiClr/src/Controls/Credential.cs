/*
 * Holds a user name and password fixed at construction, plus a domain that can be set later, and
 * reports whether both the name and the password contain visible text.
 */
using System;

namespace GuiClr.Controls
{
    public class Credential : ICredential, IDisposable
    {
        //------------------------------------------------------------------
        #region Constructors
        internal Credential(string username, string password)
        {
            Username = username;
            Password = password;
        }
        #endregion // Constructors

        //------------------------------------------------------------------
        #region Properties

        public string Username { get; }

        public string Password { get; }

        /// <summary>
        /// False when either value is null, empty or only whitespace. Domain plays no part, so a
        /// name of "user" with a password of " " is invalid.
        /// </summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password);

        public string Domain { get; set; }

        #endregion // Properties

        //------------------------------------------------------------------
        #region IDisposable

        public void Dispose()
        {
            ;
        }

        #endregion // IDisposable
    }
}
