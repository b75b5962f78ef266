/*
 * Represents one user or group as a selectable alarm recipient whose time delay is kept as
 * separate hours and minutes. TimeDelay is assembled from, and split back into, those two fields.
 * Deselecting a recipient resets its delay to zero, while selecting it keeps whatever delay it
 * already had.
 */
using GuiClr.App;
using System;

namespace GuiClr.Alarms
{
    public class AlarmRecipient : ProxyBase
    {
        private bool m_canEditTimeDelay = true;
        private bool m_isSelected;
        private string m_userName;
        private string m_firstName;
        private string m_lastName;
        private int m_hours;
        private int m_minutes;
        private bool m_isGroup;
        private Gid m_gid;

        /// <summary>
        /// First and last names default to empty strings; AlarmRecipientsSettings.Update creates
        /// groups this way, passing only a display name.
        /// </summary>
        public AlarmRecipient(string userName, string firstName = "", string lastName = "")
        {
            m_userName = userName;
            m_firstName = firstName;
            m_lastName = lastName;
            IsGroup = false;
            IsSelected = false;
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                SetValue_(ref m_isSelected, value);

                // Only clearing the selection touches the delay: Hours and Minutes become zero
                // through TimeDelay. The constructor's IsSelected = false therefore also starts
                // every recipient at zero delay.
                if (!value)
                {
                    TimeDelay = new TimeSpan(0);
                }
            }
        }

        public string UserName { get { return m_userName; } }

        public string FirstName { get { return m_firstName; } }

        public string LastName { get { return m_lastName; } }

        /// <summary>
        /// Reading yields hours and minutes with zero days and seconds. Setting keeps only the
        /// Hours and Minutes components, so 1 day 2 h 30 min 15 s is stored as 2 h 30 min.
        /// </summary>
        public TimeSpan TimeDelay
        {
            get { return new TimeSpan(0, m_hours, m_minutes, 0); }
            set
            {
                Hours = value.Hours;
                Minutes = value.Minutes;
            }
        }

        /// <summary>
        /// No range check here; if Hours is 30 when TimeDelay is read, the TimeSpan constructor
        /// carries it over as 1 day 6 hours.
        /// </summary>
        public int Hours
        {
            get { return m_hours; }
            set { SetValue_(ref m_hours, value, nameof(Hours)); }
        }

        public int Minutes
        {
            get { return m_minutes; }
            set { SetValue_(ref m_minutes, value, nameof(Minutes)); }
        }

        public bool IsGroup
        {
            get { return m_isGroup; }
            set { SetValue_(ref m_isGroup, value); }
        }

        public Gid Gid
        {
            get { return m_gid; }
            set { SetValue_(ref m_gid, value); }
        }

        /// <summary>
        /// Starts true; AlarmRecipientsSettings.Update overwrites it for every recipient it builds.
        /// </summary>
        public bool CanEditTimeDelay
        {
            get { return m_canEditTimeDelay; }
            set { SetValue_(ref m_canEditTimeDelay, value); }
        }
    }
}
