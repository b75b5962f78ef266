/*
 * Tracking event that adds a list of tags to the base category, action and data collection ids.
 */
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking
{
    public class DataTrackingTagsEvent : DataTrackingEventBase
    {
        public DataTrackingTagsEvent(DataTrackingCategories category, DataTrackingActions action, IEnumerable<DataCollectionGid> dataCollectionGids, List<DataTrackingTags> tags) 
            : base(category, action, dataCollectionGids)
        {
            // The list is stored by reference, not copied.
            Tags = tags;
        }

        public List<DataTrackingTags> Tags { get; }
    }
}
