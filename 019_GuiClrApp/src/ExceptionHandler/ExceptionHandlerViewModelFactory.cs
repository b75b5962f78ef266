/*
 * Creates the exception view model with a new DialogService and a Logger named "Exception". A null
 * guiManager throws, and a missing proxy is replaced by a new ApplicationProxy.
 */
using EagleClr;
using System;

namespace GuiClr.App.ExceptionHandler
{
    public class ExceptionHandlerViewModelFactory : IExceptionHandlerViewModelFactory
    {
        public IExceptionHandlerViewModel CreateExceptionHandlerViewModel(GuiManager guiManager, IApplicationProxy applicationProxy = null)
        {
            if (null == guiManager)
            {
                throw new ArgumentNullException("GuiManager is null");
            }

            // A proxy passed in by the caller is used as it is.
            if (null == applicationProxy)
            {
                applicationProxy = new ApplicationProxy();
            }

            DialogService dialogService = new DialogService();
            Logger logger = new Logger("Exception");
            return new ExceptionHandlerViewModel(guiManager, applicationProxy, dialogService, logger);
        }
    }
}
