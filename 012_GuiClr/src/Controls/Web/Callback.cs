/*
 * Adapts two CefSharp completion callbacks to one Completed event. Cookie-set completion passes on
 * its success flag, plain completion always reports true, and Dispose drops every subscriber.
 */
namespace GuiClr.Controls.Web
{
    using System;

    using CefSharp;

    public class Callback : ISetCookieCallback, IDisposable, ICompletionCallback
    {
        public bool IsDisposed { get; set; }

        public event Action<bool> Completed;

        void ISetCookieCallback.OnComplete(bool success)
        {
            Completed?.Invoke(success);
        }

        void ICompletionCallback.OnComplete()
        {
            Completed?.Invoke(true);
        }


        public void Dispose()
        {
            Completed = null;
        }
    }
}
