/*
 * Each time a JavaScript context is created in a CefSharp frame, sets window.theme to the
 * currently selected skin; the other render-process callbacks do nothing.
 */
using GuiClr.App;
using GuiClr.WpfBase.Enums;

using CefSharp;

namespace GuiClr.MapComponent
{
    public class CefJsRenderProcessMessageHandler : IRenderProcessMessageHandler
  {
      public void OnContextCreated(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame)
    {
        Skin skin = GuiManager.Instance.ThemeManager.SelectedSkin;

        // The skin goes into the script as its string form inside single quotes, and a null frame
        // runs no script.
        frame?.ExecuteJavaScriptAsync($"window.theme='{skin}'");
    }

    public void OnContextReleased(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame)
    {
    }

    public void OnFocusedNodeChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IDomNode node)
    {
    }

    public void OnUncaughtException(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, JavascriptException exception)
    {
    }
  }
}
