/*
 * Adds a ScrollBarStyle property holding a Style to the WPF ScrollViewer. The class only stores it
 * and applies it nowhere, so it matters only to whatever binds to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class CustomScrollViewer : ScrollViewer
    {
        public static readonly DependencyProperty ScrollBarStyleProperty =
            DependencyProperty.Register( "ScrollBarStyle", typeof( Style ), typeof( ScrollViewer ),
                new UIPropertyMetadata() );

        public Style ScrollBarStyle
        {
            get
            {
                return (Style)GetValue(ScrollBarStyleProperty);
            }
            set
            {
                SetValue(ScrollBarStyleProperty, value);
            }
        }
    }
}
