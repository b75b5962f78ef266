namespace GuiClr.Client.Controls
{
    public partial class NumericInfoItemTextBox
    {
        /// <summary>
        /// Takes the display format that FormatNumber applies (e.g. "{0:f0}").
        /// </summary>
        public NumericInfoItemTextBox(IInfoItemTextHolder pTextBoxHolder, string stringFormat)
            : this(pTextBoxHolder)
        {
            m_pStringFormat = stringFormat;
        }

        /// <summary>
        /// Reads the text back as an unsigned number; false (value untouched) for text that is not one.
        /// </summary>
        protected virtual unsafe bool ParseNumber(string pValue, uint* value)
        {
            uint parsed;
            if (!uint.TryParse(pValue, out parsed))
                return false;
            *value = parsed;
            return true;
        }
    }
}
