/*
 * Builds the exception handler view model from a GuiManager, and the application proxy argument
 * may be omitted.
 */
namespace GuiClr.App.ExceptionHandler
{
    public interface IExceptionHandlerViewModelFactory
    {
        IExceptionHandlerViewModel CreateExceptionHandlerViewModel(GuiManager guiManager, IApplicationProxy applicationProxy = null);
    }
}
