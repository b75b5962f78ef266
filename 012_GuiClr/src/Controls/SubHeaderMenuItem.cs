/*
 * Menu item that adds one string dependency property, SubHeader, registered on this type with an
 * empty default. Styles and bindings can set and read it alongside the inherited Header.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class SubHeaderMenuItem : MenuItem
    {
        //------------------------------------------------------------------
        #region Properties

        public string SubHeader
        {
            get => (string)GetValue(SubHeaderProperty);
            set => SetValue(SubHeaderProperty, value);
        }

        new public static readonly DependencyProperty SubHeaderProperty =
            DependencyProperty.Register("SubHeader", typeof(string), typeof(SubHeaderMenuItem),
                new UIPropertyMetadata(string.Empty));

        #endregion // Properties
    }
}
