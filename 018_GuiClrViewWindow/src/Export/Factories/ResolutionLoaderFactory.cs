/*
 * Returns a new ResolutionLoader on every call, built with its own new ImageRequestVC and
 * ReadOnlyDirectoryViewFactory, so callers share no loader state.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Export.Helpers;
using GuiClr.ViewWindow.Export.Helpers;

namespace GuiClr.ViewWindow.Export.Factories
{
    public class ResolutionLoaderFactory : IResolutionLoaderFactory
    {
        public IResolutionLoader CreateResolutionLoader()
        {
            return new ResolutionLoader(new ImageRequestVC(), new ReadOnlyDirectoryViewFactory());
        }
    }
}
