/*
 * Parameterless subclass of BoolMappedValueInfoItemComboBoxControl that adds no members of its
 * own.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
    internal class BoolMappedValueInfoItemComboBox_t : BoolMappedValueInfoItemComboBoxControl
    {
        public BoolMappedValueInfoItemComboBox_t()
        {
        }
    }
}
