using EagleClr;
using GuiClr.App.Alerts;
using GuiClr.Controls;
using Telerik.Windows.Controls;

namespace GuiClr.App
{
    /// <summary>
    /// Service for showing dialog windows.
    /// </summary>
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Used only by ShowMapAlert; watchlist alerts are built directly.
        /// </summary>
        private IAlertFactory m_alertFactory;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="alertFactory">Factory used to create map alerts.</param>
        public DialogService(IAlertFactory alertFactory = null)
        {
            // A null factory falls back to AlertFactory, so the field is never null.
            m_alertFactory = alertFactory ?? new AlertFactory();
        }
        /// <summary>
        /// A call with no arguments binds here rather than to the optional-parameter constructor,
        /// because C# prefers the overload that needs no default values. Both end up with an
        /// AlertFactory.
        /// </summary>
        public DialogService()
        {
            m_alertFactory = new AlertFactory();
        }

        /// <summary>
        /// Show a modal message box based on a type and return the result.
        /// </summary>
        /// <param name="data">ViewModel or other data presented to the dialog (see resources for DataTemplate).</param>
        /// <param name="title">Title to display to the user.</param>
        /// <param name="buttons">Buttons to present in the message box.</param>
        /// <param name="icon">Optional icon to present in the message box.</param>
        /// <returns>True if the positive result given by the user (Affirmative in Pelravel_Vms_reskey dictionary in App.xaml</returns>
        public bool ShowModalMessageBox(object data, string title, DialogManager.Buttons buttons, DialogManager.Icon icon)
        {
            return DialogManager.ShowModalMessageBox(data, title, buttons, icon);
        }

        /// <summary>
        /// Show a modal message box based on a type and return the result.
        /// </summary>
        /// <param name="message">Message to display to the user.</param>
        /// <param name="title">Title to display to the user.</param>
        /// <param name="buttons">Buttons to present in the message box.</param>
        /// <returns>True if the positive result given by the user (Affirmative in Pelravel_Vms_reskey dictionary in App.xaml</returns>
        public bool ShowModalMessageBox(string message, string title, DialogManager.Buttons buttons)
        {
            return DialogManager.ShowModalMessageBox(message, title, buttons);
        }

        /// <summary>
        /// Show a modal window for the given data and return the result.
        /// </summary>
        /// <param name="data">ViewModel or other data presented to the dialog (see resources for DataTemplate).</param>
        /// <returns>True if user accepted the dialog; otherwise false if canceled or the user closed it.</returns>
        public bool ShowModal(object data)
        {
            // ShowModal(data) binds to this overload, not to the one with a default title. That
            // one is reached only when a title is passed.
            return DialogManager.ShowModal(data);
        }

        /// <summary>
        /// Show a non-modal window for the given data.
        /// </summary>
        /// <param name="data">ViewModel or other data presented to the dialog (see resources for DataTemplate).</param>
        public void ShowNonModal(object data)
        {
            DialogManager.ShowChildModeless(data);
        }

        /// <summary>
        /// Show or activate a non-modal window for the given data.  Any
        /// existing windows that match the type are activated instead of creating a new one.
        /// </summary>
        /// <param name="data">ViewModel or other data presented to the dialog (see resources for DataTemplate).</param>
        public void ShowSingletonModeless(object data)
        {
            DialogManager.ShowSingletonChildModeless(data);
        }

        /// <summary>
        /// Show a modal window for the given data and return the result.
        /// </summary>
        /// <param name="data">ViewModel or other data presented to the dialog (see resources for DataTemplate).</param>
        /// <param name="title">Title to present when showing the data in a window.  Title location on the window is not specifed.</param>
        /// <returns>True if the user accepted the dialog; otherwise false if canceled or the user closed it.</returns>
        public bool ShowModal(object data, string title = "")
        {
            return DialogManager.ShowModal(data, title);
        }

        /// <summary>
        /// Shows the modal with theme style ability
        /// </summary>
        public bool ShowModalWithStyle(object data, string resourceStyleKey, string title = "")
        {
            return DialogManager.ShowModalWithStyle(data, resourceStyleKey, title);
        }

        /// <summary>
        /// Show an alert for a watchlist
        /// </summary>
        public void ShowWatchListAlert(WatchlistAlert alert)
        {
            // Watchlist and map alerts both go to the shared GuiManager.Instance.AlertManager at
            // the bottom-right corner.
            GuiManager.Instance.AlertManager.ShowAlert(alert, AlertScreenPosition.BottomRight);
        }
        /// <summary>
        /// Show an alert for a watchlist
        /// </summary>
        /// <param name="clusterGid">clusterGid for type of alert</param>
        public void ShowWatchListAlert(ClusterGid clusterGid, string profileName, string watchListName,
                                       AlertType alertType, string errorMsg)
        {
            // Builds the alert from its parts and shows it the same way as the overload above.
            ShowWatchListAlert( new WatchlistAlert( clusterGid, profileName, watchListName, alertType, errorMsg ) );
        }

        /// <summary>
        /// Show an alert for the map
        /// </summary>
        public void ShowMapAlert(MapAlertType alertType, string buildingName, string levelName, string deviceName, Error error)
        {
            // Creation goes through the injected factory, but display does not.
            IAlert alert = m_alertFactory.CreateMapAlert(alertType, buildingName, levelName, deviceName, error);
            GuiManager.Instance.AlertManager.ShowAlert(alert, AlertScreenPosition.BottomRight);
        }
    }
}
