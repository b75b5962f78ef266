using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.WpfBase.Enums;
using GuiClr.App.Enums;
using RUISDK_5_6_0;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// Takes different log objects and produces enums that can be parsed by datatracker.
    /// </summary>
    public class RevulyticsDataEntryFactory : IDataEntryFactory
    {
        /// <summary>
        /// Creates a data entry object based on passed log entry.
        /// </summary>
        /// <param name="dataTrackingLog">Log entry created by DataTrackingEventManager.</param>
        /// <returns>A concrete data entry object specific to the sdk.</returns>
        public IDataEntry Create(IDataTrackingEvent dataTrackingLog)
        {
            // Unrecognised event types return null, as does any invalid event in the overloads, so
            // callers must handle null. Text events go to the public Create overload for that
            // type.
            switch (dataTrackingLog)
            {
                case DataTrackingStandardEvent dstLog:
                    return Create_(dstLog);
                case DataTrackingCustomEvent dctLog:
                    return Create_(dctLog);
                case DataTrackingTagsEvent dttLog:
                    return Create_(dttLog);
                case DataTrackingTextEvent dtxtLog:
                    return Create(dtxtLog);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates a data entry object based on passed log entry.
        /// </summary>
        /// <param name="dataTrackingBasicLog">Log entry created by DataTrackingEventManager containing only</param>
        /// <returns>A concrete data entry object specific to the sdk.</returns>
        private IDataEntry Create_(DataTrackingStandardEvent dataTrackingBasicLog)
        {
            // An Unknown category or action drops the event.
            if (!IsCategoryAndActionValid_(dataTrackingBasicLog.EventCategory, dataTrackingBasicLog.EventAction))
            {
                return null;
            }

            var dataCollectionGids = GenerateClusterDataCollectionGids_(dataTrackingBasicLog.ClusterDataCollectionGids);
            return new RevulyticsDataEntryDefault(dataTrackingBasicLog.EventCategory, dataTrackingBasicLog.EventAction, dataCollectionGids);
        }

        /// <summary>
        /// Creates a data entry object based on passed log entry.
        /// </summary>
        /// <param name="dataTrackingCustomLog">Log entry created by DataTrackingEventManager containing a list of custom parameters.</param>
        /// <returns>A concrete data entry object specific to the sdk.</returns>
        private IDataEntry Create_(DataTrackingCustomEvent dataTrackingCustomLog)
        {
            // A custom event without parameters is dropped rather than sent as a plain event.
            if (!IsCategoryAndActionValid_(dataTrackingCustomLog.EventCategory, dataTrackingCustomLog.EventAction) ||
                !dataTrackingCustomLog.CustomParams.Any())
            {
                return null;
            }

            var dataCollectionGids = GenerateClusterDataCollectionGids_(dataTrackingCustomLog.ClusterDataCollectionGids);
            var keyValuePairs = new List<RUINameValuePair>();

            foreach (var item in dataTrackingCustomLog.CustomParams)
            {
                keyValuePairs.Add(new RUINameValuePair(item.Key, item.Value));
            }

            return new RevulyticsDataEntryCustom(dataTrackingCustomLog.EventCategory, dataTrackingCustomLog.EventAction, dataCollectionGids, keyValuePairs);
        }

        /// <summary>
        /// Creates a data entry object based on passed log entry.
        /// </summary>
        /// <param name="dataTrackingTagsLog">Log entry created by DataTrackingEventManager containing DataTrackingTags List.</param>
        /// <returns>A concrete data entry object specific to the sdk.</returns>
        private IDataEntry Create_(DataTrackingTagsEvent dataTrackingTagsLog)
        {

            if (!IsCategoryAndActionValid_(dataTrackingTagsLog.EventCategory, dataTrackingTagsLog.EventAction))
            {
                return null;
            }

            // A single Unknown tag rejects the whole event, not just that tag.
            if (!dataTrackingTagsLog.Tags.Any() || dataTrackingTagsLog.Tags.Contains(DataTrackingTags.Unknown))
            {
                return null;
            }

            var dataCollectionGids = GenerateClusterDataCollectionGids_(dataTrackingTagsLog.ClusterDataCollectionGids); 
            var concatenatedTags = GenerateTagsFromEnum_(dataTrackingTagsLog.Tags);
            // Tags travel as a text entry holding the joined tag names.
            return new RevulyticsDataEntryText(dataTrackingTagsLog.EventCategory, dataTrackingTagsLog.EventAction, dataCollectionGids, concatenatedTags);
        }

        /// <summary>
        /// Creates a data entry object based on passed log entry.
        /// </summary>
        /// <param name="dataTrackingTextLog">Log entry created by DataTrackingEventManager containing custom Text.</param>
        /// <returns>A concrete data entry object specific to the sdk.</returns>
        public IDataEntry Create(DataTrackingTextEvent dataTrackingTextLog)
        {
            // Empty text drops the event.
            if (!IsCategoryAndActionValid_(dataTrackingTextLog.EventCategory, dataTrackingTextLog.EventAction) ||
                string.IsNullOrEmpty(dataTrackingTextLog.Text))
            {
                return null;
            }

            var dataCollectionGids = GenerateClusterDataCollectionGids_(dataTrackingTextLog.ClusterDataCollectionGids);
            return new RevulyticsDataEntryText(dataTrackingTextLog.EventCategory, dataTrackingTextLog.EventAction, 
                dataCollectionGids, dataTrackingTextLog.Text);
        }

        private bool IsCategoryAndActionValid_(DataTrackingCategories categoryName, DataTrackingActions actionName)
        {
            return !(categoryName == DataTrackingCategories.Unknown || actionName == DataTrackingActions.Unknown);
        }

        /// <summary>
        /// Joins the tag names with StringDelimiter and adds no trailing delimiter. For example,
        /// tags A, B and C with delimiter d give "AdBdC". Count and ElementAt are evaluated again
        /// on every pass, so the sequence is enumerated repeatedly.
        /// </summary>
        private string GenerateTagsFromEnum_(IEnumerable<DataTrackingTags> tags)
        {

            var concatenatedTags = "";
            for (var i = 0; i < tags.Count(); i++)
            {
                concatenatedTags += tags.ElementAt(i);
                if (i != tags.Count() - 1)
                {
                    concatenatedTags += RevulyticsResources.StringDelimiter;
                }
            }

            return concatenatedTags;
        }

        private string GenerateClusterDataCollectionGids_(IEnumerable<DataCollectionGid> dataCollectionGids)
        {
            // This guard is required because Aggregate throws on an empty sequence. The empty
            // result tells the proxy that there is no cluster data.
            if (!dataCollectionGids.Any())
            {
                return string.Empty;
            }

            // For example, gids g1 and g2 become "g1" + delimiter + "g2", which is then wrapped by
            // the DataCollectionsIdentifier format.
            var aggregatedString = dataCollectionGids
                .Select(item => item.GidAsString)
                .Aggregate((a, b) => a + RevulyticsResources.StringDelimiter + b);
            return string.Format(RevulyticsResources.DataCollectionsIdentifier, aggregatedString);
        }
    }
}
