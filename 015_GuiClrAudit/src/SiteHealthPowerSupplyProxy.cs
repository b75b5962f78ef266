/*
 * Holds the location, status, type and sensor state text for one power supply. The unit index is
 * passed to the base class, and the health status is inherited from it. Each setter stores the
 * value and then calls RaisePropertyChanged_ with its property name. Nothing is checked or
 * converted, so null or empty strings pass straight through.
 */
using System;

namespace GuiClr.Audit
{
    public class SiteHealthPowerSupplyProxy : SiteHealthHardwareProxy
    {
        private String m_locationName;
        private String m_status;
        private String m_type;
        private String m_sensorState;

        public SiteHealthPowerSupplyProxy( String unitIndex)
            :
            base( unitIndex )
        {
        }

        public String LocationName
        {
            get { return m_locationName; }
            set
            {
                m_locationName = value;
                RaisePropertyChanged_( "LocationName" );
            }
        }
        public String Status
        {
            get { return m_status; }
            set
            {
                m_status = value;
                RaisePropertyChanged_( "Status" );
            }
        }
        public String Type
        {
            get { return m_type; }
            set
            {
                m_type = value;
                RaisePropertyChanged_( "Type" );
            }
        }
        public String SensorState
        {
            get { return m_sensorState; }
            set
            {
                m_sensorState = value;
                RaisePropertyChanged_( "SensorState" );
            }
        }
    }
}
