namespace GuiClr.App
{
    /// <summary>
    /// The managed form of a directory view request's result (021 LdapInfoSetupPage, 006
    /// DirectorySetupVC pass one to DirectoryViewVC.Request; InteropViewRequestCbResultHandler
    /// carries it next to the native result).
    /// </summary>
    public delegate void ViewRequestResultHandler(object sender, ViewRequestResult result);
}
