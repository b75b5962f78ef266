/*
 * Shared constants for formatting site data collection ids in reporting output.
 */
namespace GuiClr.App.DataTracking.Revulytics
{
    public static class RevulyticsResources
    {
        private const string k_stringDelimiter = ",";
        private const string k_clusterDataCollectionGidsKey = "SiteIdentifiers";

        public static string StringDelimiter => k_stringDelimiter;

        public static string ClusterDataCollectionKey => k_clusterDataCollectionGidsKey;
        /// <summary>
        /// With string.Format the doubled braces become literal ones, so an id list "a,b" yields
        /// {DataCollectionGids:a,b}.
        /// </summary>
        public static string DataCollectionsIdentifier => "{{DataCollectionGids:{0}}}";
    }
}
