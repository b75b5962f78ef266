namespace GuiClr.App
{
    /// <summary>
    /// LoggedIn is zero, so a default value reads as logged in.
    /// </summary>
    public enum ClusterLoginState {
        LoggedIn = 0,
        UserLoggedOut = 1,
        ForceLoggedOut = 2,
        SystemLoggedOut = 3
    }
}
