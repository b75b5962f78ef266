/*
 * Keeps the feature checkboxes consistent: clearing appearance search clears face match and facet
 * match, and ticking a feature that depends on it ticks appearance search back on. Both commands
 * are rebuilt on every read and act only on a bool argument.
 */
using System.Windows.Input;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for AnalyticFeatureSettingsView.xaml.
    /// </summary>
    public partial class AnalyticFeatureSettingsView
    {
        public ICommand AppearanceSearchEnableCommand => new Command(actionWithArgs: AppearanceSearchEnable_);

        public ICommand AppearanceRelatedFeatureEnableCommand => new Command(actionWithArgs: AppearanceRelatedFeatureEnable_);

        /// <summary>
        /// Initializes a new instance of the AnalyticFeatureSettingsView class.
        /// </summary>
        public AnalyticFeatureSettingsView()
        {
            InitializeComponent();
        }

        private void AppearanceSearchEnable_(object sender)
        {
            // Only an explicit false acts; true or a non-bool argument returns at once.
            if (!(sender is bool appearanceEnabled) || appearanceEnabled)
                return;

            // Both boxes are cleared together as soon as either one is ticked.
            if (FaceMatchEnableCheckBox.IsChecked == true ||
                FacetMatchEnableCheckBox.IsChecked == true)
            {
                FaceMatchEnableCheckBox.IsChecked = false;
                FacetMatchEnableCheckBox.IsChecked = false;
            }
        }

        private void AppearanceRelatedFeatureEnable_(object sender)
        {
            // Only an explicit true acts; false or a non-bool argument returns at once.
            if (!(sender is bool faceMatchEnabled) || !faceMatchEnabled)
                return;

            if (AppearanceSearchEnableCheckBox.IsChecked == false)
                AppearanceSearchEnableCheckBox.IsChecked = true;
        }
    }
}
