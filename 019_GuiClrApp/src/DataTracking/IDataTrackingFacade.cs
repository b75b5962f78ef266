using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.WpfBase.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GuiClr.App.DataTracking
{
    /// <summary>
    /// Facade used by external applications for Revulytics history entries for easier usage.
    /// </summary>
    public interface IDataTrackingFacade : IDisposable
    {
        /// <summary>
        /// Must be attached before events can be recorded; until then RecordEvent reports false.
        /// </summary>
        void AttachReportingSdkProxy(IReportingSdkProxy reportingSdkProxy);

        bool IsInitialized();

        /// <summary>
        /// Stop all current and future tracking for the user.
        /// </summary>
        void OptOut();

        /// <summary>
        /// Record an event using an action included in the available list of DataTrackingActions.
        /// </summary>
        /// <returns> False if Revulytics is not initialized, true otherwise </returns>
        Task<bool> RecordEvent(DataTrackingActions eventAction);

        /// <summary>
        /// Record an event using an action and a category where the category is included in the available list
        /// of DataTrackingCategories.
        /// </summary>
        /// <returns> False if Revulytics is not initialized, true otherwise </returns>
        Task<bool> RecordEvent(DataTrackingActions eventAction, DataTrackingCategories eventCategory = DataTrackingCategories.Invalid);

        /// <summary>
        /// Record an event using an action and a category where the category is included in the available list
        /// of DataTrackingCategories.
        /// </summary>
        /// <returns> False if Revulytics is not initialized, true otherwise </returns>
        Task<bool> RecordEvent(DataTrackingActions eventAction, Dictionary<string, string> optionalParams, DataTrackingCategories eventCategory = DataTrackingCategories.Invalid);

        /// <summary>
        /// Submit an existing tag value to Revulytics corresponding to an event
        /// </summary>
        Task<bool> RecordEvent(DataTrackingActions eventAction, List<DataTrackingTags> tags, DataTrackingCategories eventCategory = DataTrackingCategories.Invalid);

        /// <summary>
        /// Checks if there is any available campaign coming down from the Revulytics ReachOut analytics system
        /// If there is an active campaign the output message will be populated with the campaign text intended for the user.
        /// </summary>
        /// <returns> True if there is a campaign to be shown to the user, false otherwise </returns>
        bool TryGetReachOutMessage(out string message);

        /// <summary>
        /// Tracks unhandled exceptions for quality assurance reporting.
        /// </summary>
        void TrackException(Exception exception);
    }
}
