namespace GuiClr.Controls.Web
{
    using System;

    using CefSharp;

    /// <summary>
    /// The download handler WebBrowser gives its inner browser, beside the menu, request,
    /// display and life-span handlers; it adds nothing to the browser's own download handling
    /// and holds nothing to release.
    /// </summary>
    public class DownloadHandler : IDownloadHandler, IDisposable
    {
        public void Dispose()
        {
        }
    }
}
