/*
 * Declares a factory for map, error and success alerts; map alerts take building, level and device
 * names and an error.
 */
using GuiClr.App.Alerts;

namespace GuiClr.App
{
    public interface IAlertFactory
    {
        IAlert CreateMapAlert(MapAlertType alertType, string buildingName, string levelName, string deviceName, EagleClr.Error error);
        IAlert CreateErrorAlert(string title, string errorMsg);
        IAlert CreateSuccessAlert(string title, string successMsg);
    }
}
