/*
 * Common base for tracking events: category, action and site data collection ids are fixed at
 * construction and exposed read-only, and subclasses add their own payload.
 */
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking
{
    public abstract class DataTrackingEventBase : IDataTrackingEvent
    {
        protected DataTrackingEventBase(DataTrackingCategories category, DataTrackingActions action, IEnumerable<DataCollectionGid> dataCollectionGids)
        {
            EventCategory = category;
            EventAction = action;
            // The sequence is stored as given; the facade passes a snapshot list.
            ClusterDataCollectionGids = dataCollectionGids;
        }

        public DataTrackingCategories EventCategory { get; }

        public DataTrackingActions EventAction { get; }

        public IEnumerable<DataCollectionGid> ClusterDataCollectionGids { get; }
    }
}
