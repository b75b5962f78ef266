/*
 * Button that takes its default style from a theme entry keyed to its own type instead of the
 * Button style.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class SetupPageButton : Button
    {
        static SetupPageButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SetupPageButton),
                new FrameworkPropertyMetadata(typeof(SetupPageButton)));
        }

        public SetupPageButton()
        {

        }
    }
}
