namespace GuiClr.Setup
{
    /// <summary>
    /// What the setup panel shows for the selected object: its setup pages, nothing (no usable
    /// selection), or that the device is being upgraded.
    /// </summary>
    public enum SetupPanelState
    {
        NoSelection,
        Setup,
        DeviceUpgrading,
    }
}
