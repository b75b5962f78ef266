/*
 * Returns the list of formats available to a given export reference.
 */
using System.Collections.Generic;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;

namespace GuiClr.ViewWindow.Export.Factories
{
    public interface ISupportedFormatsFactory
    {
        IList<IFormat> Create(IExport exportReference);
    }
}
