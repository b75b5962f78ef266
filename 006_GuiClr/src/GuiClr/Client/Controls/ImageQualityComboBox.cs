/*
 * A byte-mapped combo box with minimum, maximum and default byte fields that all start at zero;
 * disposal forwards to the base.
 */
namespace GuiClr.Client.Controls
{
    using System.Runtime.InteropServices;

    internal class ImageQualityComboBox : U8MappedValueInfoItemComboBox_t
    {
        private byte m_minimum;
        private byte m_maximum;
        private byte m_default;

        public ImageQualityComboBox() : base()
        {
            this.m_minimum = 0;
            this.m_maximum = 0;
            this.m_default = 0;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            base.Dispose(b);
        }
    }
}
