/*
 * Builds a QuickExportViewModel with its production services. Permissions, the export queue, the
 * system catalog and data tracking come from GuiManager.Instance. The other services are created
 * new for each view model, including a registry helper rooted at a fixed key path and the
 * quick-export supported-formats factory. The ExcludeFromCodeCoverage attribute keeps this wiring
 * out of coverage figures.
 */
using System.Diagnostics.CodeAnalysis;
using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Helpers;
using GuiClr.WpfBase.Dialogs;

namespace GuiClr.ViewWindow.Export.QuickExport
{
    [ExcludeFromCodeCoverage]
    public class QuickExportViewModelFactory : IFactory<QuickExportViewModel>
    {
        public QuickExportViewModel Create()
        {
            return new QuickExportViewModel(
                new DateTimeService(),
                new DeviceValidator(GuiManager.Instance.PermissionsManager),
                new ExportFactory(),
                GuiManager.Instance.ExportManager.ExportQueue,
                new ExportValidator(new LprChannelManagerFactory(), GuiManager.Instance.SystemCatalog),
                new ImageRequestVCFactory(),
                GuiManager.Instance.SystemCatalog,
                new SaveFileDialogProxy(),
                new RegistryHelper(@"SOFTWARE\LORVATEC\LorvaTec_SCU\"),
                new DialogService(),
                GuiManager.Instance.DataTrackingFacade,
                new QuickExportSupportedFormatsFactory());
        }
    }
}
