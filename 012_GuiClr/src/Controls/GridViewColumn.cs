/*
 * A GridView column whose width changes can be switched off. When Resizable is false, changes to
 * Width are not passed on to the base handler.
 */
using System.Windows;

namespace GuiClr.Controls
{
    public class GridViewColumn : System.Windows.Controls.GridViewColumn
    {
        /// <summary>
        /// Defaults to true, so the column behaves like the standard one unless Resizable is turned
        /// off.
        /// </summary>
        public static readonly DependencyProperty ResizableProperty =
            DependencyProperty.Register("Resizable", typeof(bool), typeof(GridViewColumn), new UIPropertyMetadata(true));

        public bool Resizable
        {
            get { return (bool) GetValue(ResizableProperty); }
            set { SetValue(ResizableProperty, value); }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Compares by name, so only Width is filtered. The new Width value is still stored;
            // only the base change handling is withheld.
            if (e.Property.Name == "Width")
            {
                if (Resizable)
                    base.OnPropertyChanged(e);
            }
            else
            {
                base.OnPropertyChanged(e);
            }
        }
    }
}
