/*
 * Builds the format list for quick export: native, AVI and MP4, each bound to the given export and
 * given its own RegistryHelper. Only AVI receives a resolution loader factory. Each call creates
 * new instances, so every export item owns its formats, and ExportBase disposes them with itself.
 */
using System.Collections.Generic;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.App.Helpers;

namespace GuiClr.ViewWindow.Export.QuickExport
{
    public class QuickExportSupportedFormatsFactory : ISupportedFormatsFactory
    {
        public IList<IFormat> Create(IExport exportReference)
        {
            ResolutionLoaderFactory resolutionLoaderFactory = new ResolutionLoaderFactory();
            return new List<IFormat>()
                                                   {
                                                       new NativeFormat(exportReference, null, null, new RegistryHelper("")),
                                                       new AVIFormat(exportReference, resolutionLoaderFactory, null, null, new RegistryHelper("")),
                                                       new MP4Format(exportReference, null, null, new RegistryHelper(""), null)
                                                   };
        }
    }
}
