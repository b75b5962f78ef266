namespace GuiClr.App.Enums
{
    /// <summary>
    /// A list of permission levels used for DataTracking
    /// </summary>
    public enum DataTrackingUserPrivilege
    {
        /// <summary>
        /// Used when neither User or Administrator permissions have been properly retrieved.
        /// </summary>
        Unknown,

        /// <summary>
        /// User login without Administrator license
        /// </summary>
        Standard,

        /// <summary>
        /// User login with Administrator license
        /// </summary>
        Administrator,

        /// <summary>
        /// User login without Administrator license (the data-tracking context's name).
        /// </summary>
        User = Standard,

        /// <summary>
        /// Values of yes/no tags (the site login's VMS tools tag).
        /// </summary>
        Yes,
        No
    }
}
