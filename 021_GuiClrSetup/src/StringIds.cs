namespace GuiClr.Res
{
    /// <summary>
    /// The keys of the localized strings the setup panel and the site view page name through
    /// StringIds; each key is the string's name in the string table.
    /// </summary>
    public static class StringIds
    {
        public const string SetupWindowTitleText = "SetupWindowTitleText";
        public const string SetupPageFormText = "SetupPageFormText";
        public const string ClusterSiteViewSetupText = "ClusterSiteViewSetupText";
        public const string SetupCategoryOther = "SetupCategoryOther";
    }
}
