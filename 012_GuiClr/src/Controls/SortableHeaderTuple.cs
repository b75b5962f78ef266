/*
 * Holds an arbitrary sort key together with a display string, both as WPF dependency properties so
 * either can be set through data binding; ToString returns the header text when present and
 * otherwise the base type's text.
 */
using System.Windows;

namespace GuiClr.Controls
{
    public class SortableHeaderTuple : DependencyObject
    {
        public static readonly DependencyProperty SortObjectProperty =
        DependencyProperty.Register("SortObject", typeof(object), typeof(SortableHeaderTuple), new UIPropertyMetadata(null));

        public object SortObject
        {
            get { return GetValue(SortObjectProperty); }
            set { SetValue(SortObjectProperty, value); }
        }

        public static readonly DependencyProperty HeaderStringProperty =
        DependencyProperty.Register("HeaderString", typeof(string), typeof(SortableHeaderTuple), new UIPropertyMetadata(null));

        public string HeaderString
        {
            get
            {
                return (string)GetValue(HeaderStringProperty);
            }
            set
            {
                SetValue(HeaderStringProperty, value);
            }
        }

        public override string ToString()
        {
            // Only null triggers the fallback, so any other header, even an empty one, is returned
            // unchanged.
            if (HeaderString == null)
                return base.ToString();
            else
                return HeaderString;
        }
    }
}
