using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for an alarm.
    /// </summary>
    public class SearchResultAlarm : SearchResult
    {
        private App.AlarmGid m_pAlarmId;
        private string m_pAlarmName;
        private App.ServerGid m_serverGid;
        private string m_pMessage;
        private string m_pNote;
        private string m_pUserName;

        /// <summary>
        /// Create search result for an individual alarm.
        /// </summary>
        /// <param name="pAlarmId">Id of the alarm event in the event data store/</param>
        /// <param name="serverGid">Id of the server that generated the alarm.</param>
        /// <param name="pAlarmName">Name of the alarm.</param>
        /// <param name="pMessage">Short message or title of the alarm.</param>
        /// <param name="pNote">Event containing the user note.for this alarm.</param>
        /// <param name="pUserName">Name of the user that acknowledged the alarm.</param>
        /// <param name="time">Time of the acknowledgement.</param>
        public SearchResultAlarm(App.AlarmGid pAlarmId, App.ServerGid serverGid, string pAlarmName, string pMessage, string pNote, string pUserName, DateTime time)
            : base(null, time, time)
        {
            m_pAlarmId = pAlarmId;
            m_pAlarmName = pAlarmName;
            m_serverGid = serverGid;
            m_pMessage = pMessage;
            m_pNote = pNote;
            m_pUserName = pUserName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Empty try keeps the base cleanup inside finally, so it runs even if cleanup
                    // is added to the try later.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public override SearchResultType Type => SearchResultType.alarm;

        /// <summary>
        /// Return id of the alarm.
        /// </summary>
        public App.AlarmGid AlarmId => m_pAlarmId;

        /// <summary>
        /// Return name of the alarm.
        /// </summary>
        public string AlarmName => m_pAlarmName;

        /// <summary>
        /// Return the event message associated with the alarm.
        /// </summary>
        public string EventMessage => m_pMessage;

        /// <summary>
        /// Return the text of the user note associated with the alarm.
        /// </summary>
        public string Note => m_pNote;

        /// <summary>
        /// Return the name of the user that acknowledged the alarm.
        /// </summary>
        public string UserName => m_pUserName;

        /// <summary>
        /// Return the id of the server that generated the alarm.
        /// </summary>
        public override App.ServerGid ServerId => m_serverGid;
    }
}
