/*
 * Panel with an Orientation dependency property that defaults to Vertical. Because it is
 * registered with AffectsMeasure, each change invalidates measure, so layout code that reads
 * Orientation runs again.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class XYAxisOrientedPanel : Panel
    {
        //------------------------------------------------------------------
        #region Properties

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(XYAxisOrientedPanel),
                new FrameworkPropertyMetadata(Orientation.Vertical, FrameworkPropertyMetadataOptions.AffectsMeasure));

        #endregion // Properties
    }
}
