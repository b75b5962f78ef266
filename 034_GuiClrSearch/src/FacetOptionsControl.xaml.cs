/*
 * A WPF user control whose markup is loaded by InitializeComponent and which exposes five boolean
 * dependency properties, each defaulting to false, that bindings or callers set to configure it.
 * Each CLR property only forwards to GetValue or SetValue, so bindings, styles and code all read
 * and write the same registered value.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for FacetOptionsControl.xaml
    /// </summary>
    public partial class FacetOptionsControl : UserControl
    {
        /// <summary>
        /// The name passed to Register must match the CLR property name, because XAML bindings find
        /// the property by that string and skip the wrapper.
        /// </summary>
        private static readonly DependencyProperty ShowSearchTypeOptionProperty =
            DependencyProperty.Register(
                "ShowSearchTypeOption",
                typeof (bool),
                typeof (FacetOptionsControl),
                new PropertyMetadata(default(bool)));

        private static readonly DependencyProperty ShowSystemTreeProperty =
            DependencyProperty.Register(
                "ShowSystemTree",
                typeof (bool),
                typeof (FacetOptionsControl),
                new PropertyMetadata(default(bool)));

        private static readonly DependencyProperty ShowDateRangeProperty =
            DependencyProperty.Register(
                "ShowDateRange",
                typeof (bool),
                typeof (FacetOptionsControl),
                new PropertyMetadata(default(bool)));

        private static readonly DependencyProperty ShowCategorySummaryProperty =
            DependencyProperty.Register(
                "ShowCategorySummary",
                typeof (bool),
                typeof (FacetOptionsControl),
                new PropertyMetadata(default(bool)));

        private static readonly DependencyProperty IsInCompactViewProperty =
            DependencyProperty.Register(
                "IsInCompactView",
                typeof (bool),
                typeof (FacetOptionsControl),
                new PropertyMetadata(default(bool)));

        /// <summary>
        /// The constructor only loads the XAML; every option keeps its false default until a
        /// binding or caller sets it.
        /// </summary>
        public FacetOptionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keep these accessors to plain GetValue and SetValue calls, since WPF sets bound values
        /// through the registered property and never runs extra logic placed here.
        /// </summary>
        public bool IsInCompactView
        {
            get { return (bool) GetValue(IsInCompactViewProperty); }
            set { SetValue(IsInCompactViewProperty, value); }
        }

        public bool ShowSearchTypeOption
        {
            get { return (bool) GetValue(ShowSearchTypeOptionProperty); }
            set { SetValue(ShowSearchTypeOptionProperty, value); }
        }

        public bool ShowSystemTree
        {
            get { return (bool) GetValue(ShowSystemTreeProperty); }
            set { SetValue(ShowSystemTreeProperty, value); }
        }

        public bool ShowDateRange
        {
            get { return (bool) GetValue(ShowDateRangeProperty); }
            set { SetValue(ShowDateRangeProperty, value); }
        }

        public bool ShowCategorySummary
        {
            get { return (bool) GetValue(ShowCategorySummaryProperty); }
            set { SetValue(ShowCategorySummaryProperty, value); }
        }
    }
}
