/*
 * Holds the choices for a site upgrade bundle: three include flags, all true when constructed, a
 * flag saying whether bundles are supported that is fixed when the object is built, and a warning
 * text. Each flag setter passes its field by reference, the new value and a lambda naming the
 * property to the base class's SetValue_.
 */
using System;

namespace GuiClr.Setup
{
     public class SiteUpgradeBundleOptions : ProxyBase, IDisposable
    {
        public SiteUpgradeBundleOptions(bool bBundleSupported)
        {
            m_bClientBundle = true;
            m_bFirmwareBundle = true;
            m_bWepBundle = true;

            m_bBundleSupported = bBundleSupported;
        }

        public void Dispose()
        {
        }

        public bool ClientBundle
        {
            set { base.SetValue_(ref m_bClientBundle, value, () => this.ClientBundle); }
            get { return m_bClientBundle; }
        }
        public bool FirmwareBundle
        {
            set { base.SetValue_(ref m_bFirmwareBundle, value, () => this.FirmwareBundle); }
            get { return m_bFirmwareBundle; }
        }
        public bool WepBundle
        {
            set { base.SetValue_(ref m_bWepBundle, value, () => this.WepBundle); }
            get { return m_bWepBundle; }
        }

        /// <summary>
        /// Read-only because only the constructor sets it.
        /// </summary>
        public bool BundleSupported
        {
            get { return m_bBundleSupported; }
        }

        /// <summary>
        /// A plain auto-property, so unlike the flags it does not go through SetValue_.
        /// </summary>
        public string UpgradeWarning { get; set; }

        bool m_bClientBundle;
        bool m_bFirmwareBundle;
        bool m_bWepBundle;
        bool m_bBundleSupported;
    }
}
