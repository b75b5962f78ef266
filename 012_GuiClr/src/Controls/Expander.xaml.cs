/*
 * Code-behind for a WPF expander control that exposes its expanded state and one image for each
 * state as dependency properties. Because they are dependency properties, they can be set from
 * XAML, styles or bindings as well as through the CLR wrappers below.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GuiClr.Res;

namespace GuiClr.Controls
{
    /// <summary>
    /// Interaction logic for Expander.xaml
    /// </summary>
    public partial class Expander
    {
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(Expander), new UIPropertyMetadata(false));

        /// <summary>
        /// The default image is loaded once, when the type is initialised, and every instance that
        /// does not set its own image shares that same default.
        /// </summary>
        public static readonly DependencyProperty CollapsedImageProperty =
            DependencyProperty.Register("CollapsedImage", typeof(ImageSource), typeof(Expander),
                new UIPropertyMetadata(ResourceLoader.GetImageSource("ExpanderClosed")));

        public static readonly DependencyProperty ExpandedImageProperty =
            DependencyProperty.Register("ExpandedImage", typeof(ImageSource), typeof(Expander),
                new UIPropertyMetadata(ResourceLoader.GetImageSource("ExpanderOpen")));

        public Expander()
        {
            // Builds the visual tree defined in the XAML; this must run before any named element
            // in it is used.
            InitializeComponent();
        }

        public bool IsExpanded
        {
            get { return (bool) GetValue(IsExpandedProperty); }
            set
            {
                // Skips SetValue when the value is unchanged. Bindings, styles and XAML attribute
                // sets go through the dependency property system directly and never run this
                // check.
                if (value != IsExpanded) SetValue(IsExpandedProperty, value);
            }
        }

        public ImageSource CollapsedImage
        {
            get { return (ImageSource) GetValue(CollapsedImageProperty); }
            set { SetValue(CollapsedImageProperty, value); }
        }

        public ImageSource ExpandedImage
        {
            get { return (ImageSource) GetValue(ExpandedImageProperty); }
            set { SetValue(ExpandedImageProperty, value); }
        }
    }
}
