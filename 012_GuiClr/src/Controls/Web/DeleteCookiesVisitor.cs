namespace GuiClr.Controls.Web
{
    using System;
    using System.Threading.Tasks;

    using CefSharp;

    using EagleClr;

    /// <summary>
    /// Flags cookies for deletion as CEF walks the store; Task completes on the last cookie, or on
    /// Dispose.
    /// </summary>
    public class DeleteCookiesVisitor : ICookieVisitor, IDisposable
    {
        private static readonly Logger sr_logger = new Logger("GuiClr.ViewWindow.WebBrowserMetadataHandler22");
        readonly TaskCompletionSource<bool> m_source = new TaskCompletionSource<bool>();

        public Task<bool> Task => m_source.Task;

        public string Domain { get; set; }
        public void Dispose()
        {
            // TrySetResult, so disposing after the last cookie has already completed the task does
            // not throw.
            m_source.TrySetResult(true);
        }

        public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
        {
            sr_logger.Debug(cookie.Name);
            sr_logger.Debug(cookie.Domain);

            // Exact, case-sensitive string match, so a leading-dot domain form does not match the
            // bare host name.
            if (cookie.Domain == Domain)
            {
                // Set this to true to instruct CEF to delete the cookie before getting to the next cookie
                sr_logger.Debug("I am throwing the cookie in the garbage");
                deleteCookie = true;
            }

            if (string.IsNullOrEmpty(Domain))
            {
                // Delete all cookies
                deleteCookie = true;
            }

            // count is zero-based: with total 5, the fifth cookie arrives with count 4 and
            // completes the task.
            if (count == total - 1)
            {
                m_source.SetResult(true);
            }

            // Return true to continue receiving cookies, false is you don't care about checking anymore
            return true;
        }
    }
}
