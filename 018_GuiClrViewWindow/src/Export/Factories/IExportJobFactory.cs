/*
 * Turns export parameters and a sequence of export clips into one export job.
 */
using GuiClr.App.Clips;
using GuiClr.App.Export;
using System.Collections.Generic;

namespace GuiClr.ViewWindow.Export.Factories
{
    public interface IExportJobFactory
    {
        IExportJob Create(ExportParams exportParams, IEnumerable<IExportClip> clips);
    }
}
