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
        none
    }
}
