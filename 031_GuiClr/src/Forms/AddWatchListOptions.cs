using GuiClr.App;
using System.Windows;
using GuiClr.Controls;

namespace GuiClr.Forms
{
    /// <summary>
    /// Shows the available options for adding a new watch list.
    /// </summary>
    public class AddWatchListOptions : DependencyObject, IAddWatchListOptions, IClosable
    {
        public AddWatchListOptions()
        {
        }

        /// <summary>
        /// Gets or sets the name of the watch list.
        /// </summary>
        public string WatchListName
        {
            get
            {
                // Values live in the dependency property store so WPF bindings see each change;
                // the cast means only strings may be stored here.
                return (string)GetValue(WatchListNameProperty);
            }
            set
            {
                SetValue(WatchListNameProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the description of the watch list.
        /// </summary>
        public string WatchListDescription
        {
            get
            {
                return (string)GetValue(WatchListDescriptionProperty);
            }
            set
            {
                SetValue(WatchListDescriptionProperty, value);
            }
        }

        public event BoolHandler RequestClose;
        /// <summary>
        /// This form holds nothing that needs releasing, so closing has no work to do.
        /// </summary>
        public void Closed()
        {

        }

        /// <summary>
        /// Both string properties default to an empty string, so a binding reads "" rather than
        /// null until the user types a value.
        /// </summary>
        public static readonly DependencyProperty WatchListNameProperty = DependencyProperty.Register("WatchListName", typeof(string), typeof(AddWatchListOptions), new UIPropertyMetadata(string.Empty));
        public static readonly DependencyProperty WatchListDescriptionProperty = DependencyProperty.Register("WatchListDescription", typeof(string), typeof(AddWatchListOptions), new UIPropertyMetadata(string.Empty));
    }
}
