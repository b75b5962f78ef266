/*
 * Creates disposable-factory exports in a chosen format from clip info records, from devices with
 * a time range and an optional name, from image parameters for one device either live or from a
 * start time, or from existing export clips.
 */
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;

using System;
using System.Collections.Generic;

namespace GuiClr.ViewWindow.Export.Factories
{
    public interface IExportFactory : IDisposable
    {
        /// <summary>
        /// When callers omit them, the entry point defaults to Unknown and the supported formats
        /// factory to null.
        /// </summary>
        IExport Create(ExportFormats format,
                       IEnumerable<ClipInfo> clips,
                       ExportEntryPoint entryPoint = ExportEntryPoint.Unknown,
                       ISupportedFormatsFactory supportedFormatsFactory = null);

        IExport Create(ExportFormats format,
                       IList<DeviceGid> devices,
                       TimeRange timeRange,
                       ExportEntryPoint entryPoint = ExportEntryPoint.Unknown,
                       ISupportedFormatsFactory supportedFormatsFactory = null);

        /// <summary>
        /// Same as the previous overload but with an explicit export name.
        /// </summary>
        IExport Create(ExportFormats format,
                       IList<DeviceGid> devices,
                       TimeRange timeRange,
                       string name,
                       ExportEntryPoint entryPoint = ExportEntryPoint.Unknown,
                       ISupportedFormatsFactory supportedFormatsFactory = null);

        /// <summary>
        /// Takes image parameters, a live flag, one device and a start time, with no entry point
        /// argument.
        /// </summary>
        IExport Create(ExportFormats format, ImageParams imageParams, bool bIsLive, DeviceGid device,
            DateTime startTime);

        IExport Create(ExportFormats formatEnum, IList<IExportClip> clips);
    }
}
