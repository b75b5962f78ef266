/*
 * Parameterless subclass of UInt64MappedValueInfoItemComboBoxControl that adds no members of its
 * own.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
    internal class U64MappedValueInfoItemComboBox_t : UInt64MappedValueInfoItemComboBoxControl
    {
        public U64MappedValueInfoItemComboBox_t()
        {
        }
    }
}
