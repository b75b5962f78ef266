/*
 * Tracking event with no payload beyond the base class's category, action and data collection ids.
 */
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking
{
    public class DataTrackingStandardEvent : DataTrackingEventBase
    {
        public DataTrackingStandardEvent(DataTrackingCategories category, DataTrackingActions action, IEnumerable<DataCollectionGid> dataCollectionGids) 
            : base(category, action, dataCollectionGids)
        {

        }
    }
}
