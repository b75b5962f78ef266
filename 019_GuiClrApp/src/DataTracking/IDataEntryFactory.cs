/*
 * Turns a data-tracking event into the entry that the reporting proxy logs.
 */
namespace GuiClr.App.DataTracking
{
    public interface IDataEntryFactory
    {
        IDataEntry Create(IDataTrackingEvent dataTrackingLog);
    }
}
