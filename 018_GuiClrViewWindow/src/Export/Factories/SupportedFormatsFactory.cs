/*
 * Lists the export formats offered for a given export, each built around that export. Nine base
 * formats are always returned, in a fixed order, from Native to Print. Two config items can extend
 * the list: one appends three further formats, the other appends a legacy AVI format at the end.
 * Both config values are read once, when the factory is constructed.
 */
using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.App.Helpers;
using GuiClr.Configs;
using GuiClr.Forms;
using System.Collections.Generic;
using GuiClr.ViewWindow.Export.Formats;

namespace GuiClr.ViewWindow.Export.Factories
{
    public class SupportedFormatsFactory
        : ISupportedFormatsFactory
    {
        /// <summary>
        /// Each call builds new format objects, so two calls never share format instances.
        /// </summary>
        public IList<IFormat> Create(IExport exportReference)
        {
            // Only the AVI format receives this resolution loader factory; the other formats get
            // null in that position.
            var resolutionLoaderFactory = new ResolutionLoaderFactory();
            // List order is the order in which formats appear to callers. Each format that takes a
            // registry helper gets its own, all built with an empty string.
            var formats = new List<IFormat>
            {
                new NativeFormat(exportReference, null, null, new RegistryHelper(string.Empty)),
                new AVIFormat(exportReference, resolutionLoaderFactory, null, null, new RegistryHelper(string.Empty)),
                new MP4Format(exportReference, null, null, new RegistryHelper(string.Empty), null),
                new PNGFormat(exportReference, null, null, new RegistryHelper(string.Empty)),
                new JPEGFormat(exportReference, null, null, new RegistryHelper(string.Empty)),
                new TIFFFormat(exportReference, null, null, new RegistryHelper(string.Empty)),
                new WAVFormat(exportReference, null, null, new RegistryHelper(string.Empty)),
                new PDFFormat(exportReference, null, null, new RegistryHelper(string.Empty)),
                new PrintFormat(exportReference, null, null, new RegistryHelper(string.Empty))
            };
            // Extra formats are appended only when the EnableExportDebugOptions config item is set.
            if (m_debugEnabled)
            {
                formats.Add(new H264AnnexBFormat(exportReference, null, null, null));
                formats.Add(new MosaicFormat(exportReference, null, null, null));
                formats.Add(new AnalyticsMetadataFormat(exportReference, null, null, null));
            }
            // Checked after the debug formats, so the legacy AVI format, when enabled, is always
            // last.
            if (m_legacyAviEnabled)
            {
                formats.Add(new AVILegacyFormat(exportReference, null, null, new RegistryHelper(string.Empty)));
            }
            return formats;
        }
        /// <summary>
        /// Field initializers run at construction, so a config change after that does not reach an
        /// existing instance.
        /// </summary>
        private readonly bool m_debugEnabled = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableExportDebugOptions);
        private readonly bool m_legacyAviEnabled = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableLegacyAviExport);
    }
}
