/*
 * Holds the view models behind login-related dialogs: a password edit with its confirmation, a
 * growing list of login result messages, a choice of another session to log out, and a server list
 * with a selection. The two IValidatable classes check their input in Validate, showing a modal
 * message box before returning false.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.ViewWindow
{
    public class UserPasswordEdit : IValidatable
    {
        public String Password
        {
            get;
            set;
        }

        public String ConfirmPassword 
        {
            get;
            set;
        }

        public String Message
        {
            get;
            set;
        }

        /// <summary>
        /// Compares the two strings by value, so two null passwords count as matching; derived
        /// classes may override this to add checks.
        /// </summary>
        public virtual bool Validate()
        {
            // Validate password and confirm password 
            if (Password != ConfirmPassword)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("PasswordMismatchErrorText"),
                                                  null,
                                                  DialogManager.Buttons.Ok,
                                                  DialogManager.Icon.Information);
                return false;
            }

            return true;
        }
    }

    // This class is for maintaining the results of the login and forcedLogout screens
    public class LoginResults
    {
        public void AddResult(String result)
        {
            m_results.Add(result);
            // A dialog showing this object opens only for the first result; later ones are
            // appended to the same ObservableCollection behind Results, which raises a change
            // notification for each.
            if (m_results.Count == 1)
            {
                DialogManager.ShowModalMessageBox(this);
            }
        }

        public void SetFailure()
        {
            m_bFailure = true;
        }

        public System.Collections.IEnumerable Results
        {
            get { return m_results; }
        }

        public bool Failure
        {
            // True once any result was added or SetFailure was called; neither can be undone.
            get { return m_results.Count > 0 || m_bFailure; }
        }

        readonly ObservableCollection<String> m_results = new ObservableCollection<String>();
        bool m_bFailure = false;
    }

    public class LoginForceLogout : IValidatable
    {
        public LoginForceLogout(List<LoginResultOtherSession> otherSessions)
        {
            m_sessions = otherSessions;
            // Sorts the caller's own list in place, since the reference is stored rather than
            // copied, ordering by Name with culture-sensitive comparison in which null names come
            // first.
            m_sessions.Sort(delegate(LoginResultOtherSession lhs, LoginResultOtherSession rhs)
            {
                return String.Compare(lhs.Name, rhs.Name);
            });

            if (m_sessions.Count > 0)
            {
                // Preselects the first session by name; with an empty list the selection stays
                // null and Validate fails until one is set.
                m_selectedSession = m_sessions[0];
            }
        }

        public List<LoginResultOtherSession> Sessions
        {
            get { return m_sessions; }
        }

        public LoginResultOtherSession? SelectedSession
        {
            get { return m_selectedSession; }
            set { m_selectedSession = value; }
        }

        public bool Validate()
        {
            // The session type is a nullable struct, so this checks whether any value is set.
            if ( null == m_selectedSession )
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ForcedLogoutFormNoSectionError"),
                                                  null,
                                                  DialogManager.Buttons.Ok,
                                                  DialogManager.Icon.Error);
                return false;
            }

            return true;
        }

        private List<LoginResultOtherSession>  m_sessions;
        private LoginResultOtherSession? m_selectedSession = null;
    }

    public class LoginServerList
    {
        public IEnumerable<ServerInfo> Servers
        {
            get;
            set;
        }

        public ServerInfo SelectedServer
        {
            get;
            set;
        }
    }
}
