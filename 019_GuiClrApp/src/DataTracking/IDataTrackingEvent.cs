using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking
{
    /// <summary>
    /// Used to define the category, action taken, and any cluster DataCollectionGids of an History entry in Revulytics.
    /// </summary>
    public interface IDataTrackingEvent
    {
        /// <summary>
        /// Invalid when no category applies.
        /// </summary>
        DataTrackingCategories EventCategory { get; }

        DataTrackingActions EventAction { get; }

        /// <summary>
        /// May be empty when the event is not tied to a cluster.
        /// </summary>
        IEnumerable<DataCollectionGid> ClusterDataCollectionGids { get; }
    }
}
