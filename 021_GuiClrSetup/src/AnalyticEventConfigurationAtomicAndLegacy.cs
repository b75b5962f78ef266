/*
 * Binds the generic configuration base to two config types. The atomic variant uses
 * AtomicEventConfig and passes no state manager. The legacy variant uses EventConfig, takes an
 * optional state manager and overrides the region update.
 */
using GuiClr.App;
using GuiClr.ImagePanel;
using System.Collections.Generic;

namespace GuiClr.Setup
{
    public class AnalyticEventConfigurationAtomic : AnalyticEventConfigurationBase<AtomicEventConfig>
    {
        public AnalyticEventConfigurationAtomic(Dictionary<string, SetupAnalyticRuleDescription> analyticRuleDescriptions)
            : base(analyticRuleDescriptions, null) { }
    }

    public class AnalyticEventConfigurationLegacy : AnalyticEventConfigurationBase<EventConfig>
    {
        public AnalyticEventConfigurationLegacy(Dictionary<string, SetupAnalyticRuleDescription> analyticRuleDescriptions, IStateManager stateManager = null)
            : base(analyticRuleDescriptions, stateManager) { }

        protected override void UpdateEventRegion_(EventConfig config)
        {
            // The base fills in the region first; the sensor id is overwritten afterwards, so any
            // value the base set is replaced by 0.
            base.UpdateEventRegion_(config);

            // legacy events don't support multi-sensors
            config.SensorId = 0;
        }
    }
}
