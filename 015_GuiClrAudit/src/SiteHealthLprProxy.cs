/*
 * Describes the LPR installation for display: installed state, version, licence, service state and
 * version text, with IsVisible derived from three of them.
 */
using System;

namespace GuiClr.Audit
{
    public class SiteHealthLprProxy : ProxyBase
    {
        private Decimal m_lprVendor;
        private LprServiceState m_serviceState;
        private Boolean m_lprInstalled;
        private Boolean m_isLpr6Licensed;
        private String m_installedVersion;

        /// <summary>
        /// Until set, the service state is Unknown, the version text is "Unknown", both flags are
        /// false and LprVersion is zero, so IsVisible starts false.
        /// </summary>
        public SiteHealthLprProxy()
        {
            m_serviceState = LprServiceState.Unknown;
            m_lprInstalled = false;
            m_isLpr6Licensed = false;
            m_installedVersion = "Unknown";
        }

        public Decimal LprVersion
        {
            get { return m_lprVendor; }
            set
            {
                // "IsVisible" is passed too because that property is computed from this value and
                // has no setter to raise its own notification; the two flags below do the same.
                SetValue_( ref m_lprVendor, value, "LprVersion", "IsVisible" );
            }
        }
        public Boolean IsLprInstalled
        {
            get { return m_lprInstalled; }
            set
            {
                SetValue_( ref m_lprInstalled, value, "IsLprInstalled", "IsVisible" );
            }
        }
        public Boolean IsLpr6Licensed
        {
            get { return m_isLpr6Licensed; }
            set
            {
                SetValue_( ref m_isLpr6Licensed, value, "IsLpr6Licensed", "IsVisible" );
            }
        }
        public String InstalledVersion
        {
            get { return m_installedVersion; }
            set
            {
                SetValue_( ref m_installedVersion, value, "InstalledVersion" );
            }
        }
        public LprServiceState ServiceState
        {
            get { return m_serviceState; }
            set
            {
                SetValue_( ref m_serviceState, value, "ServiceState" );
            }
        }
        /// <summary>
        /// True only when the product is installed, licensed and its version is strictly above 5.
        /// For example, version 5.5 gives true, and version 5 gives false.
        /// </summary>
        public Boolean IsVisible
        {
            get { return this.IsLprInstalled && this.LprVersion > 5m && this.IsLpr6Licensed; }
        }
    }
}
