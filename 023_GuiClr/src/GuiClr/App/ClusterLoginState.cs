namespace GuiClr.App
{
    /// <summary>
    /// LoggedIn is zero, so a default value reads as logged in.
    /// </summary>
    public enum ClusterLoginState {
        LoggedIn = 0,
        UserLoggedOut = 1,
        ForceLoggedOut = 2,
        SystemLoggedOut = 3,
        // The names the newer callers (019, 018) use: Done and Successful are a finished login,
        // LogoutDone a finished logout; a logout in progress or broken off has its own states.
        Done = LoggedIn,
        Successful = LoggedIn,
        LogoutDone = UserLoggedOut,
        LogoutStarted = 4,
        LogoutInterrupted = 5
    }
}
