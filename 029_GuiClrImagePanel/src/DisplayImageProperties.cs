/*
 * Links an ImageProperties object to an ImagePanelVC. The constructor subscribes to the
 * properties' PropertyChanged event and the VC's Histogram event, turns histogram sending on, and
 * pushes the current black, white and gamma levels at once. Each later property change pushes all
 * three levels again, and each incoming histogram is stored through SetValue_. Dispose removes
 * both subscriptions and switches histogram sending off. Either constructor argument may be null,
 * and the link for that argument is then skipped.
 */
namespace GuiClr.ImagePanel
{
    using EagleClr;
    using Linq = System.Linq;

    public class DisplayImageProperties : ProxyBase
    {
        public DisplayImageProperties( ImageProperties imageProperties, ImagePanelVC vc )
        {
            m_vc = vc;
            if ( m_vc != null )
            {
                m_vc.Histogram += OnHistogram_;
                m_vc.SendHistograms = true;
            }

            m_imageProperties = imageProperties;
            if ( m_imageProperties != null )
            {
                m_imageProperties.PropertyChanged += OnImagePropertyChanged_;
                // Passing null sender and args works because the handler reads neither of them;
                // this call applies the starting levels before any change happens.
                OnImagePropertyChanged_( null, null );
            }
        }

        public void Dispose()
        {
            if ( m_imageProperties != null )
            {
                m_imageProperties.PropertyChanged -= OnImagePropertyChanged_;
            }

            if ( m_vc != null )
            {
                // Sending is switched off before the handler is removed, the reverse of the
                // constructor's order.
                m_vc.SendHistograms = false;
                m_vc.Histogram -= OnHistogram_;
            }
        }


        //---------------------------------------------------------------------
        // Image properties

        public ImageProperties Properties { get { return m_imageProperties; } }
        public Histogram Histogram { get { return m_histogram; } }

        public bool IsDisableAutoContrastVisible
        {
            get
            {
                // This is read from configuration on every get, with false as the fallback value.
                return ConfigItems.GetBoolConfigItem( "CmnClient/Gui", "EnableAutoContrastOption", false );
            }
        }

        public bool DisableAutoContrast
        {
            get { return m_disableAutoContrast; }
            set
            {
                SetValue_( ref m_disableAutoContrast, value, () => DisableAutoContrast );
                // The VC's flag is kept as the inverse of this property, so setting
                // DisableAutoContrast to true sets AutoContrast to false.
                m_vc.AutoContrast = !m_disableAutoContrast;
            }
        }

        //---------------------------------------------------------------------
        // Private

        private void OnImagePropertyChanged_( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            if ( m_vc == null )
            {
                return;
            }
            // All three levels are sent whatever property changed, because the event args are
            // never checked.
            m_vc.SetPipelineColour( StreamPipelineColour.eBlack, m_imageProperties.BlackLevel );
            m_vc.SetPipelineColour( StreamPipelineColour.eWhite, m_imageProperties.WhiteLevel );
            m_vc.SetPipelineColour( StreamPipelineColour.eGamma, m_imageProperties.Gamma );
        }


        private void OnHistogram_( Histogram histogram )
        {
            // The property name is passed as a string here, while the other setters pass a lambda.
            SetValue_( ref m_histogram, histogram, "Histogram" );
        }


        private void RestoreToDefaults_()
        {
            if ( m_imageProperties != null )
            {
                m_imageProperties.Reset();
            }
        }


        private ImageProperties m_imageProperties;
        private ImagePanelVC m_vc;
        private Histogram m_histogram;

        private bool m_disableAutoContrast;

    }
}
