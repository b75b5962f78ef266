/*
 * Holds one network interface's address, name, operational status and traffic figures for a view,
 * keyed by a number given at construction. Unlike the hardware proxies, it derives from ProxyBase
 * directly, so it has no unit index or health status. Each settable property stores its value and
 * then calls RaisePropertyChanged_ with its own name, even when the value is unchanged.
 */
using System;

namespace GuiClr.Audit
{
    public class SiteHealthNetworkProxy : ProxyBase
    {
        private String m_networkIp;
        private String m_networkName;
        private String m_networkNum;
        private String m_networkOperStatus;
        private Decimal m_networkTrafficInbound;
        private Decimal m_networkTrafficOutbound;
        private Decimal m_networkLinkSpeed;

        public SiteHealthNetworkProxy( String networkNum )
        {
            // The number is stored once and NetworkNumber has no setter, so it cannot change.
            // Operational status starts as an empty string, while the IP and name stay null and
            // the decimals stay zero until set.
            m_networkNum = networkNum;
            m_networkOperStatus = "";
        }

        public String NetworkNumber
        {
            get { return m_networkNum; }
        }
        public String NetworkIp
        {
            get { return m_networkIp; }
            set
            {
                m_networkIp = value;
                RaisePropertyChanged_( "NetworkIp");
            }
        }
        public String NetworkName
        {
            get { return m_networkName; }
            set
            {
                m_networkName = value;
                RaisePropertyChanged_( "NetworkName" );
            }
        }
        public String NetworkOperStatus
        {
            get { return m_networkOperStatus; }
            set
            {
                m_networkOperStatus = value;
                RaisePropertyChanged_( "NetworkOperStatus" );
            }
        }
        public Decimal NetworkTrafficInbound
        {
            get { return m_networkTrafficInbound; }
            set
            {
                m_networkTrafficInbound = value;
                RaisePropertyChanged_( "NetworkTrafficInbound" );
            }
        }
        public Decimal NetworkTrafficOutbound
        {
            get { return m_networkTrafficOutbound; }
            set
            {
                m_networkTrafficOutbound = value;
                RaisePropertyChanged_( "NetworkTrafficOutbound" );
            }
        }
        /// <summary>
        /// Backed by m_networkLinkSpeed, but the notification uses the property name rather than
        /// the field name.
        /// </summary>
        public Decimal NetworkTrafficLinkSpeed
        {
            get { return m_networkLinkSpeed; }
            set
            {
                m_networkLinkSpeed = value;
                RaisePropertyChanged_( "NetworkTrafficLinkSpeed" );
            }
        }
    }
}
