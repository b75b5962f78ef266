namespace GuiClr.App.ExceptionHandler
{
    /// <summary>
    /// The handler of unhandled errors that the manager creates at start through its factory.
    /// </summary>
    public interface IExceptionHandlerViewModel
    {
    }
}
