/*
 * Adds two SolidColorBrush dependency properties, ThumbBackgroundBrush and MainBackgroundBrush, to
 * the WPF ScrollBar. The class only stores them: they default to null, have no change callbacks
 * and are read nowhere here, so they matter only to whatever binds to them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace GuiClr.Controls
{
    public class CustomScrollBar : ScrollBar
    {
        /// <summary>
        /// Typed as SolidColorBrush, so only that brush kind is accepted as a value.
        /// </summary>
        public static readonly DependencyProperty ThumbBackgroundBrushProperty =
            DependencyProperty.Register( "ThumbBackgroundBrush", typeof( SolidColorBrush ), typeof( CustomScrollBar ),
                new UIPropertyMetadata() );

        public static readonly DependencyProperty MainBackgroundBrushProperty =
            DependencyProperty.Register( "MainBackgroundBrush", typeof( SolidColorBrush ), typeof( CustomScrollBar ),
                new UIPropertyMetadata() );


        public SolidColorBrush ThumbBackgroundBrush
        {
            get
            {
                return (SolidColorBrush)GetValue(ThumbBackgroundBrushProperty);
            }
            set
            {
                SetValue(ThumbBackgroundBrushProperty, value);
            }
        }

        public SolidColorBrush MainBackgroundBrush
        {
            get
            {
                return (SolidColorBrush)GetValue(MainBackgroundBrushProperty);
            }
            set
            {
                SetValue(MainBackgroundBrushProperty, value);
            }
        }
    }
}
