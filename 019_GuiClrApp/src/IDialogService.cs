/*
 * Declares modal, non-modal and singleton modeless dialogs, message boxes, and watch list and map
 * alerts. The modal calls and message boxes return bool.
 */
using GuiClr.App.Alerts;
using GuiClr.Controls;

namespace GuiClr.App
{
    public interface IDialogService
    {
        bool ShowModalMessageBox(object data, string title, DialogManager.Buttons buttons, DialogManager.Icon icon);
        bool ShowModalMessageBox(string message, string title, DialogManager.Buttons buttons);
        bool ShowModal(object data);
        /// <summary>
        /// A call with data alone binds to the one-argument overload above, because C# prefers the
        /// candidate that needs no default argument. This overload runs only when a title is
        /// passed.
        /// </summary>
        bool ShowModal(object data, string title = "");
        bool ShowModalWithStyle(object data, string resourceStyleKey, string title = "");
        void ShowNonModal(object data);

        void ShowSingletonModeless(object data);

        void ShowWatchListAlert(WatchlistAlert alert);
        void ShowWatchListAlert(ClusterGid clusterGid, string profileName, string watchListName, AlertType alertType, string errorMsg);
        void ShowMapAlert(MapAlertType alertType, string buildingName, string levelName, string deviceName, EagleClr.Error error);
    }
}
