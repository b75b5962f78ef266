/*
 * Creates export jobs. Each Create call wraps the given parameters and clips in a new ExportJob,
 * the view-window type selected by the alias below.
 */
namespace GuiClr.ViewWindow.Export.Factories
{
    using System.Collections.Generic;

    using GuiClr.App.Clips;
    using GuiClr.App.Export;

    using ExportJob = GuiClr.ViewWindow.ExportJob;

    /// <summary>
    /// IExportJobFactory Implementation.
    /// </summary>
    /// <seealso cref="GuiClr.ViewWindow.Export.IExportJobFactory" />
    public class ExportJobFactory : IExportJobFactory
    {
        /// <inheritdoc />
        public IExportJob Create(ExportParams exportParams, IEnumerable<IExportClip> clips)
        {
            return new ExportJob(exportParams, clips);
        }
    }
}
