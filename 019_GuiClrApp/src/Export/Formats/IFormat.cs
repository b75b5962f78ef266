/*
 * Export format contract: file extension, validity, device selection mode and preview options. It
 * also turns export clips into ExportParams, and reacts to clip or device selection changes.
 */
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export.Preview;
using System;
using System.Collections.Generic;

namespace GuiClr.App.Export.Formats
{

    public interface IFormat : IDisposable
    {
        string Extension { get; }

        bool IsValid { get; }

        IPreviewOptions PreviewOptions { get; set; }

        /// <summary>
        /// SelectionMode takes a SingleObjectCheckModes value, an enum that holds both device-pick
        /// rules and check styles.
        /// </summary>
        SingleObjectCheckModes SelectionMode { get; }

        bool ShowMultiDevicePreview { get; }

        string Name { get; }

        string OptionsDisplayName { get; }

        ExportFormats FormatEnum { get; }

        bool IsVisible { get; set; }

        bool IsSingleFrame { get; set; }

        bool IsLive { get; set; }
        int MaxResolutionWidth { get; }

        ExportParams GetExportParams(IEnumerable<IExportClip> clips);

        IExportClip GetReferenceClip();

        void OnClipChanged(IExportClip clip);

        void OnDeviceSelectionChanged();

        void RefreshFormatOptions();

        void Save();
    }
}
