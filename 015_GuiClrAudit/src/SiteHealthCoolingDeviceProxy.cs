using System;

namespace GuiClr.Audit
{
    /// <summary>
    /// Cooling device row (/Hardware/CoolingDevices/); the health state comes from the base, the
    /// other values are the texts SiteHealthServerProxy fills in.
    /// </summary>
    public class SiteHealthCoolingDeviceProxy : SiteHealthHardwareProxy
    {
        private String m_locationName;
        private String m_status;
        private String m_type;
        private String m_stateSettings;

        public SiteHealthCoolingDeviceProxy( String unitIndex)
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
        public String StateSettings
        {
            get { return m_stateSettings; }
            set
            {
                m_stateSettings = value;
                RaisePropertyChanged_( "StateSettings" );
            }
        }
    }
}
