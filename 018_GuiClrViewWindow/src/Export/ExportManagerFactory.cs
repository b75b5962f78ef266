/*
 * Builds a fully wired ExportManager from the GuiManager's alert and permissions services plus new
 * dialog, tab-factory and queue objects. The two SingletonProvider arguments get a HasInstance
 * check and an Instance getter as lambdas, so the view-model singletons are read only when the
 * provider invokes them, not when Create runs.
 */
using System.Diagnostics.CodeAnalysis;
using GuiClr.ViewWindow.Export.ClipCreation;
using GuiClr.App;
using GuiClr.ViewWindow.Export.Helpers;
using GuiClr.ViewWindow.Export.QuickExport;

namespace GuiClr.ViewWindow.Export
{
    [ExcludeFromCodeCoverage]
    public static class ExportManagerFactory
    {
        public static ExportManager Create()
        {
            return new ExportManager(
                GuiManager.Instance.AlertManager,
                new DialogService(),
                new ExportTabFactory(),
                new ExportQueue(
                    new DeviceValidator(GuiManager.Instance.PermissionsManager)
                    ),
                new SingletonProvider<IClipCreation>(
                    () => ClipCreationViewModel.HasInstance,
                    ()=>ClipCreationViewModel.Instance),
                new SingletonProvider<IQuickExportViewModel>(
                                        () => QuickExportViewModel.HasInstance,
                    ()=>QuickExportViewModel.Instance)
            );
        }
    }
}
