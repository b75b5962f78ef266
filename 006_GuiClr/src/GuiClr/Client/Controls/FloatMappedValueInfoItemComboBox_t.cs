/*
 * Parameterless subclass of FloatMappedValueInfoItemComboBoxControl that adds no members of its
 * own.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
    internal class FloatMappedValueInfoItemComboBox_t : FloatMappedValueInfoItemComboBoxControl
    {
        public FloatMappedValueInfoItemComboBox_t()
        {
        }
    }
}
