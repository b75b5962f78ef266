/*
 * Holds the category, action and cluster data-collection text shared by every tracked entry,
 * turning both enums into their member names once at construction so subclasses only add their own
 * payload.
 */
using System;
using GuiClr.WpfBase.Enums;
using GuiClr.App.Enums;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// DataEntryBase base class.
    /// </summary>
    public abstract class RevulyticsDataEntryBase : IDataEntry
    {
        protected RevulyticsDataEntryBase(DataTrackingCategories categoryName, DataTrackingActions actionName, string dataCollectionGids)
        {
            Name = categoryName.ToString();
            Action = actionName.ToString();
            // May be empty when the event names no data collections; the proxy then sends the
            // entry without appending this text.
            ClusterDataCollectionGids = dataCollectionGids;
        }

        //Standard basic event
        public string Name { get; }
        public string Action { get; }
        public string ClusterDataCollectionGids { get; }
    }
}
