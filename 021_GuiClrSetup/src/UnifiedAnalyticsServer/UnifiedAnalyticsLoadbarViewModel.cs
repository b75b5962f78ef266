/*
 * Computes what one resource loadbar shows from the controller's feature view models and exposes
 * it for binding. A rebuild first collects the visible features that use this bar's resource type,
 * then sums their percentages to set the capacity flags, the visibility and the remaining load.
 * Every state property reads from and writes through the backing loadbar object, so that object
 * must exist before any property is set. The two display strings are derived from the available
 * percentage and are not stored.
 */
using EagleClr;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    /// <summary>
    /// Unified Analytics Loadbar View Model class.
    /// </summary>
    public class UnifiedAnalyticsLoadbarViewModel : ProxyBase, IUnifiedAnalyticsLoadbarViewModel
    {
        #region Properties

        /// <summary>
        /// Replaced with a new collection on each rebuild rather than edited in place.
        /// </summary>
        public ObservableCollection<IUnifiedAnalyticsLoadbarFeature> LoadbarFeatures { get; private set; } =
            new ObservableCollection<IUnifiedAnalyticsLoadbarFeature>();

        /// <summary>
        /// Available Load String
        /// </summary>
        public string AvailableLoadPercentageString
        {
            get
            {
                var availableLoad = Localization.GetString("UnifiedAnalyticsAvailableLoad");

                // Localization.GetString returns a value whose % operator fills in the percentage
                // text, and the result is cast back to string.
                return (string)(availableLoad % AvailableLoadPercentage.ToString());
            }
        }

        /// <summary>
        /// Over Capacity Load String
        /// </summary>
        public string OverCapacityLoadPercentageString
        {
            get
            {
                var overCapacityLoad = Localization.GetString("UnifiedAnalyticsOverCapacityLoad");

                // For example, an available load of -15.5 is shown as 15.5.
                return (string)(overCapacityLoad % (-AvailableLoadPercentage).ToString()); // Minus to get a positive value from a negative.
            }
        }

        public bool IsVisible
        {
            get { return m_loadbar.IsVisible; }

            private set { SetValue_(m_loadbar, item => item.IsVisible, value); }
        }

        public bool IsOverCapacity
        {
            get { return m_loadbar.IsOverCapacity; }

            private set { SetValue_(m_loadbar, item => item.IsOverCapacity, value); }
        }

        public bool IsAtCapacity
        {
            get { return m_loadbar.IsAtCapacity; }

            private set { SetValue_(m_loadbar, item => item.IsAtCapacity, value); }
        }

        public float AvailableLoadPercentage
        {
            // Rounded to two decimals on read, so a stored 33.3333 is reported as 33.33 while the
            // backing object keeps the unrounded value.
            get { return Convert.ToSingle(Math.Round(m_loadbar.AvailableLoadPercentage, 2)); }

            // Names the two string properties along with its own because both are computed from
            // this value and have no setter that could announce a change.
            set { SetValue_(m_loadbar, item => item.AvailableLoadPercentage, value, "AvailableLoadPercentage", "AvailableLoadPercentageString", "OverCapacityLoadPercentageString"); }
        }

        public ResourceType LoadbarType
        {
            get { return m_loadbar.LoadbarType; }
            
            private set { SetValue_(m_loadbar, item => item.LoadbarType, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Constructor for Unified Analytics Loadbar View Model class.
        /// </summary>
        public UnifiedAnalyticsLoadbarViewModel(ResourceType loadbarType, IUnifiedAnalyticsServerSetupLoadbarController controller)
        {
            // A null controller is rejected here because UpdateLoadbarFeatures_ dereferences it a
            // few lines later.
            m_controller = controller ??
                throw new ArgumentException("Invalid argument provided for Unified Analytics Loadbar View Model creation.");

            // Must come before any property assignment, since every setter writes into m_loadbar.
            m_loadbar = new UnifiedAnalyticsLoadbar();
            LoadbarType = loadbarType;

            // Starting value only; UpdateAvailableLoad_ overwrites it right away and leaves 100
            // when no feature uses this resource.
            AvailableLoadPercentage = 100.0f;
            // Features are rebuilt before the available load is computed, because the sum is taken
            // over LoadbarFeatures.
            UpdateLoadbarFeatures_();
            UpdateAvailableLoad_();
        }

        /// <summary>
        /// Convert Resource Load To Rounded Load Percentage
        /// </summary>
        public float ConvertResourceLoadToRoundedLoadPercentage(float resourceLoad)
        {
            // Scales a load value by 100 and rounds to two decimals, e.g. 0.256 gives 25.6 and 0.5
            // gives 50.
            return Convert.ToSingle(Math.Round(resourceLoad * 100.0f, 2));
        }

        /// <summary>
        /// Update Loadbar Features
        /// </summary>
        private void UpdateLoadbarFeatures_()
        {
            // Keeps the visible features that have this bar's resource, orders them by TabIndex
            // and gives each its load for this resource as a rounded percentage. The collection
            // constructor runs the query once.
            var loadbarFeatures = m_controller.FeatureViewModels.Where(item => item.IsVisible &&
                    item.HasResource(LoadbarType)).OrderBy(item => item.TabIndex).Select(item =>
                    new UnifiedAnalyticsLoadbarFeature(item.FeatureType, ConvertResourceLoadToRoundedLoadPercentage(item.LoadPerResource(LoadbarType))));

            LoadbarFeatures = new ObservableCollection<IUnifiedAnalyticsLoadbarFeature>(loadbarFeatures);
        }

        /// <summary>
        /// Update Available Load
        /// </summary>
        private void UpdateAvailableLoad_()
        {
            float currentLoadSum = 0.0f;

            // With no features the bar is hidden and the sum stays 0, so the available load
            // becomes 100, while both capacity flags keep whatever values they had before.
            if (LoadbarFeatures.Any())
            {
                // Example: features at 60 and 55 sum to 115, so IsOverCapacity is true,
                // IsAtCapacity is false and the available load becomes -15.
                currentLoadSum = LoadbarFeatures.Sum(item => item.ActualLoadPercentage);
                IsOverCapacity = currentLoadSum > 100;
                // True only when the float sum is exactly 100.
                IsAtCapacity = currentLoadSum == 100;
                IsVisible = true;

                foreach (var loadbarFeature in LoadbarFeatures)
                {
                    // Every feature receives the same total, including when that total exceeds
                    // 100.
                    loadbarFeature.SetVisualLoadPercentage(currentLoadSum);
                }
            }
            else
            {
                IsVisible = false;
            }
            
            // Negative when over capacity; OverCapacityLoadPercentageString turns that into a
            // positive figure.
            AvailableLoadPercentage = 100.0f - currentLoadSum;
        }
        
        /// <summary>
        /// Update
        /// </summary>
        public void Update()
        {
            // Called for every bar by the controller's RefreshLoadbars_ after features change.
            UpdateLoadbarFeatures_();
            UpdateAvailableLoad_();
            // Needed because UpdateLoadbarFeatures_ swaps the collection through an auto-property
            // setter that raises no notification.
            RaisePropertyChanged_(nameof(LoadbarFeatures));
        }

        #endregion

        #region Fields

        private static readonly Logger k_logger = new Logger("GuiClr.Setup.UnifiedAnalyticsServer.UnifiedAnalyticsLoadbarViewModel");

        /// <summary>
        /// Reference controller for this view model.
        /// </summary>
        private IUnifiedAnalyticsServerSetupLoadbarController m_controller;

        /// <summary>
        /// Backing model for this view model. Member
        /// variables must be of the Plain Object
        /// Type.
        /// </summary>
        private IUnifiedAnalyticsLoadbar m_loadbar;

        #endregion
    }
}
