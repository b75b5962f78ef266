/*
 * Decides whether a set of pending exports may start, returning an invalid, warning or valid
 * result with a localized title and message. ValidateExports runs its checks in a fixed order and
 * returns on the first that fails, so an export with several problems reports only the earliest.
 * LPR capability is looked up through per-server channel managers cached in a dictionary that the
 * constructor seeds and IsLprDevice_ extends.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;
using GuiClr.App.ValidationResults;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.ViewWindow.Export.Items;

using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace GuiClr.ViewWindow.Export.Helpers
{
    public class ExportValidator : IExportValidator
    {
        private const int k_maxConcurrentExports = 20;
        private readonly ILprChannelManagerFactory m_lprChannelManagerFactory;
        private readonly ISystemCatalog m_systemCatalog;
        private readonly Dictionary<ServerGid,ILprChannelManager> m_lprChannelManagers = new Dictionary<ServerGid, ILprChannelManager>();

        public ExportValidator(ILprChannelManagerFactory lprChannelManagerFactory, ISystemCatalog systemCatalog)
        {
            m_lprChannelManagerFactory = lprChannelManagerFactory ?? throw new ArgumentNullException("lprChannelManagerFactory");
            m_systemCatalog = systemCatalog ?? throw new ArgumentNullException(nameof(systemCatalog));

            // Seeds one manager per server in the authenticated clusters; the ContainsKey check
            // skips a server listed twice.
            foreach (var serverGid in AuthenticatedServerGids_())
            {
                if (!m_lprChannelManagers.ContainsKey(serverGid))
                {
                    m_lprChannelManagers[serverGid] = m_lprChannelManagerFactory.Create(serverGid);
                }
            }
        }

        public ValidationResult<string> ValidateExports(params IExport[] exports)
        {
            // Validates with no exports already running, so only the new exports count toward the
            // concurrency limit.
            return ValidateExports(exports, new List<IExport>());
        }

        public ValidationResult<string> ValidateExports(ICollection<IExport> exports, ICollection<IExport> currentExports)
        {
            if (!exports.Any())
            {
                return new InvalidResult<string>(Localization.GetString("ExportAlertNothingSelectedExportTitle"),
                    Localization.GetString("ExportAlertNothingSelectedExport"));
            }

            if (exports.Any(export => export.GetClips().Any() == false))
            {
                return new InvalidResult<string>(Localization.GetString("ExportAlertEmptyExportTitle"),
                    Localization.GetString("ExportAlertEmptyExport"));
            }

            if (exports.Any(export => string.IsNullOrEmpty(export.Error) == false || export.IsValid == false))
            {
                return new InvalidResult<string>(Localization.GetString("ExportAlertErrorExportTitle"),
                    Localization.GetString("ExportAlertErrorExport"));
            }

            if (CountDuplicatedNonFailoverDevices_(exports) > 0)
            {
                return new InvalidResult<string>(Localization.GetString("ExportMultipleDevicesErrorTitle"),
                    Localization.GetString("ExportMultipleDevicesError"));
            }

            // Running and new exports are summed: with 15 running and 6 new the total is 21, above
            // the limit of 20, so the batch is rejected; exactly 20 passes.
            var concurrentExports = currentExports.Count() + exports.Count();

            if (concurrentExports > k_maxConcurrentExports)
            {
                return new InvalidResult<string>(Localization.GetString("ExportAlertExportsExceededTitle"),
                    Localization.GetString("ExportAlertExportsExceeded") % k_maxConcurrentExports);
            }

            // Rejects any multi-clip export that has dewarping available in its preview options
            // and holds two or more clips.
            var isMultiExport = exports.OfType<IMultiClipExport>()
                    .Where((export) => export.Format.PreviewOptions.IsDewarpingAvailable)
                    .Where((multiExport) => multiExport.GetClips().ToList().Count >= 2);

            if (isMultiExport.Any())
            {
                return new InvalidResult<string>(Localization.GetString("ExportAlertMultiDewarpingTitle"),
                    Localization.GetString("ExportAlertMutiDewarpingMessage"));
            }

            // For image formats carrying a pixel array, the array must hold one entry per pixel:
            // 1920 by 1080 needs 2,073,600 entries. With no resolution the product is null, the
            // comparison is true and the export is rejected.
            var anyAnnotationUnknownExport = exports.Any(
                    (e) => (e.Format is IImageFormat imageFormat) &&
                            (imageFormat.PixelArray != null) &&
                            (imageFormat.PixelArray.Count() != imageFormat?.Resolution?.Width * imageFormat?.Resolution?.Height));

            if (anyAnnotationUnknownExport)
            {
                return new InvalidResult<string>(Localization.GetString("ExportAlertAnnotateOverlayTitle"),
                    Localization.GetString("ExportAlertAnnotateOverlayInfo"));
            }

            // The identity check comes last and only yields a warning, so the exports may still
            // proceed.
            if (IsIdentityExport_(exports))
            {
                return new WarningResult<string>(
                    Localization.GetString("ExportAlertIdentityInfoTitle"),
                    Localization.GetString("ExportAlertIdentityInfo"));
            }
            return new ValidResult<string>();
        }

        /// <summary>
        /// Within each clip, devices are grouped by id string, and a group counts once when more
        /// than one of its devices has a catalog root at failover level 0; a missing root never
        /// counts. A clip listing the same id twice, both at level 0, adds 1, and any nonzero total
        /// blocks the export.
        /// </summary>
        private int CountDuplicatedNonFailoverDevices_(IEnumerable<IExport> exports)
        {
            return
                            exports
                    .SelectMany(export => export.GetClips()
                    .SelectMany(clip => clip.Devices
                        .GroupBy(device => device.DeviceIdString)
                        .Where(deviceGroup => deviceGroup.Where(device => m_systemCatalog.GetRoot(device)?.FailoverLevel == 0).Count() > 1)
                        .Select(group => group.Key)))
                    .Count();

        }

        private bool IsIdentityExport_(ICollection<IExport> exports)
        {
            // A warning is due only when some clip holds an identity device and some export uses a
            // password-protectable format whose identity-data option is unchecked; the two may be
            // different exports.
            if (exports.SelectMany(export => export.GetClips()).Any((clip) => clip.Devices.Any(device => IsIdentityDevice_(device))))
            {
                return exports.Any((export => export.Format is IPasswordProtectableFormat format && !format.PasswordProtection.IsIdentityDataChecked));
            }

            return false;
        }

        private bool IsIdentityDevice_(DeviceGid deviceGid)
        {
            // The checks short-circuit, so the LPR lookup, which may create a channel manager,
            // runs only when none of the face, body or vehicle search types applies.
            return (DeviceOps.SupportsSearchDataType(deviceGid, AppearanceDataTypeFlags.Faces, m_systemCatalog) ||
                    DeviceOps.SupportsSearchDataType(deviceGid, AppearanceDataTypeFlags.Body, m_systemCatalog) ||
                    DeviceOps.SupportsSearchDataType(deviceGid, AppearanceDataTypeFlags.Vehicle, m_systemCatalog) ||
                    IsLprDevice_(deviceGid));
        }

        private bool IsLprDevice_(DeviceGid deviceGid)
        {
            // Servers not seeded by the constructor get their manager created on first use and
            // cached.
            if (!m_lprChannelManagers.ContainsKey(deviceGid.ToServerGid))
            {
                m_lprChannelManagers[deviceGid.ToServerGid] = m_lprChannelManagerFactory.Create(deviceGid.ToServerGid);
            }

            return m_lprChannelManagers[deviceGid.ToServerGid].HasEnabledLprChannel(deviceGid);
        }

        private IEnumerable<ServerGid> AuthenticatedServerGids_()
        {
            return m_systemCatalog
                .GetAuthenticatedClusters(true)
                .SelectMany(clusterInfo => m_systemCatalog.GetServers(clusterInfo.Id).Select(serverInfo => serverInfo.Id));
        }
    }
}
