namespace GuiClr.App.Enums
{
    public enum LoginMode
    {
        /// <remarks>
        /// Attempt to use and establish credentials from login to login.
        /// </remarks>
        deprecated,

        /// <remarks>
        /// Every time Security or Developer clicks Login.
        /// </remarks>
        normal,

        /// <remarks>
        /// Force every Security or Developer Role to use the Badge.
        ///
        /// Badge only.  Even if System Admin.
        /// </remarks>
        none,

        /// <remarks>
        /// The names the view windows read the modes by: LoginFlush opens the deprecated login
        /// panel, LoginMenu the site login tab.
        /// </remarks>
        LoginFlush = deprecated,
        LoginMenu = normal,
        None = none,
        Validate,
        Defer,
        Dual
    }
}
