/*
 * Format that builds export parameters for a set of clips asynchronously, returning them through a
 * Task.
 */
using GuiClr.App.Clips;
using GuiClr.App.Export;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GuiClr.ViewWindow.Export.Formats
{
    public interface IExportParamAsyncLoading
    {
        Task<ExportParams> GetExportParamsAsync(IEnumerable<IExportClip> clips);
    }
}
