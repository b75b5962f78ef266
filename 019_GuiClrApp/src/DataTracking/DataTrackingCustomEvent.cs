/*
 * Tracking event that carries a caller-supplied dictionary of string parameters alongside the
 * category, action and data collection ids held by the base class.
 */
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking
{
    public class DataTrackingCustomEvent : DataTrackingEventBase
    {
        public DataTrackingCustomEvent(DataTrackingCategories category, 
                                       DataTrackingActions action,
                                       IEnumerable<DataCollectionGid> dataCollectionGids,
                                       Dictionary<string, string> optionalParams)
            : base(category, action, dataCollectionGids)
        {
            // Stored by reference; a null dictionary is kept as is.
            CustomParams = optionalParams;
        }

        public Dictionary<string, string> CustomParams { get; }
    }
}
