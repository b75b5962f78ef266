/*
 * Opens web pages as modeless child dialogs and tracks each open one by its window, so it can be
 * found by URL and torn down later. ShowPopup builds or clones a browser, sets its minimum size
 * and registers the window. The window's Closed handler disposes the browser and removes the
 * entry. Dispose unhooks that handler and then closes each window that is still tracked.
 */
namespace GuiClr.Controls.Web
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;

    using GuiClr.Behaviours;

    internal class WebBrowserPopUpHandler : IDisposable
    {
        private const int k_defaultHeight = 500;
        private const int k_defaultWidth = 400;

        /// <summary>
        /// Maps each popup window to its browser; an entry lives from a successful show until its
        /// window closes.
        /// </summary>
        private readonly Dictionary<Window, WebBrowser> m_activePopups = new Dictionary<Window, WebBrowser>();

        public bool IsPopupActive(string url)
        {
            return m_activePopups.Any(item => item.Value.BindableSource == url);
        }

        public async Task<bool> ShowPopup(string url, int height = 0, int width = 0, WebBrowser parentBrowser = null)
        {
            try
            {
                // Requested sizes below the defaults are raised to them. A request of 0 by 0
                // becomes 500 tall and 400 wide, while 800 tall by 300 wide becomes 800 by 400.
                width = Math.Max(k_defaultWidth, width);
                height = Math.Max(k_defaultHeight, height);
                WebBrowser browser;
                if (parentBrowser != null)
                {
                    browser = await parentBrowser?.Clone() as WebBrowser;
                    browser.BindableSource = url;
                }
                else
                {
                    browser = new WebBrowser { BindableSource = url };
                }
                DialogBehaviours.SetCanResize(browser, true);
                DialogBehaviours.SetMinHeight(browser, height);
                DialogBehaviours.SetMinWidth(browser, width);
                // The default browser popup behaviour is to allow access to the parent window
                DialogManager.ShowSingletonChildModeless(browser, out var dialogContext);
                // A popup that comes back without a dialog context is not tracked, so
                // IsPopupActive and Dispose never see it.
                if (dialogContext != null)
                {
                    dialogContext.Window.Closed += PopupClosed_;
                    m_activePopups.Add(dialogContext.Window, browser);
                }
            }
            catch
            {
                // Any exception while building or showing the popup is reported as false instead
                // of thrown.
                return false;
            }

            return true;
        }

        public void Dispose()
        {
            foreach (var popup in m_activePopups)
            {
                popup.Key.Closed -= PopupClosed_;
                popup.Key.Close();
                popup.Value?.Dispose();
            }
        }

        private void PopupClosed_(object sender, EventArgs e)
        {
            if (sender is Window window && m_activePopups.ContainsKey(window))
            {
                var browser = m_activePopups[window];
                window.Closed -= PopupClosed_;
                browser?.Dispose();
                m_activePopups.Remove(window);
            }
        }
    }
}
