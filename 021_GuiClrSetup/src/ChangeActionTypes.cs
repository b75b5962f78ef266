namespace GuiClr.Setup
{
    /// <summary>
    /// What a queued ChangeAction does to its device.
    /// </summary>
    internal enum ChangeActionTypes
    {
        ModifyFailover,
        ModifyEndpointSecurity,
        ModifyNetworkType,
        ModifyAdvancedConnectionSettings,
    }
}
