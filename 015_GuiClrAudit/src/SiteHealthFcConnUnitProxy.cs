/*
 * Holds the descriptive text for one connected unit so a view can bind to it. The unit's index is
 * fixed at construction by the base class, and the health status is inherited from there. Each
 * text property stores whatever it is given and then calls RaisePropertyChanged_ with its own
 * name, so the notification fires on every assignment, even of an equal value. A command lets the
 * view open the unit's URL as an external process.
 */
using System;
using System.Diagnostics;

namespace GuiClr.Audit
{
    public class SiteHealthFcConnUnitProxy : SiteHealthHardwareProxy
    {
        private String m_unitId;
        private String m_state;
        private String m_status;
        private String m_name;
        private String m_location;
        private String m_unitUrl;
        private String m_lastUpdated;

        /// <summary>
        /// The index is only forwarded to the base. UnitId is a separate value that is filled in
        /// later through its setter.
        /// </summary>
        public SiteHealthFcConnUnitProxy(String unitIndex)
            : base( unitIndex )
        {
        }

        public String UnitId
        {
            get { return m_unitId; }
            set
            {
                m_unitId = value;
                RaisePropertyChanged_("UnitId");
            }
        }
        public String State
        {
            get { return m_state; }
            set
            {
                m_state = value;
                RaisePropertyChanged_("State");
            }
        }
        public String Status
        {
            get { return m_status; }
            set
            {
                m_status = value;
                RaisePropertyChanged_("Status");
            }
        }
        public String Name
        {
            get { return m_name; }
            set
            {
                m_name = value;
                RaisePropertyChanged_("Name");
            }
        }
        public String Location
        {
            get { return m_location; }
            set
            {
                m_location = value;
                RaisePropertyChanged_("Location");
            }
        }
        public String LastUpdated
        {
            get { return m_lastUpdated; }
            set
            {
                m_lastUpdated = value;
                RaisePropertyChanged_("LastUpdated");
            }
        }
        public String UnitUrl
        {
            get { return m_unitUrl; }
            set
            {
                m_unitUrl = value;
                RaisePropertyChanged_( "UnitUrl" );
            }
        }

        /// <summary>
        /// A new Command wrapping OnUnitUrlClick_ is built on each read, so UnitUrl is read when
        /// the command runs, not when the command is fetched.
        /// </summary>
        public System.Windows.Input.ICommand UnitUrlClickCommand
        {
            get { return new Command(OnUnitUrlClick_); }
        }

        private void OnUnitUrlClick_()
        {
            Process.Start( new ProcessStartInfo( this.UnitUrl ));
        }
    }
}
