/*
 * A WPF Label subclass that adds no behaviour beyond its base.
 */
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class TimePickerEditableLabel : Label
    {
        public TimePickerEditableLabel()
        {

        }
    }
}
