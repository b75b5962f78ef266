using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    /// <summary>
    /// Implementation of UnifiedAnalytics's feature resources. <see cref="IUnifiedAnalyticsFeatureResource"/>
    /// </summary>
    public class UnifiedAnalyticsFeatureResource : IUnifiedAnalyticsFeatureResource
    {
        /// <summary>
        /// Create a UnifiedAnalytics's feature resource object.
        /// </summary>
        /// <param name="key">The type of feature such as Memory, line crossing... etc</param>
        /// <param name="value">Resource value</param>
        public UnifiedAnalyticsFeatureResource(ResourceType key, float value)
        {
            // Name holds a ResourceType key rather than display text. Both properties remain
            // publicly settable after construction.
            Name = key;
            Load = value;
        }

        /// <summary>
        /// Gets or sets the name of feature
        /// </summary>
        public ResourceType Name { get; set; }

        /// <summary>
        /// Gets or sets the load percentage
        /// </summary>
        public float Load { get; set; }
    }
}
