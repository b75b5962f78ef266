namespace GuiClr.App.Enums
{
    /// <summary>
    /// Enumeration of RevulyticsCustomProperties that correspond to values defined in rui_config.json
    /// </summary>
    public enum RevulyticsCustomProperties
    {
        /// <summary>
        /// Starts at 1 to line up with the property ids in the config; the rest count up from
        /// there, so insert only at the end.
        /// </summary>
        NumberOfDevices = 1,

        SiteCount,

        UserPermissionLevel,

        AcsWebEnabled
    }
}
