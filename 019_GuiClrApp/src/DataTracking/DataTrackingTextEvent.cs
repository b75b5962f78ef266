/*
 * Tracking event that adds one free-form text string; the facade uses it for behaviour events
 * whose tags arrive as a string.
 */
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking
{
    public class DataTrackingTextEvent : DataTrackingEventBase
    {
        public DataTrackingTextEvent(DataTrackingCategories category, DataTrackingActions action, IEnumerable<DataCollectionGid> dataCollectionGids, string text) 
            : base(category, action, dataCollectionGids)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
