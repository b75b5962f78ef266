using EagleClr;

namespace GuiClr.Client.Forms
{
    /// <summary>
    /// The result codes the setup page (021 SetupPage) tells apart when a data source fails to
    /// read: a read refused for want of permission shows the page as locked.
    /// </summary>
    public static class FormsErrorCode
    {
        public const Error s_InsufficientPermission = Error.InsufficientPermissions;
    }
}
