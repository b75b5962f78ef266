/*
 * Parameterless subclass of Int32MappedValueInfoItemComboBoxControl that adds no members of its
 * own.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
    internal class EnumMappedValueInfoItemComboBox_t : Int32MappedValueInfoItemComboBoxControl
    {
        public EnumMappedValueInfoItemComboBox_t()
        {
        }
    }
}
