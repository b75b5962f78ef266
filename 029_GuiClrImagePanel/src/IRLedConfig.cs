/*
 * Protobuf-serialized record of one infrared LED: its token and whether power is allowed, with
 * each setter routed through the base class's SetValue_.
 */
using System.Windows;
using ProtoBuf;

namespace GuiClr.ImagePanel
{
    [ProtoContract]
    public class IRLedConfig : ProxyBase
    {
        private string m_irLedToken;
        private bool m_allowedPower;

        /// <summary>
        /// Tags 1 and 2 identify the fields on the wire; renumbering them breaks reading of data
        /// already serialized.
        /// </summary>
        [ProtoMember(1)]
        public string IrLedToken
        {
            get
            {
                return m_irLedToken;
            }
            set
            {
                SetValue_(ref m_irLedToken, value, () => IrLedToken);
            }
        }

        [ProtoMember(2)]
        public bool AllowedPower
        {
            get
            {
                return m_allowedPower;
            }
            set
            {
                SetValue_(ref m_allowedPower, value, () => AllowedPower);
            }
        }
    }
}
