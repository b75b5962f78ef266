/*
 * Hosts the WPF recipient view inside a Windows Forms ElementHost, using a new
 * AlarmRecipientsSettings as its data context. Calls and the UsersChanged event pass straight
 * through to that object, and arrays at this boundary are converted to and from the lists the WPF
 * side uses.
 */
using GuiClr.App;
using GuiClr.UserMgmt;
using System.Linq;
using System.Windows.Forms.Integration;

namespace GuiClr.Alarms
{
    public class AlarmRecipientsSettingsWinForms : ElementHost
    {
        public event VoidHandler UsersChanged;

        public AlarmRecipientsSettingsWinForms()
        {
            m_hostedControl = new AlarmRecipientsSettingsView();
            m_wpfPanel = new AlarmRecipientsSettings();
            m_hostedControl.DataContext = m_wpfPanel;
            Child = m_hostedControl;

            // Relays the inner event so Windows Forms callers can subscribe here rather than on
            // the WPF object.
            m_wpfPanel.UsersChanged += OnUserListChanged_;
        }

        private readonly AlarmRecipientsSettingsView m_hostedControl;
        private readonly AlarmRecipientsSettings m_wpfPanel;

        private void OnUserListChanged_()
        {
            if (UsersChanged != null) UsersChanged();
        }

        public void Update(UserManager manager, bool canEditAlarmWaitTimes)
        {
            // Reads the settings back from DataContext rather than m_wpfPanel, so if the data
            // context was replaced with another type the update is skipped.
            AlarmRecipientsSettings settings = m_hostedControl.DataContext as AlarmRecipientsSettings;
            if (settings == null) return;

            settings.Update(manager, canEditAlarmWaitTimes);
        }

        public void GetSelectedUsersGroups(out AlarmUser[] usersGroups)
        {
            usersGroups = m_wpfPanel.GetSelectedUsersGroups().ToArray();
        }

        public void SetSelectedUsersGroups(AlarmUser[] usersGroups)
        {
            m_wpfPanel.SetSelectedUsersGroups(usersGroups.ToList());
        }

        public void SelectAll()
        {
            m_wpfPanel.SelectAll();
        }
    }
}
