namespace GuiClr.Audit
{
    /// <summary>
    /// This class inherits the Hardware Proxy and extends to provide the additional
    /// functionality particularly for temperature probe monitoring. The constructor is called with
    /// the PARENT_UNIT index to which these devices are connected.
    /// </summary>
    public class SiteHealthTemperatureProbeProxy : SiteHealthHardwareProxy
    {
        #region Field Members

        /// <summary>
        /// Holds the text value to identify the location for this temperature probe.
        /// </summary>
        private string m_locationName;

        /// <summary>
        /// Holds the text value for the probe status.
        /// </summary>
        private string m_status;

        /// <summary>
        /// Holds the probe type.
        /// </summary>
        private string m_type;

        /// <summary>
        /// Holds the probe state settings.
        /// </summary>
        private string m_stateSettings;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="unitIndex">Unique Identifier for the Parent Unit</param>
        public SiteHealthTemperatureProbeProxy(string unitIndex)
            : base(unitIndex)
        {
            // Empty
        }

        #region Properties
        /// <summary>
        /// Gets or sets the name of the location the temperature probe is attached to.
        /// </summary>
        public string LocationName
        {
            get
            {
                return m_locationName;
            }

            set
            {
                m_locationName = value;
                // Every set raises a change notification, even when the value is the same.
                RaisePropertyChanged_("LocationName");
            }
        }

        /// <summary>
        /// Gets or sets the probe status.
        /// </summary>
        public string Status
        {
            get
            {
                return m_status;
            }

            set
            {
                m_status = value;
                // Every set raises a change notification, even when the value is the same.
                RaisePropertyChanged_("Status");
            }
        }

        /// <summary>
        /// Gets or sets the Probe Type.
        /// </summary>
        public string Type
        {
            get
            {
                return m_type;
            }

            set
            {
                m_type = value;
                // Every set raises a change notification, even when the value is the same.
                RaisePropertyChanged_("Type");
            }
        }

        /// <summary>
        /// Gets or sets Probe State settings.
        /// </summary>
        public string StateSettings
        {
            get
            {
                return m_stateSettings;
            }

            set
            {
                m_stateSettings = value;
                // Every set raises a change notification, even when the value is the same.
                RaisePropertyChanged_("StateSettings");
            }
        }
        #endregion Properties
    }
}
