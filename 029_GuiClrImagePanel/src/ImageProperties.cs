/*
 * Holds three float display settings (gamma, white level and black level), each set through
 * ProxyBase's SetValue_ helper and starting at a fixed default. Reset returns all three to those
 * defaults.
 */
namespace GuiClr.ImagePanel
{
    using Linq = System.Linq;

    public class ImageProperties : ProxyBase
    {
        public ImageProperties()
        {
        }

        public float Gamma
        { 
            get { return m_gamma; } 
            set { SetValue_( ref m_gamma, value, () => Gamma ); }
        }
        public float WhiteLevel
        {
            get { return m_whiteLevel; }
            set { SetValue_( ref m_whiteLevel, value, () => WhiteLevel ); }
        }
        public float BlackLevel
        {
            get { return m_blackLevel; }
            set { SetValue_( ref m_blackLevel, value, () => BlackLevel ); }
        }

        public void Reset()
        {
            // Reset writes through SetValue_ like the setters rather than assigning the fields
            // directly, so it is handled the same way as setting each property.
            SetValue_( ref m_gamma, k_gammaDefault, () => Gamma );
            SetValue_( ref m_whiteLevel, k_whiteDefault, () => WhiteLevel );
            SetValue_( ref m_blackLevel, k_blackDefault, () => BlackLevel );
        }

        private const float k_gammaDefault = 0.55f;
        private const float k_blackDefault = 0.005f;
        private const float k_whiteDefault = 0.98f;

        /// <summary>
        /// The fields start at the same constants that Reset uses, so a new instance matches a
        /// reset one.
        /// </summary>
        private float m_gamma = k_gammaDefault;
        private float m_whiteLevel = k_whiteDefault;
        private float m_blackLevel = k_blackDefault;
    }
}
