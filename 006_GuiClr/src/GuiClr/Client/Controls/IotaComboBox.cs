/*
 * Declares five classes, each deriving from one of the combo box base types and adding no members,
 * so each behaves exactly like its base class.
 */
using System.Windows.Forms;

using EagleClr;
using EagleCs;
using static EagleCs.Win32;

namespace GuiClr.Client.Controls
{
    class U32MappedValueInfoItemComboBox_t : U32MappedValueInfoItemComboBox
    {
    }

    class S32MappedValueInfoItemComboBox_t : S32MappedValueInfoItemComboBox
    {
    }

    class StringMappedValueInfoItemComboBox_t : StringMappedValueInfoItemComboBox
    {
    }

    class U32NumericInfoItemComboBox_t : U32NumericInfoItemComboBox
    {
    }

    class S32NumericInfoItemComboBox_t : S32NumericInfoItemComboBox
    {
    }
}
