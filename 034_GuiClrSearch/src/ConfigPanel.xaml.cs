/*
 * Hosts the pieces of a search configuration screen in one WPF user control, exposing four
 * dependency properties that its XAML binds to: an element for the search mode, an element for the
 * search parameters, a tree element and that tree's header text. The header defaults to a
 * localized title, and the constructor loads the XAML before applying the template.
 */
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.Search
{
    public partial class ConfigPanel : UserControl
    {
        public ConfigPanel()
        {
            InitializeComponent();
            // Forces the control template to be applied now rather than at first layout, so
            // templated parts exist as soon as construction returns.
            ApplyTemplate();
        }

        public static readonly DependencyProperty SearchModeProperty = DependencyProperty.Register(
            "SearchMode", 
            typeof(UIElement),
            typeof(ConfigPanel),
            new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty SearchParametersProperty = DependencyProperty.Register(
            "SearchParameters",
            typeof(UIElement),
            typeof(ConfigPanel),
            new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty SystemTreeProperty = DependencyProperty.Register(
            "SystemTree",
            typeof(FrameworkElement),
            typeof(ConfigPanel),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The default header is looked up once, when the static field is initialized, and is
        /// shared by every instance until a value is set on one of them.
        /// </summary>
        public static readonly DependencyProperty SystemTreeHeaderProperty = DependencyProperty.Register(
            "SystemTreeHeader",
            typeof(string),
            typeof(ConfigPanel),
            new FrameworkPropertyMetadata(Localization.GetString("SearchSystemTreeTitle").ToString()));

        public UIElement SearchMode
        {
            get { return (UIElement)GetValue(SearchModeProperty); }
            set { SetValue(SearchModeProperty, value); }
        }

        public UIElement SearchParameters
        {
            get { return (UIElement)GetValue(SearchParametersProperty); }
            set { SetValue(SearchParametersProperty, value); }
        }

        public FrameworkElement SystemTree
        {
            get { return (FrameworkElement)GetValue(SystemTreeProperty); }
            set { SetValue(SystemTreeProperty, value); }
        }

        public string SystemTreeHeader
        {
            get { return (string)GetValue(SystemTreeHeaderProperty); }
            set { SetValue(SystemTreeHeaderProperty, value); }
        }
    }
}
