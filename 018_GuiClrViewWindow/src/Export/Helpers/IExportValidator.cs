/*
 * Validates exports into a string-typed result, either a variable list of exports or new exports
 * checked against the current ones.
 */
using GuiClr.App.Export;
using GuiClr.App.ValidationResults;
using System.Collections.Generic;

namespace GuiClr.ViewWindow.Export.Helpers
{
    public interface IExportValidator
    {
        ValidationResult<string> ValidateExports(params IExport[] exports);
        ValidationResult<string> ValidateExports(ICollection<IExport> exports, ICollection<IExport> currentExports);
    }
}
