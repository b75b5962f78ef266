/*
 * Lets XAML attach an Overlay to any element; assigning a non-null Overlay sets that Overlay's
 * OverlaidObject to the element it was attached to.
 */
using System.Windows;

namespace GuiClr.Behaviours
{
    public class Behaviours
    {
        public static readonly DependencyProperty OverlayProperty = DependencyProperty.RegisterAttached("Overlay", typeof(Overlay), typeof(Behaviours), new UIPropertyMetadata(null, OverlayPropertyChanged_));

        public static Overlay GetOverlay(DependencyObject obj)
        {
            return (Overlay)obj.GetValue(OverlayProperty);
        }

        public static void SetOverlay(DependencyObject obj, Overlay value)
        {
            obj.SetValue(OverlayProperty, value);
        }

        private static void OverlayPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj == null)
                return;

            // Values that are not an Overlay are ignored.
            if (e.NewValue != null && e.NewValue is Overlay == false)
                return;

            // Clearing the property stops here, so a previously attached Overlay keeps its
            // OverlaidObject.
            if (e.NewValue == null)
                return;

            (e.NewValue as Overlay).OverlaidObject = obj;
        }
    }
}
