/*
 * Adds a HeaderImageSource property to the Telerik RadExpander. It is registered without metadata,
 * so it defaults to null, and this class only stores it.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace GuiClr.Controls
{
    public class CustomRadExpander : RadExpander
    {
        public static readonly DependencyProperty HeaderImageSourceProperty =
            DependencyProperty.Register( "HeaderImageSource", typeof( System.Windows.Media.ImageSource ), typeof( CustomRadExpander ) );

        public System.Windows.Media.ImageSource HeaderImageSource
        {
            get
            {
                return (System.Windows.Media.ImageSource)GetValue( HeaderImageSourceProperty );
            }
            set
            {
                SetValue( HeaderImageSourceProperty, value );
            }
        }
    }
}
