/*
 * Chooses which desktop alert to show for an export and wraps plain error messages in an
 * ErrorAlert. The export's status is checked first (failed, succeeded, in progress). Only when
 * none of those checks returns does the export's runtime type decide, so a single- or multi-clip
 * export with any other status gets an ExportCreatedAlert.
 */
using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.ViewWindow.Export.Items;

namespace GuiClr.ViewWindow.Alerts
{
    public class ExportAlertFactory : IExportAlertFactory
    {
        #region Implementation of IExportAlertFactory

        /// <summary>
        /// Returns null for a null export, or for one that matches none of the cases below.
        /// </summary>
        public IAlert CreateAlert(IExport export, string deviceName)
        {
            if (export == null)
            {
                return null;
            }

            if (export != null && export.Status == App.Enums.ExportItemStatus.Failed)
                return new JobFailedAlert(export);

            if (export != null && export.Status == App.Enums.ExportItemStatus.Succeeded)
            {
                if (export.Format.FormatEnum == App.Enums.ExportFormats.PRINT)
                {
                    // No file for printouts, so we can't open the exported data.
                    // Instead we have a more simple alert for notifying the user.
                    return new JobSuccessfulPrintedAlert();
                }

                // File exports get an alert carrying the output file name. Other non-print
                // successes get the parameterless variant.
                if (export.ExportJobProxy.IsFileExport)
                    return new JobSuccessfulAlert(export.ExportJobProxy.FileName);

                return new JobSuccessfulAlert();
            }

            if (export != null && export.Status == App.Enums.ExportItemStatus.InProgress)
            {
                // Without a device name, the in-progress case falls through to the type checks, so
                // a clip export that is in progress then gets an ExportCreatedAlert instead.
                if(deviceName != null)
                    return new ExportInProgressAlert(export, deviceName);
            }

            var multiClipExport = export as IMultiClipExport;
            if (multiClipExport != null)
            {
                return new ExportCreatedAlert(export);
            }

            var singleClipExport = export as ISingleClipExport;
            if (singleClipExport != null)
            {
                return new ExportCreatedAlert(export);
            }
            return null;
        }

        public IAlert CreateAlert(string title, string errorMsg)
        {
            return new ErrorAlert(title, errorMsg);
        }

        #endregion
    }
}
