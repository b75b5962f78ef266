using System;

namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// The uses of rules a RulesVC is limited to (RulesVC.RuleTypes); ExternalNotificationSetup
    /// keeps to the central station monitoring rules.
    /// </summary>
    [Flags]
    public enum RuleUsageTypes
    {
        CentralStationMonitoring = 0x01
    }
}
