/*
 * Finds a cookie by name while CefSharp visits the cookie store and exposes the result as Task.
 * Visit checks each cookie in turn; Dispose completes Task with null when nothing matched.
 */
using CefSharp;
using System.Threading.Tasks;

namespace GuiClr.Controls.Web
{
    public class RetrieveCookieVisitor : ICookieVisitor
    {
        public RetrieveCookieVisitor(string cookieName)
        {
            m_cookieName = cookieName;
        }

        private readonly TaskCompletionSource<Cookie> m_source = new TaskCompletionSource<Cookie>();
        private string m_cookieName;

        public Task<Cookie> Task => m_source.Task;

        public void Dispose()
        {
            m_source.TrySetResult(null);
        }

        public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
        {
            // The match is exact and case-sensitive.
            if (cookie.Name == m_cookieName)
            {
                // TrySetResult keeps later matches from throwing; if none matches, Dispose
                // completes Task with null.
                m_source.TrySetResult(cookie);
            }
            // Returning true keeps the visit going after a match.
            return true;
        }
    }
}
