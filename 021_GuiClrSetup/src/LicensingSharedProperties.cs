using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Setup
{
    /// <summary>
    /// Which optional columns of a licence list (LicensingSetup, LicensingConfirmDataList) are
    /// shown: a column is shown when a listed licence has something in it.
    /// </summary>
    public class LicensingSharedProperties
    {
        public bool SkuColumnVisible { get; private set; }
        public bool EditionColumnVisible { get; private set; }
        public bool IntegrationSupportColumnVisible { get; private set; }
        public bool LicenseIdColumnVisible { get; private set; }
        public bool LprColumnVisible { get; private set; }
        public bool Lpr6ColumnVisible { get; private set; }
        public bool AnalyticsColumnVisible { get; private set; }
        public bool FipsCameraColumnVisible { get; private set; }
        public bool FaceColumnVisible { get; private set; }
        public bool WeaponColumnVisible { get; private set; }
        public bool RenewalColumnVisible { get; private set; }

        /// <summary>
        /// With bReset the columns follow these licences alone; without it a column once shown
        /// stays shown (a list that is only re-sorted or grows).
        /// </summary>
        public void UpdateColumnViewStates(IEnumerable<LicensingViewerInfo> licenses, bool bReset = false)
        {
            List<LicensingViewerInfo> list = (licenses ?? Enumerable.Empty<LicensingViewerInfo>()).ToList();
            SkuColumnVisible = Shown_(SkuColumnVisible, bReset, list.Any(l => !string.IsNullOrEmpty(l.SKU)));
            EditionColumnVisible = Shown_(EditionColumnVisible, bReset, list.Any(l => !string.IsNullOrEmpty(l.Class)));
            IntegrationSupportColumnVisible = Shown_(IntegrationSupportColumnVisible, bReset, list.Any(l => !string.IsNullOrEmpty(l.Integrations)));
            LicenseIdColumnVisible = Shown_(LicenseIdColumnVisible, bReset, list.Any(l => !string.IsNullOrEmpty(l.LicenseId)));
            LprColumnVisible = Shown_(LprColumnVisible, bReset, list.Any(l => l.LPR > 0));
            Lpr6ColumnVisible = Shown_(Lpr6ColumnVisible, bReset, list.Any(l => l.OpenALPR > 0));
            AnalyticsColumnVisible = Shown_(AnalyticsColumnVisible, bReset, list.Any(l => l.Analytics > 0));
            FipsCameraColumnVisible = Shown_(FipsCameraColumnVisible, bReset, list.Any(l => l.FipsCameras > 0));
            FaceColumnVisible = Shown_(FaceColumnVisible, bReset, list.Any(l => l.FaceMatch > 0));
            WeaponColumnVisible = Shown_(WeaponColumnVisible, bReset, list.Any(l => l.WeaponDetection > 0));
            RenewalColumnVisible = Shown_(RenewalColumnVisible, bReset, list.Any(l => l.Renewal != "-"));
        }

        private static bool Shown_(bool bWasShown, bool bReset, bool bHasValues)
        {
            return bHasValues || (bWasShown && !bReset);
        }
    }
}
