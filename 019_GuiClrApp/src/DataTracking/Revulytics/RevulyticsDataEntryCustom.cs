using System.Collections.Generic;
using System.Linq;
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using RUISDK_5_6_0;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// Used for keeping track of custom data entry logs to be sent to the sdk.
    /// </summary>
    public class RevulyticsDataEntryCustom : RevulyticsDataEntryBase
    {
        public RevulyticsDataEntryCustom(DataTrackingCategories categoryName, DataTrackingActions actionName, string dataCollectionGids, List<RUINameValuePair> keyValuePairs) : 
            base(categoryName, actionName, dataCollectionGids)
        {
            // Copied so that the cluster pair appended later by RevulyticsProxy does not alter the
            // caller's list. The source list must not be null.
            KeyValuePairs = keyValuePairs.ToList();
        }
        /// <summary>
        /// Mutable on purpose, because logging appends a cluster key pair to it.
        /// </summary>
        public List<RUINameValuePair> KeyValuePairs { get; }
    }
}
