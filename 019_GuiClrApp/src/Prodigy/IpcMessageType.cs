namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// Accepted Ipc message types.
    /// </summary>
    public enum IpcMessageType
    {
        /// <summary>
        /// The names are in lowercase camel case, presumably because they are sent as text in
        /// messages and must match the other side exactly.
        /// </summary>
        oauthToken,
        endPoint,
        launchFeature,
        closeFeature,
        launchFeatureResult,
        closeFeatureResult,
        resizeWindow,
        text,
    }
}
