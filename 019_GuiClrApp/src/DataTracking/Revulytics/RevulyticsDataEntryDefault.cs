using GuiClr.WpfBase.Enums;
using GuiClr.App.Enums;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// Concrete DataEntry created by DataEntryFactory that used for passing generic events.
    /// </summary>
    public class RevulyticsDataEntryDefault : RevulyticsDataEntryBase
    {
        /// <summary>
        /// Carries only category, action and cluster ids. It is sent as a plain event, or as a text
        /// event when ids are present.
        /// </summary>
        public RevulyticsDataEntryDefault(DataTrackingCategories categoryName, DataTrackingActions actionName, string dataCollectionGids) : 
            base(categoryName, actionName, dataCollectionGids)
        {
        }
    }
}
