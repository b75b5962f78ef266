/*
 * Orders license rows for the license viewer list by the column the user picked. The constructor
 * matches the sort request's column object against localized header strings to choose a key
 * selector and a direction. Sort then applies that key after a fixed grouping key. A request it
 * cannot match falls back to the first product key in ascending order. The result is a
 * LINQ-ordered sequence, so nothing is sorted until the caller enumerates it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EagleClr;
using static GuiClr.Behaviours.ListViewSortingBehaviours;
using ListViewSortTuple = GuiClr.Behaviours.ListViewSortingBehaviours.ListViewSortTuple;

namespace GuiClr.Setup
{
#region LicenseViewerInfoSorter

    public class LicenseViewerInfoSorter
    {
        //Instance Variables
        private ListSortDirection m_sortDirection;
        /// <summary>
        /// Key selector chosen once by the constructor. Values are boxed to object, so the ordering
        /// compares them with the default object comparer, and each column's values must be
        /// comparable with one another.
        /// </summary>
        private System.Func<LicensingViewerInfo, object> m_sortProperty;
        /// <summary>
        /// Localized name of the active group, which Sort compares by string equality with each
        /// row's Group.
        /// </summary>
        private static readonly string k_groupNameActive = (string)Localization.GetString("SiteLicensingGroupNameActive");

        /// <summary>
        /// Header texts are read from localization once, when the type is first used. A column
        /// object whose text matches none of them gets the fallback key.
        /// </summary>
        private static readonly string k_headerProductKey =      (string)Localization.GetString("LicenseViewerProductKeyHeader");
        private static readonly string k_headerLicenseClass = (string)Localization.GetString("LicenseViewerLicenseClassHeader");
        private static readonly string k_headerDevice = (string)Localization.GetString("LicenseViewerDeviceHeader");
        private static readonly string k_headerAnalytics = (string)Localization.GetString("LicenseViewerAnalyticsHeader");
        private static readonly string k_headerFaceMatch = (string)Localization.GetString("LicenseViewerFaceMatchHeader");
        private static readonly string k_headerWeaponDetection = (string)Localization.GetString("LicenseViewerWeaponDetectionHeader");
        private static readonly string k_headerPOS = (string)Localization.GetString("LicenseViewerPOSHeader");
        private static readonly string k_headerLPR = (string)Localization.GetString("LicenseViewerLPRHeader");
        private static readonly string k_headerOpenALPR = (string)Localization.GetString("LicenseViewerOpenALPRHeader");
        private static readonly string k_headerFailover = (string)Localization.GetString("LicenseViewerFailoverHeader");
        private static readonly string k_headerIntegration = (string)Localization.GetString("LicenseViewerIntegrationHeader");
        private static readonly string k_headerLicenseId = (string)Localization.GetString("LicenseViewerLicenseIdHeader");
        private static readonly string k_headerExpiry = (string)Localization.GetString("LicenseViewerExpiryHeader");
        private static readonly string k_headerSku = (string)Localization.GetString("LicenseViewerLicenseSKUHeader");
        private static readonly string k_headerVersion = (string)Localization.GetString("LicenseViewerVersionHeader");
        
        /// <summary>
        /// Takes the command parameter as object; anything that is not a ListViewSortTuple,
        /// including null, gets the default ordering.
        /// </summary>
        public LicenseViewerInfoSorter(object obj)
        {
            ListViewSortTuple sortFieldAndOrder = obj as ListViewSortTuple;
            if (sortFieldAndOrder == null)
            {
                // A row with no product keys gives null here, and the default comparer places null
                // before other values in ascending order.
                m_sortProperty = (l) => l.ProductKeys.FirstOrDefault();
                m_sortDirection = ListSortDirection.Ascending;
                return;
            }

            m_sortDirection = sortFieldAndOrder.SortDirection;
            // The column object is cast, not converted, so it must be the header text as a string;
            // the tests below compare it by value.
            var sortField = (string)sortFieldAndOrder.ColumnObject;
            if (sortField == k_headerProductKey)
                m_sortProperty = (l) => l.ProductKeys.FirstOrDefault(); //only can sort using the first one
            else if (sortField == k_headerLicenseClass)
                m_sortProperty = (l) => l.Class;
            else if (sortField == k_headerDevice)
                m_sortProperty = (l) => l.Cameras;
            else if (sortField == k_headerAnalytics)
                m_sortProperty = (l) => l.Analytics;
            else if (sortField == k_headerFaceMatch)
                m_sortProperty = (l) => l.FaceMatch;
            else if (sortField == k_headerWeaponDetection)
                m_sortProperty = (l) => l.WeaponDetection;
            else if (sortField == k_headerPOS)
                m_sortProperty = (l) => l.POS;
            else if (sortField == k_headerLPR)
                m_sortProperty = (l) => l.LPR;
            else if (sortField == k_headerOpenALPR)
                m_sortProperty = (l) => l.OpenALPR;
            else if (sortField == k_headerFailover)
                m_sortProperty = (l) => l.FailoverChannels;
            else if (sortField == k_headerIntegration)
                m_sortProperty = (l) => l.Integrations;
            else if (sortField == k_headerLicenseId)
                m_sortProperty = (l) => l.LicenseId;
            else if (sortField == k_headerExpiry)
                m_sortProperty = (l) => l.Expiry;
            else if (sortField == k_headerSku)
                m_sortProperty = (l) => l.SKU;
            else if (sortField == k_headerVersion)
                m_sortProperty = (l) => l.AppVersion;
            else
                m_sortProperty = (l) => l.ProductKeys.FirstOrDefault();
        }

        /// <summary>
        /// The primary key is whether Group equals the active group name. Because false orders
        /// before true, rows of other groups come first and active rows last in both directions;
        /// only the secondary key follows the direction. OrderBy is stable, so two active rows with
        /// the same Class keep their input order.
        /// </summary>
        public IEnumerable<LicensingViewerInfo> Sort(IEnumerable<LicensingViewerInfo> licenses)
        {
            System.Func<LicensingViewerInfo,object> firstSortField = (l) => l.Group == k_groupNameActive;
            return (m_sortDirection == ListSortDirection.Ascending)
                ? licenses.OrderBy(firstSortField).ThenBy(m_sortProperty)
                : licenses.OrderBy(firstSortField).ThenByDescending(m_sortProperty);
        }
    }

#endregion
}
