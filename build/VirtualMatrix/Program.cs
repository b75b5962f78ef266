using System;
using System.Windows;
using System.Windows.Interop;

namespace GuiClr.VirtualMatrix
{
    /// <summary>
    /// The Virtual Matrix start: a WPF application that the manager shuts down, the video wall's
    /// manager (GuiManager.Instance creates it), its initialization, then the monitor windows and
    /// the message loop.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // The manager's constructor hooks Application.Current, so the application comes first.
            var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };

            using (var guiManager = GuiManager.Instance)
            {
                if (guiManager.Initialize() < EagleClr.Error.Success)
                {
                    return 1;
                }

                // Under the WPF loop the window messages reach the input manager through here.
                ComponentDispatcher.ThreadFilterMessage += (ref MSG msg, ref bool handled) =>
                {
                    if (!handled)
                    {
                        var message = System.Windows.Forms.Message.Create(msg.hwnd, msg.message, msg.wParam, msg.lParam);
                        handled = guiManager.PreFilterMessage(ref message);
                    }
                };

                if (guiManager.Run() < EagleClr.Error.Success)
                {
                    return 1;
                }
            }

            return 0;
        }
    }
}
