using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// TextBox that rejects keystrokes outside a numeric character set. Paste and any keys pressed
    /// with Ctrl are let through unchecked.
    /// </summary>
    public class NumericTextBox : System.Windows.Forms.TextBox
    {
        public NumericTextBox()
        {
            m_bHex = false;
            m_bSigned = true;
            m_bFloating = true;
        }

        #region Properties

        /// <summary>
        /// Sets whether hex numbers (0x0 - 0xF or 0X0 - 0XF) are allowed as input.
        /// </summary>
        public bool HexNumber
        {
            // The HexNumber, SignedNumbers and FloatingNumbers settings are stored here, but only
            // SignedNumbers is read during key filtering.
            get { return m_bHex; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bHex = value; }
        }

        /// <summary>
        /// Sets whether it is allowed to input (additional) sign charachters as '-' or '+'.
        /// </summary>
        public bool SignedNumbers
        {
            get { return m_bSigned; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bSigned = value; }
        }

        /// <summary>
        /// Sets whether floating point numbers are possible, i.e. numbers with a decimal dot.
        /// </summary>
        public bool FloatingNumbers
        {
            get { return m_bFloating; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bFloating = value; }
        }
        #endregion

        #region Event handlers

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;

            bool valid = false;

            // digits
            valid = (Char.IsDigit(c)) ? true : valid;

            // signs
            if (c == '-' || c == '+')
            {
                if (m_bSigned)
                {
                    // A sign is accepted only while the box is empty, whatever the caret position.
                    valid = (!String.IsNullOrEmpty(Text)) ? valid : true;
                }
            }

            // decimal dot
            string localizedDecimalSeparator = CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
            // Only the first character of the culture's decimal separator is matched, and a second
            // separator is refused once the text already contains one.
            if (c == localizedDecimalSeparator[0])
            {
                string text = Text;
                if (Module1.fij(ref text))
                {
                    valid = (Text.Contains(localizedDecimalSeparator)) ? valid : true;
                }
            }

            // Check for backspace
            valid = (c == 8) ? true : valid;

            // Override invalid character recognition if Ctrl + V is called
            if ((ModifierKeys & Keys.Control) == 0 && !valid)
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }
        #endregion

        #region Members

        bool m_bHex;
        bool m_bSigned;
        bool m_bFloating;
        #endregion
    }
}
