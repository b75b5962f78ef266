/*
 * A WPF user control whose code-behind registers bindable string and float dependency properties
 * for a title, a load figure with its limits, and an over-capacity message, then loads its XAML in
 * the constructor. The values are only stored here; any display logic built on them lives in the
 * XAML or its bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for AnalyticLoadControl.xaml
    /// </summary>
    public partial class AnalyticLoadControl : UserControl
    {
        /// <summary>
        /// Registered as a dependency property so XAML can bind and style it; the default is an
        /// empty string rather than null, so an unset title renders as blank text.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(AnalyticLoadControl),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue, because WPF bindings write through
        /// the dependency property and skip this accessor entirely.
        /// </summary>
        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }

        #region OverCapacityVisibility

        /// <summary>
        /// Float load properties all default to 0 until a binding or caller sets them.
        /// </summary>
        public static readonly DependencyProperty TotalLoadProperty = DependencyProperty.Register("TotalLoad", typeof(float), typeof(AnalyticLoadControl),
            new PropertyMetadata(default(float)));

        public float TotalLoad { get { return (float)GetValue(TotalLoadProperty); } set { SetValue(TotalLoadProperty, value); } }

        public static readonly DependencyProperty TotalRestrictedLoadProperty = DependencyProperty.Register("TotalRestrictedLoad", typeof(float), typeof(AnalyticLoadControl),
            new PropertyMetadata(default(float)));

        public float TotalRestrictedLoad { get { return (float)GetValue(TotalRestrictedLoadProperty); } set { SetValue(TotalRestrictedLoadProperty, value); } }

        public static readonly DependencyProperty MaxLoadProperty = DependencyProperty.Register("MaxLoad", typeof(float), typeof(AnalyticLoadControl),
            new PropertyMetadata(default(float)));

        public float MaxLoad { get { return (float)GetValue(MaxLoadProperty); } set { SetValue(MaxLoadProperty, value); } }

        /// <summary>
        /// Values are stored as given; this class neither relates MinLoad to MaxLoad nor checks
        /// that TotalLoad falls between them.
        /// </summary>
        public static readonly DependencyProperty MinLoadProperty = DependencyProperty.Register("MinLoad",
            typeof(float), typeof(AnalyticLoadControl),
            new PropertyMetadata(default(float)));

        public float MinLoad { get { return (float)GetValue(MinLoadProperty); } set { SetValue(MinLoadProperty, value); } }

        public static readonly DependencyProperty OverCapacityMessageProperty = DependencyProperty.Register("OverCapacityMessage", typeof(string), typeof(AnalyticLoadControl),
            new PropertyMetadata(string.Empty));

        public string OverCapacityMessage { get { return (string)GetValue(OverCapacityMessageProperty); } set { SetValue(OverCapacityMessageProperty, value); } }
        #endregion

        public AnalyticLoadControl()
        {
            // Builds the element tree declared in the XAML; named elements are unusable before
            // this runs.
            InitializeComponent();
        }
    }
}
