/*
 * Bridges the display-adjustment settings (gamma, white level, black level and auto contrast)
 * between the saved client settings and an optional image panel view. Each property setter stores
 * its value and, when a view is attached, pushes it into the view's pipeline. While attached, the
 * proxy turns the view's histogram delivery on, keeps each histogram the view raises in Histogram,
 * and puts the earlier delivery state back in Dispose. Reset reloads the saved values,
 * RestoreFactorySettings applies the built-in constants, and SetAsDefaults writes the current
 * values back and saves them.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using EagleClr;
using GuiClr.App;
using GuiClr.ImagePanel;
using Localization = EagleClr.Localization;

namespace GuiClr
{
    public class DisplayAdjustmentProxy : ProxyBase, IDisplayAdjustmentProxy, IDisposable
    {
        #region Constructor

        public DisplayAdjustmentProxy()
            : this((ImagePanelVC)null) { }

        public DisplayAdjustmentProxy(ImagePanelVC vc)
            : this(GuiManager.Instance.ClientSettingsManager, vc) { }

        /// <summary>
        /// Order matters: m_vc and the settings manager are assigned before the four properties are
        /// loaded, so each setter below also pushes its saved value into the view's pipeline.
        /// </summary>
        public DisplayAdjustmentProxy(IClientSettingsManager settingsManager, ImagePanelVC vc)
        {
            m_vc = vc;
            m_clientSettingsManager = settingsManager;

            if (m_vc != null)
            {
                m_vc.Histogram += OnHistogram_;
                // The view's current SendHistograms value is kept so that Dispose can put it back,
                // and histograms are then forced on while this proxy is attached.
                m_bSendHistorgramState = m_vc.SendHistograms;
                m_vc.SendHistograms = true;
            }

            Gamma = m_clientSettingsManager.DisplayAdjustments.Gamma;
            WhiteLevel = m_clientSettingsManager.DisplayAdjustments.WhiteLevel;
            BlackLevel = m_clientSettingsManager.DisplayAdjustments.BlackLevel;
            EnableAutoContrast = m_clientSettingsManager.DisplayAdjustments.EnableAutoContrast;
        }

        #endregion

        #region IDisplayAdjustmentProxy Members

        public float BlackLevel
        {
            get { return m_blackLevel; }
            set
            {
                // The value is stored first and then forwarded to the view; with no view attached,
                // the value is only stored.
                SetValue_(ref m_blackLevel, value, () => BlackLevel);
                if (m_vc != null)
                    m_vc.SetPipelineColour(StreamPipelineColour.Black,value);
            }
        }


        private bool m_showAutoContrastBox = true;
        public string AutoContrastToolTipText
        {
            get
            {
                // Empty while the auto-contrast box is shown; the disabled explanation is returned
                // only when the box is hidden.
                string result = "";
                if (ShowAutoContrastBox == false)
                {
                    result = Localization.GetString("CameraSetupToggleAutoContrastToolTipDisabled");
                }
                return result;
            }
        }

        public bool ShowAutoContrastBox
        {
            get { return m_showAutoContrastBox; }
            set
            {
                SetValue_(ref m_showAutoContrastBox, value, () => ShowAutoContrastBox);
            }
        }

        public bool EnableAutoContrast
        {
            get { return m_enableAutoContrast; }
            set
            {
                SetValue_(ref m_enableAutoContrast, value, () => EnableAutoContrast);
                if (m_vc != null)
                    m_vc.AutoContrast = value;
            }
        }

        public float Gamma
        {
            get { return m_gamma; }
            set
            {
                SetValue_(ref m_gamma, value, () => Gamma);
                if (m_vc != null)
                    m_vc.SetPipelineColour(StreamPipelineColour.Gamma,value);
            }
        }

        public Histogram Histogram
        {
            get { return m_histogram; }
            // Set here from OnHistogram_, which receives each histogram the attached view raises.
            protected set { SetValue_(ref m_histogram, value, () => Histogram); }
        }

        public DisplayAdjustmentOptions Options
        {
            get { return m_options; }
            set
            {
                SetValue_(ref m_options, value, () => Options);
                // Histogram delivery in the view follows the Histogram flag of the new options, so
                // options without that flag turn SendHistograms off.
                if (m_vc != null)
                    m_vc.SendHistograms = m_options.HasFlag(DisplayAdjustmentOptions.Histogram);
            }
        }

        public float WhiteLevel
        {
            get { return m_whiteLevel; }
            set
            {
                SetValue_(ref m_whiteLevel, value, () => WhiteLevel);
                if (m_vc != null)
                    m_vc.SetPipelineColour(StreamPipelineColour.White,value);
            }
        }

        /// <summary>
        /// Reloads the saved defaults; auto contrast is left as it is while the auto-contrast box
        /// is hidden.
        /// </summary>
        public void Reset()
        {
            if (ShowAutoContrastBox)
            {
                EnableAutoContrast = m_clientSettingsManager.DisplayAdjustments.EnableAutoContrast;
            }
            Gamma = m_clientSettingsManager.DisplayAdjustments.Gamma;
            WhiteLevel = m_clientSettingsManager.DisplayAdjustments.WhiteLevel;
            BlackLevel = m_clientSettingsManager.DisplayAdjustments.BlackLevel;
        }

        /// <summary>
        /// Applies the built-in constants below and pushes them to the view, but does not persist
        /// them; SetAsDefaults is what saves values.
        /// </summary>
        public void RestoreFactorySettings()
        {
            EnableAutoContrast = k_factoryAutoContrast;
            Gamma = k_factoryGamma;
            WhiteLevel = k_factoryWhiteLevel;
            BlackLevel = k_factoryBlackLevel;
        }

        /// <summary>
        /// Persists the four current values as a new settings object and saves it immediately.
        /// </summary>
        public void SetAsDefaults()
        {
            m_clientSettingsManager.DisplayAdjustments = new DisplayAdjustmentSettings(
                Gamma, WhiteLevel, BlackLevel, EnableAutoContrast);
            m_clientSettingsManager.Save();
        }

        /// <summary>
        /// A null view is ignored. Removing the handler before adding it keeps a single
        /// subscription when the same view is passed again, and the view's SendHistograms state is
        /// recorded for Dispose.
        /// </summary>
        public void SetVC(ImagePanelVC vc)
        {
            if (vc == null) return;

            m_vc = vc;
            m_vc.Histogram -= OnHistogram_;
            m_vc.Histogram += OnHistogram_;
            m_bSendHistorgramState = m_vc.SendHistograms;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Restores the recorded SendHistograms state and detaches the handler; a second call finds
        /// m_vc null and only clears the settings reference.
        /// </summary>
        public void Dispose()
        {
            if (m_vc != null)
            {
                m_vc.SendHistograms = m_bSendHistorgramState;
                m_vc.Histogram -= OnHistogram_;
                m_vc = null;
            }

            m_clientSettingsManager = null;
        }

        #endregion

        private void OnHistogram_(Histogram histogram) 
        { 
            Histogram = histogram; 
        }
        
        private IClientSettingsManager m_clientSettingsManager;
        private bool m_enableAutoContrast;
        private bool m_bSendHistorgramState;
        private float m_blackLevel;
        private float m_gamma;
        private float m_whiteLevel;
        private Histogram m_histogram;
        private ImagePanelVC m_vc;
        private DisplayAdjustmentOptions m_options;
        /// <summary>
        /// Factory values applied by RestoreFactorySettings.
        /// </summary>
        internal const float k_factoryWhiteLevel = 0.98f;
        internal const float k_factoryBlackLevel = 0.005f;
        internal const float k_factoryGamma = 0.55f;
        internal const bool  k_factoryAutoContrast = true;
    }
}
