#pragma warning disable CA1001
#pragma warning disable CA1063
#pragma warning disable CA1307
#pragma warning disable CA1724

using System.Text;
using EagleClr;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using Newtonsoft.Json;


namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    public class UnifiedAnalyticsLoadbarFeature : IUnifiedAnalyticsLoadbarFeature
    {
        private static readonly Logger k_logger = new Logger("GuiClr.Setup.UnifiedAnalyticsServer.UnifiedAnalyticsLoadbarFeature");
        private static readonly string m_featureTypePercentage = "Percentage";

        /// <summary>
        ///     The name of the feature for display in the UI column
        /// </summary>
        public string Name { get; private set; } = string.Empty;

        /// <summary>
        ///     The type of feature indicating what feature, such as Line Crossing or People Tracking, this represents.
        /// </summary>
        public FeatureType FeatureType { get; private set; }

        /// <summary>
        ///     The percentage of this feature's usage in regards to overall thread count across all features on the box.
        /// </summary>
        public float ActualLoadPercentage { get; private set; }

        /// <summary>
        ///     The actual percentage of this feature's usage visually displayed in case the net actual load on the box is above 100, since the
        ///     total sum of all feature loads on screen must be 100.
        /// </summary>
        public float VisualLoadPercentage { get; private set; }

        /// <summary>
        ///     A constructor to create a loadbarFeature with a given load percentage.
        /// </summary>
        /// <param name="featureType">The type of feature, such as line crossing, people counting, ANPR... etc.</param>
        /// <param name="loadPercentage">The percentage of this feature load (automatically clamped to a non negative value)</param>
        public UnifiedAnalyticsLoadbarFeature(FeatureType featureType, float loadPercentage)
        {
            if (loadPercentage < 0)
                k_logger.Error("Error:", "Invalid arguments passed in the constructor.");

            // Negative input is logged and then clamped to zero, so every later calculation works
            // from a non-negative load.
            ActualLoadPercentage = loadPercentage < 0 ? 0 : loadPercentage;
            // The visual value starts out equal to the actual value and changes only when
            // SetVisualLoadPercentage receives a total of at least 100.
            VisualLoadPercentage = ActualLoadPercentage;
            // The localization key is the feature type name followed by "Percentage". The load is
            // then formatted into the localized string.
            Name = Localization.GetString(featureType.ToString() + m_featureTypePercentage) % ActualLoadPercentage.ToString();
            FeatureType = featureType;
        }
        /// <summary>
        /// Caps the visual load percentage of this feature to 100 max
        /// </summary>
        /// <param name="totalLoad">The sum of total features load percentage, any number below 100 will be rendered normally.</param>
        public void SetVisualLoadPercentage(float totalLoad)
        {
            const float MaxLoad = 100;

            // When the total is below 100, the visual value is left unchanged. A total of exactly
            // 100 gives a factor of 1.
            if (totalLoad >= MaxLoad)
            {
                // The loads are scaled so that the bar sums to 100. For example, with a total of
                // 250 the factor is 0.4, so an actual load of 50 is shown as 20. totalLoad is at
                // least 100 here, so the division can never be by zero.
                float factor = (MaxLoad / totalLoad);
                VisualLoadPercentage = ActualLoadPercentage * factor;
            }
        }
    }
}
