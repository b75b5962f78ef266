/*
 * Implements ITabPanelFactory by returning a new ExportTab on each Create call.
 */
using System.Diagnostics.CodeAnalysis;
using GuiClr.App;

namespace GuiClr.ViewWindow.Export
{
    [ExcludeFromCodeCoverage]
    public class ExportTabFactory : ITabPanelFactory
    {
        public ITabPanel Create()
        {
            return new ExportTab();
        }
    }
}
