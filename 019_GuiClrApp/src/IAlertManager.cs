/*
 * Declares a disposable alert display that shows one alert at a screen position or closes all
 * alerts.
 */
using Telerik.Windows.Controls;

namespace GuiClr.App
{
    public interface IAlertManager : System.IDisposable
    {
        void ShowAlert(IAlert alert, AlertScreenPosition alertScreenPosition = default(AlertScreenPosition));
        void CloseAllAlerts();
    }
}
