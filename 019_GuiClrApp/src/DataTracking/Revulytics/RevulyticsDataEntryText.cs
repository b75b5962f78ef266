using GuiClr.WpfBase.Enums;
using GuiClr.App.Enums;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// Used for keeping track of Tag log entries that contain a concatenated string of Tags to be sent to the sdk.
    /// </summary>
    public class RevulyticsDataEntryText : RevulyticsDataEntryBase
    {
        /// <summary>
        /// Used both for joined tag names and for free text events, despite the parameter name.
        /// </summary>
        public RevulyticsDataEntryText(DataTrackingCategories categoryName, DataTrackingActions actionName,
            string dataCollectionGids, string formattedTags) : base(categoryName, actionName, dataCollectionGids)
        {
            Text = formattedTags;
        }
        public string Text { get; }
    }
}
