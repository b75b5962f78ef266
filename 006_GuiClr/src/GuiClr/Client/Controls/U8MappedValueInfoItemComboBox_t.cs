/*
 * Parameterless subclass of ByteMappedValueInfoItemComboBoxControl that adds no members of its
 * own.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
    internal class U8MappedValueInfoItemComboBox_t : ByteMappedValueInfoItemComboBoxControl
    {
        public U8MappedValueInfoItemComboBox_t()
        {
        }
    }
}
