/*
 * Factory contract that hands out resolution loaders for export code.
 */
using GuiClr.App.Export.Helpers;

namespace GuiClr.ViewWindow.Export.Factories
{
    public interface IResolutionLoaderFactory
    {
        IResolutionLoader CreateResolutionLoader();
    }
}
